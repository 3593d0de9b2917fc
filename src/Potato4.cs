/*
 * Plays a timed potato-bag animation and then reveals a way to the next scene. The bag slides in,
 * pulses until it is pressed, then flies off, tilts and spills eight potatoes from potatoes1 one
 * by one. Those potatoes then follow path1 and are swapped for the matching potatoes2 objects,
 * which later follow path2. Each step starts the next through iTween "oncomplete" callbacks (sent
 * by method name to this object), Invoke or a coroutine. The private counter field is shared
 * across these steps, and it must be reset before each pass over the arrays.
 */
using UnityEngine;
using System.Collections;

public class Potato4 : MonoBehaviour {

	public GameObject[] potatoes1;
	public GameObject[] potatoes2;
	// Use this for initialization
	void Start () {
		// After a 0.8 s delay the bag takes 0.8 s to glide to its resting spot, and then bageffect
		// is called by name on this object.
		iTween.MoveTo(GameObject.Find("bag"), iTween.Hash("x", 1.282339f, "y",0.3537584f, "delay", 0.8f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "bageffect", "oncompletetarget", gameObject));
		counter = 0;
		counter2 = 0;

	}

	/// <summary>
	/// Runs once the entry move ends: makes the bag pressable and pulses its scale between its
	/// current size and 1.1 until iTween.Stop ends the ping-pong loop.
	/// </summary>
	void bageffect()
	{
		GameObject.Find("bag").GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(GameObject.Find("bag"),iTween.Hash("x",1.1f,"y",1.1f,"time", 0.5f,"easetype",iTween.EaseType.easeOutElastic,"looptype", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Stopping the pulse and resetting the scale first keeps the ping-pong loop from fighting the
	/// exit move. With the button disabled, the bag can't be pressed again during the sequence.
	/// </summary>
	void bagbtn()
	{
		GameObject.Find("bag").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop(GameObject.Find("bag"));
		GameObject.Find("bag").transform.localScale =new Vector2(1,1);


		iTween.MoveTo(GameObject.Find("bag"), iTween.Hash("x", -3.993072f, "y",1.398688f, "delay", 0.4f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "bageffect2", "oncompletetarget", gameObject));
	}
	void bageffect2()
	{
		
		// Tilts the bag to -3 degrees and then calls bageffect3, which starts the spill.
		iTween.RotateTo(GameObject.Find("bag"), iTween.Hash("z", -3f, "time", 0.7f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.easeInElastic , "looptype", iTween.LoopType.none, "oncomplete", "bageffect3", "oncompletetarget", gameObject));

	}
	void bageffect3()
	{
		GameObject.Find("potatoparticals").GetComponent<ParticleSystem>().Play();
		GameObject.Find("potatosound").GetComponent<AudioSource> ().Play ();
		StartCoroutine("bageffect4");
	}

	/// <summary>
	/// Reveals potatoes1[0] through potatoes1[7] in order, so that array needs at least eight
	/// entries. The waits add up to 1.8 + 6×0.25 + 0.15 = 3.45 s before the eighth potato shows.
	/// When it ends, counter is 7.
	/// </summary>
	IEnumerator bageffect4()
	{
		yield return new WaitForSeconds(1.8f);
		potatoes1[counter].GetComponent<MeshRenderer>().enabled = true;
		yield return new WaitForSeconds(0.25f);
		counter++;
		potatoes1[counter].GetComponent<MeshRenderer>().enabled = true;
		yield return new WaitForSeconds(0.25f);
		counter++;
		potatoes1[counter].GetComponent<MeshRenderer>().enabled = true;
		yield return new WaitForSeconds(0.25f);
		counter++;
		potatoes1[counter].GetComponent<MeshRenderer>().enabled = true;
		yield return new WaitForSeconds(0.25f);
		counter++;
		potatoes1[counter].GetComponent<MeshRenderer>().enabled = true;
		yield return new WaitForSeconds(0.15f);
		counter++;
		potatoes1[counter].GetComponent<MeshRenderer>().enabled = true;
		yield return new WaitForSeconds(0.25f);
		counter++;
		potatoes1[counter].GetComponent<MeshRenderer>().enabled = true;
		yield return new WaitForSeconds(0.25f);
		counter++;
		potatoes1[counter].GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("potatoparticals").GetComponent<ParticleSystem>().Stop();
		yield return new WaitForSeconds(0.4f);
		// Setting the scale to zero hides "aloo" without deactivating it, so GameObject.Find can
		// still reach it later.
		GameObject.Find("aloo").transform.localScale =new Vector2(0,0);
		GameObject.Find("potatosound").GetComponent<AudioSource> ().Stop ();

		yield return new WaitForSeconds(1.2f);
		// Tips the bag to 65 degrees, and bageffect5 then moves it away.
		iTween.RotateTo(GameObject.Find("bag"), iTween.Hash("z", 65f, "time", 0.5f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.easeInElastic , "looptype", iTween.LoopType.none, "oncomplete", "bageffect5", "oncompletetarget", this.gameObject));

	}

	void bageffect5()
	{
		// Resets counter after the spill left it at 7, so later steps start again from index 0.
		counter = 0;
		iTween.MoveTo(GameObject.Find("bag"), iTween.Hash("x", 8f, "y",0.3537584f, "delay", 0.8f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "bageffect6", "oncompletetarget", gameObject));

	}

	void bageffect6()
	{
		task ();
		// The half-second gap lets the task effect play before the potatoes start moving.
		Invoke ("bageffect7", 0.5f);

	}
	void bageffect7()
	{
		// Resets counter again because bageffect8 uses it to pair each potatoes1 entry with its
		// potatoes2 entry.
		counter = 0;
		// Stopping any running tweens on the eight potatoes keeps them from clashing with the new
		// rotations.
		iTween.Stop(potatoes1[0]); iTween.Stop(potatoes1[1]); iTween.Stop(potatoes1[2]); iTween.Stop(potatoes1[3]);
		iTween.Stop(potatoes1[4]); iTween.Stop(potatoes1[5]); iTween.Stop(potatoes1[6]); iTween.Stop(potatoes1[7]);

		iTween.RotateTo(potatoes1[0], iTween.Hash("z", -111f, "time", 0.5f, "delay", 0.7f, "islocal", true, "easetype", iTween.EaseType.linear , "looptype", iTween.LoopType.none));
		iTween.RotateTo(potatoes1[1], iTween.Hash("z", -111f, "time", 0.5f, "delay", 0.7f, "islocal", true, "easetype", iTween.EaseType.linear , "looptype", iTween.LoopType.none));
		iTween.RotateTo(potatoes1[2], iTween.Hash("z", -111f, "time", 0.5f, "delay", 0.7f, "islocal", true, "easetype", iTween.EaseType.linear , "looptype", iTween.LoopType.none));
		iTween.RotateTo(potatoes1[3], iTween.Hash("z", -111f, "time", 0.5f, "delay", 0.7f, "islocal", true, "easetype", iTween.EaseType.linear , "looptype", iTween.LoopType.none));
		iTween.RotateTo(potatoes1[4], iTween.Hash("z", -111f, "time", 0.5f, "delay", 0.7f, "islocal", true, "easetype", iTween.EaseType.linear , "looptype", iTween.LoopType.none));
		iTween.RotateTo(potatoes1[5], iTween.Hash("z", -111f, "time", 0.5f, "delay", 0.7f, "islocal", true, "easetype", iTween.EaseType.linear , "looptype", iTween.LoopType.none));
		iTween.RotateTo(potatoes1[6], iTween.Hash("z", -111f, "time", 0.5f, "delay", 0.7f, "islocal", true, "easetype", iTween.EaseType.linear , "looptype", iTween.LoopType.none));
		iTween.RotateTo(potatoes1[7], iTween.Hash("z", -111f, "time", 0.5f, "delay", 0.7f, "islocal", true, "easetype", iTween.EaseType.linear , "looptype", iTween.LoopType.none));
		StartCoroutine ("aloomove");
		// Schedules path2 at 7 s. At that point aloomove has started its seventh path1 move, and
		// the eighth starts at 7.4 s.
		Invoke ("bageffect9",7f);

	}
	/// <summary>
	/// Sends each potatoes1 object along path1 over 2 s. They start 1.8, 2.8, 3.8, 4.6, 5.4, 6.1,
	/// 6.9 and 7.4 s after the coroutine begins. Each object takes the same time and they start in
	/// index order, so their completions also arrive in index order, which bageffect8 depends on.
	/// </summary>
	IEnumerator aloomove()
	{
		yield return new WaitForSeconds(1.8f);
		iTween.MoveTo(potatoes1[0], iTween.Hash("path",iTweenPath.GetPath("path1"), "time", 2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bageffect8" ,"oncompletetarget", gameObject));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(potatoes1[1], iTween.Hash("path",iTweenPath.GetPath("path1"), "time", 2f ,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bageffect8" ,"oncompletetarget", gameObject));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(potatoes1[2], iTween.Hash("path",iTweenPath.GetPath("path1"), "time", 2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bageffect8", "oncompletetarget", gameObject));
		yield return new WaitForSeconds(0.8f);
		iTween.MoveTo(potatoes1[3], iTween.Hash("path",iTweenPath.GetPath("path1"), "time", 2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bageffect8", "oncompletetarget", gameObject));
		yield return new WaitForSeconds(0.8f);
		iTween.MoveTo(potatoes1[4], iTween.Hash("path",iTweenPath.GetPath("path1"), "time", 2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bageffect8" ,"oncompletetarget", gameObject));
		yield return new WaitForSeconds(0.7f);
		iTween.MoveTo(potatoes1[5], iTween.Hash("path",iTweenPath.GetPath("path1"), "time", 2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bageffect8" ,"oncompletetarget", gameObject));
		yield return new WaitForSeconds(0.8f);
		iTween.MoveTo(potatoes1[6], iTween.Hash("path",iTweenPath.GetPath("path1"), "time", 2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bageffect8" ,"oncompletetarget", gameObject));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(potatoes1[7], iTween.Hash("path",iTweenPath.GetPath("path1"), "time", 2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bageffect8" ,"oncompletetarget", gameObject));
	}

	/// <summary>
	/// Called once for each path1 move that finishes, and it assumes that move belongs to
	/// potatoes1[counter]. Example: the first completion comes at 3.8 s, hides potatoes1[0], shows
	/// potatoes2[0] and sets counter to 1.
	/// </summary>
	void bageffect8()
	{
		potatoes1[counter].GetComponent<MeshRenderer>().enabled = false;
		potatoes2[counter].GetComponent<MeshRenderer>().enabled = true;
		counter++;
	}
	/// <summary>
	/// Starts the potatoes2 objects along path2 at cumulative times 1.8, 2.6, 3.0, 3.5, 3.9, 4.4,
	/// 4.8 and 5.3 s. After one more 1.3 s wait, at 6.6 s, it plays the task effect and moves
	/// "next" into place, while the last potato is still on its 2 s path.
	/// </summary>
	IEnumerator aloomove2()
	{
		
		yield return new WaitForSeconds(1.8f);
		iTween.MoveTo(potatoes2[0], iTween.Hash("path",iTweenPath.GetPath("path2"), "time", 2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bageffect10" ,"oncompletetarget", gameObject));
		yield return new WaitForSeconds(0.8f);
		iTween.MoveTo(potatoes2[1], iTween.Hash("path",iTweenPath.GetPath("path2"), "time", 2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bageffect10" ,"oncompletetarget", gameObject));
		yield return new WaitForSeconds(0.4f);
		iTween.MoveTo(potatoes2[2], iTween.Hash("path",iTweenPath.GetPath("path2"), "time", 2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bageffect10" ,"oncompletetarget", gameObject));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(potatoes2[3], iTween.Hash("path",iTweenPath.GetPath("path2"), "time", 2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bageffect10" ,"oncompletetarget", gameObject));
		yield return new WaitForSeconds(0.4f);
		iTween.MoveTo(potatoes2[4], iTween.Hash("path",iTweenPath.GetPath("path2"), "time", 2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bageffect10" ,"oncompletetarget", gameObject));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(potatoes2[5], iTween.Hash("path",iTweenPath.GetPath("path2"), "time", 2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bageffect10" ,"oncompletetarget", gameObject));
		yield return new WaitForSeconds(0.4f);
		iTween.MoveTo(potatoes2[6], iTween.Hash("path",iTweenPath.GetPath("path2"), "time", 2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bageffect10" ,"oncompletetarget", gameObject));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(potatoes2[7], iTween.Hash("path",iTweenPath.GetPath("path2"), "time", 2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bageffect10" ,"oncompletetarget", gameObject));
		yield return new WaitForSeconds(1.3f);
		task ();
		GameObject.Find("next").transform.localPosition = new Vector2(3.52f,-2.63f);
	}
	void bageffect9()
	{
		StartCoroutine("aloomove2");
	}

	void bageffect10()
	{
	}
	void next()
	{
		// Loads the scene at the next build index.
		Application.LoadLevel(Application.loadedLevel + 1);
	}
	/// <summary>
	/// Shared success feedback, which plays the "taskparticles" burst and the "yee" sound.
	/// </summary>
	void task()
	{
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("yee").GetComponent<AudioSource> ().Play ();
	}
	// Update is called once per frame
	void Update () {
	
	}
	private int counter;
	private int counter2;
}
