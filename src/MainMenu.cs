/*
 * Runs the main menu's timed intro with GameManager, iTween and string-named Invoke and coroutine
 * calls. Start resets the shared GameManager values and drops "text1" into view. It then chains
 * texteffect, which spins the title and enables "playbtn", and texteffect2. playBTN sets
 * frigdecounter to 1 and loads scene 1 a second later. Further methods animate "rate", "startbtn"
 * and a row of loading boxes.
 */
using System.Collections;
using UnityEngine;

public class MainMenu : MonoBehaviour
{
	private void Start()
	{
		// Resets the shared state each time the menu opens, so Loading.nextlevel, which acts only
		// on 1 or 2, does nothing until playBTN sets the counter again.
		GameManager.Instance.frigdecounter = 0;
		GameManager.Instance.test1 = false;
		this.StartCoroutine("sounddelay");
		Hashtable hashtable = new Hashtable();
		hashtable.Add("y", 2.28f);
		// text1 starts falling after 1 second and lands at y 2.28 at 1.5 seconds; texteffect is
		// invoked at 1.8 seconds, just after it lands.
		hashtable.Add("delay", 1f);
		hashtable.Add("time", 0.5f);
		hashtable.Add("easetype", iTween.EaseType.easeOutBounce);
		hashtable.Add("looptype", iTween.LoopType.none);
		iTween.MoveTo(global::UnityEngine.GameObject.Find("text1"), hashtable);
		this.Invoke("texteffect", 1.8f);
	}

	private void texteffect()
	{
		Hashtable hashtable = new Hashtable();
		// 1440 degrees is four full turns of text1 about z, done in 0.8 seconds.
		hashtable.Add("z", 1440f);
		hashtable.Add("delay", 0f);
		hashtable.Add("time", 0.8f);
		hashtable.Add("easetype", iTween.EaseType.easeOutSine);
		hashtable.Add("looptype", iTween.LoopType.none);
		iTween.RotateTo(global::UnityEngine.GameObject.Find("text1"), hashtable);
		global::UnityEngine.GameObject.Find("playbtn").GetComponent<tk2dButton>().enabled = true;
		global::UnityEngine.GameObject.Find("text1").AddComponent<DownArrowEffect>();
		global::UnityEngine.GameObject.Find("text1").AddComponent<PlayButtonTween>();
		// texteffect2 only schedules aftereffect 1.2 seconds later, and aftereffect has an empty
		// body.
		this.Invoke("texteffect2", 0.8f);
	}

	private void texteffect2()
	{
		this.Invoke("aftereffect", 1.2f);
	}

	private void aftereffect()
	{
	}

	private void bounce()
	{
		// Restarting sounddelay makes bouncesound2 follow 1.1 seconds after bouncesound.
		global::UnityEngine.GameObject.Find("bouncesound").GetComponent<AudioSource>().Play();
		this.StartCoroutine("sounddelay");
		Hashtable hashtable = new Hashtable();
		hashtable.Add("x", 3.01f);
		hashtable.Add("y", -2.099999f);
		// rate starts moving at 1.6 seconds and lands at 2.1; btnplay is invoked at 2 seconds,
		// just before it lands.
		hashtable.Add("delay", 1.6f);
		hashtable.Add("time", 0.5f);
		hashtable.Add("easetype", iTween.EaseType.easeOutBack);
		hashtable.Add("looptype", iTween.LoopType.none);
		iTween.MoveTo(global::UnityEngine.GameObject.Find("rate"), hashtable);
		this.Invoke("btnplay", 2f);
	}

