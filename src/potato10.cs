/*
 * Drives a two-pass conveyor scene with iTween: Start slides the Packets object to x 17.32 while
 * the mixer sound plays, and the completion callback swaps the gears and makes packets1[0] to [3]
 * draggable and pulsing. The public machineEffect2 runs a second slide to x 13.02, whose callback
 * does the same for packets1[4] to [7]. The public machineEffect4 plays the task feedback and
 * moves the next object.
 */
using UnityEngine;

public class Potato10 : MonoBehaviour {
	
	public GameObject[] packets1;
	public GameObject[] packets2;
	
	public GameObject gear1;
	public GameObject gear2;
	
	// Use this for initialization
	void Start () {
		// iTween calls the method named by oncomplete on oncompletetarget when the 4 second linear
		// move ends, so machineEffect runs about 4.5 seconds after Start, counting the 0.5 second
		// delay; the string must match the method name for the chain to continue.
		iTween.MoveTo (GameObject.Find ("Packets"), iTween.Hash ("x",17.32f,"delay",.5f, "time", 4.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none,"oncomplete","machineEffect","oncompletetarget",this.gameObject));
		GameObject.Find ("mixersound").GetComponent<AudioSource>().Play();
	}
	
	/// <summary>
	/// Needs packets1 to hold at least four entries, and leaves gear2 shown and gear1 hidden until
	/// machineEffect2 swaps them back.
	/// </summary>
	void machineEffect(){
		GameObject.Find ("mixersound").GetComponent<AudioSource>().Stop();
		gear1.SetActive(false);
		gear2.SetActive(true);
		
		packets1[0].AddComponent<Drag>();
		packets1[1].AddComponent<Drag>();
		packets1[2].AddComponent<Drag>();
		packets1[3].AddComponent<Drag>();

		// Each pulse scales x and y to 1.1 over 0.5 seconds and ping-pongs back, repeating until
		// stopped.
		iTween.ScaleTo(packets1[0],iTween.Hash("x",1.1f, "y",1.1f, "time",0.5f, "easetype",iTween.EaseType.easeOutElastic, "looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(packets1[1],iTween.Hash("x",1.1f, "y",1.1f, "time",0.5f, "easetype",iTween.EaseType.easeOutElastic, "looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(packets1[2],iTween.Hash("x",1.1f, "y",1.1f, "time",0.5f, "easetype",iTween.EaseType.easeOutElastic, "looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(packets1[3],iTween.Hash("x",1.1f, "y",1.1f, "time",0.5f, "easetype",iTween.EaseType.easeOutElastic, "looptype",iTween.LoopType.pingPong));

	}
	
	public void machineEffect2(){
		gear2.SetActive(false);
		gear1.SetActive(true);
		iTween.MoveTo(GameObject.Find("Packets"), iTween.Hash("x",13.02f, "delay",.5f, "time", 4.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none,"oncomplete","machineEffect3","oncompletetarget",this.gameObject));
		GameObject.Find ("mixersound").GetComponent<AudioSource>().Play();
	}
	
	void machineEffect3(){
		GameObject.Find ("mixersound").GetComponent<AudioSource>().Stop();
		gear1.SetActive(false);
		gear2.SetActive(true);
		
		// Needs packets1 to hold at least eight entries, indices 4 to 7 being the second batch.
		packets1[4].AddComponent<Drag>();
		packets1[5].AddComponent<Drag>();
		packets1[6].AddComponent<Drag>();
		packets1[7].AddComponent<Drag>();
		
		
		iTween.ScaleTo(packets1[4],iTween.Hash("x",1.1f, "y",1.1f, "time",0.5f, "easetype",iTween.EaseType.easeOutElastic, "looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(packets1[5],iTween.Hash("x",1.1f, "y",1.1f, "time",0.5f, "easetype",iTween.EaseType.easeOutElastic, "looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(packets1[6],iTween.Hash("x",1.1f, "y",1.1f, "time",0.5f, "easetype",iTween.EaseType.easeOutElastic, "looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(packets1[7],iTween.Hash("x",1.1f, "y",1.1f, "time",0.5f, "easetype",iTween.EaseType.easeOutElastic, "looptype",iTween.LoopType.pingPong));
		
	}
	
	public void machineEffect4(){
		task ();
		GameObject.Find ("next").transform.localPosition = new Vector2 (3.52f, -2.63f);
	}
	
	void task() {
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("yee").GetComponent<AudioSource>().Play ();
	}
	
	/// <summary>
	/// Loads the scene one past the current build index.
	/// </summary>
	void next(){
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