	private IEnumerator sounddelay2()
	{
		// Timeline from the start: playbtn moves at 0.4 s, bouncesound1 plays at 0.5 s, rate moves
		// at 1.3 s, and bell2 plays and the button is enabled at 1.4 s.
		yield return new WaitForSeconds(0.4f);
		Hashtable hashtable = new Hashtable();
		hashtable.Add("x", -0.14f);
		hashtable.Add("y", 1.4423f);
		hashtable.Add("delay", 0f);
		hashtable.Add("time", 0.8f);
		hashtable.Add("easetype", iTween.EaseType.easeInOutBounce);
		hashtable.Add("looptype", iTween.LoopType.none);
		iTween.MoveTo(global::UnityEngine.GameObject.Find("playbtn"), hashtable);
		yield return new WaitForSeconds(0.1f);
		global::UnityEngine.GameObject.Find("bouncesound1").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.8f);
		Hashtable hash = new Hashtable();
		hash.Add("x", -2.026f);
		hash.Add("y", 1.981f);
		hash.Add("delay", 0f);
		hash.Add("time", 0.8f);
		hash.Add("easetype", iTween.EaseType.easeOutBounce);
		hash.Add("looptype", iTween.LoopType.none);
		iTween.MoveTo(global::UnityEngine.GameObject.Find("rate"), hash);
		yield return new WaitForSeconds(0.1f);
		global::UnityEngine.GameObject.Find("bell2").GetComponent<AudioSource>().Play();
		global::UnityEngine.GameObject.Find("playbtn").GetComponent<tk2dButton>().enabled = true;
		global::UnityEngine.GameObject.Find("rate").AddComponent<PlayButtonTween>();
		yield break;
	}

	private IEnumerator sounddelay()
	{
		yield return new WaitForSeconds(1.1f);
		global::UnityEngine.GameObject.Find("bouncesound2").GetComponent<AudioSource>().Play();
		yield break;
	}

	private void btnplay()
	{
		global::UnityEngine.GameObject.Find("startbtn").AddComponent<PlayButtonTween>();
		global::UnityEngine.GameObject.Find("more").AddComponent<PlayButtonTween>();
		global::UnityEngine.GameObject.Find("startbtn").GetComponent<tk2dButton>().enabled = true;
	}

	private void playBTN()
	{
		// Both buttons are disabled first so a tap during the 1-second wait can't reach them
		// again.
		global::UnityEngine.GameObject.Find("playbtn").GetComponent<tk2dButton>().enabled = false;
		global::UnityEngine.GameObject.Find("rate").GetComponent<tk2dButton>().enabled = false;
		GameManager.Instance.test1 = true;
		// A value of 1 tells Loading.nextlevel to load the build index after its own scene.
		GameManager.Instance.frigdecounter = 1;
		this.Invoke("nextlevel", 1f);
	}

	private void ratebtn()
	{
		// Opens a store listing URL through the operating system.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.daltalix.mineral.water.factory.simulator");
	}

	private void nextlevel()
	{
		// LoadLevel with an int uses the build index, so scene 1 is the second entry in the build
		// list.
		Application.LoadLevel(1);
	}

	private IEnumerator loadingbar()
	{
		// Reveals 24 boxes, box1 and then "box1 (1)" to "box1 (23)". The gaps are 0.35 seconds
		// except 0.2 before "box1 (10)", so with the final wait the bar takes 24 × 0.35 + 0.2 =
		// 8.6 seconds before nextlevel2.
		yield return new WaitForSeconds(0.35f);
		// A Vector2 converts to a Vector3 with z 0, so each revealed box gets scale (1, 1, 0).
		global::UnityEngine.GameObject.Find("box1").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.35f);
		global::UnityEngine.GameObject.Find("box1 (1)").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.35f);
		global::UnityEngine.GameObject.Find("box1 (2)").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.35f);
		global::UnityEngine.GameObject.Find("box1 (3)").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.35f);
		global::UnityEngine.GameObject.Find("box1 (4)").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.35f);
		global::UnityEngine.GameObject.Find("box1 (5)").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.35f);
		global::UnityEngine.GameObject.Find("box1 (6)").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.35f);
		global::UnityEngine.GameObject.Find("box1 (7)").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.35f);
		global::UnityEngine.GameObject.Find("box1 (8)").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.35f);
		global::UnityEngine.GameObject.Find("box1 (9)").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.2f);
		global::UnityEngine.GameObject.Find("box1 (10)").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.35f);
		global::UnityEngine.GameObject.Find("box1 (11)").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.35f);
		global::UnityEngine.GameObject.Find("box1 (12)").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.35f);
		global::UnityEngine.GameObject.Find("box1 (13)").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.35f);
		global::UnityEngine.GameObject.Find("box1 (14)").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.35f);
		global::UnityEngine.GameObject.Find("box1 (15)").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.35f);
		global::UnityEngine.GameObject.Find("box1 (16)").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.35f);
		global::UnityEngine.GameObject.Find("box1 (17)").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.35f);
		global::UnityEngine.GameObject.Find("box1 (18)").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.35f);
		global::UnityEngine.GameObject.Find("box1 (19)").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.35f);
		global::UnityEngine.GameObject.Find("box1 (20)").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.35f);
		global::UnityEngine.GameObject.Find("box1 (21)").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.35f);
		global::UnityEngine.GameObject.Find("box1 (22)").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.35f);
		global::UnityEngine.GameObject.Find("box1 (23)").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.35f);
		this.nextlevel2();
		yield break;
	}

	private void nextlevel2()
	{
		// Loads the same build index as nextlevel.
		Application.LoadLevel(1);
	}

	private void Update()
	{
	}
}
