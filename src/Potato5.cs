/*
 * Runs a machine-themed round where pressing one kind of potato counts down a target and pressing
 * the other kind costs lives. Start sets the target to 15 and lives to 3. After an intro delay of
 * 3.5 s, the level-specific start method sets gamestop to true, and only then do the scoring
 * methods change any counter. Reaching zero on either counter sets gamestop back to false and
 * shows either the next control or the replay button.
 */
using UnityEngine;

public class Potato5 : MonoBehaviour {

	/// <summary>
	/// This counter is static, so every instance shares it and it is not reset when a scene
	/// reloads. Start resets it to 3.
	/// </summary>
	public static int lifecounter = 0;
	private int blackpotatocounter;
	public GameObject potatoesparticals;
	public GameObject peelparticals;
	public GameObject sliceparticals;
	public GameObject wheel1;
	public GameObject wheel2;
	public GameObject gear1;
	public GameObject gear2;
	public GameObject aloo;
	/// <summary>
	/// Static flag that is true while input counts. BlackPotatoes, BlackPotatoes2 and CanLife
	/// decrement counters only while it is set.
	/// </summary>
	public static bool gamestop;
	// Use this for initialization
	void Start () {
		blackpotatocounter = 15;
		lifecounter = 3;
		gamestop = false;
		// Scene index 3 runs the lever intro, and scene index 9 runs CanSceneStart. Any other
		// scene leaves gamestop false, so no counters change.
		if(Application.loadedLevel == 3)
		{
			iTween.ScaleTo(GameObject.Find("text"), iTween.Hash("x", 1f, "y", 1f, "time", 0.8f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce ));
			Invoke("heavysound",0.4f);
			Invoke("leverbtn",3.5F);
			
		}
		if(Application.loadedLevel == 9)
		{
			iTween.ScaleTo(GameObject.Find("text"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce ));
			Invoke("heavysound",0.4f);
			Invoke ("CanSceneStart",3.5f);
			
		}
		
	}
	
	void heavysound()
	{
		GameObject.Find("dropsound").GetComponent <AudioSource> ().Play ();
	}
	void leverbtn()
	{
		GameObject.Find("text").SetActive(false);
		// Loops the "lines" object's local x toward 0.05 over 6 s, which keeps the belt moving
		// indefinitely.
		iTween.MoveTo(GameObject.Find("lines"), iTween.Hash("x", 0.05f, "time", 6f, "delay", 0, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		GameObject.Find ("mixersound").GetComponent <AudioSource> ().Play ();
		GameObject.Find("machinearrow").GetComponent<MeshRenderer>().enabled = false;
		gamestop = true;
		wheel1.GetComponent<AutoMoveAndRotate>().enabled = true;
		wheel2.GetComponent<AutoMoveAndRotate>().enabled = true;
		gear1.SetActive(false);
		gear2.SetActive(true);
		// The potato object appears one second after the machine starts.
		Invoke("levereffect" , 1);
	}
	void levereffect()
	{
		aloo.SetActive(true);
	}
	
	void CanSceneStart()
	{
		
		GameObject.Find("text").SetActive(false);
		// This matches leverbtn but uses a faster, shorter loop and the opposite gear setup.
		iTween.MoveTo(GameObject.Find("lines"), iTween.Hash("x", 0.11f, "time", 5f, "delay", 0, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		Invoke("levereffect" , 1);
		gamestop = true;
		gear1.SetActive(true);
		gear2.SetActive(false);
		GameObject.Find ("mixersound").GetComponent <AudioSource> ().Play ();
	}
	void levereffect2()
	{
		sliceparticals.SetActive(true);
	}
	/// <summary>
	/// Each call during play takes one from the target count and shows it in "left". Starting from
	/// 15, the fifteenth call reaches 0, which ends play and shows "next".
	/// </summary>
	public void BlackPotatoes()
	{
		if(gamestop)
		{
			
			blackpotatocounter--;
			GameObject.Find("left").GetComponent<tk2dTextMesh>().text = blackpotatocounter.ToString();
		}
		
		
		if(blackpotatocounter == 0)
		{
			gamestop = false;
			task();
			GameObject.Find("next").transform.localPosition = new Vector2(3.52f,-2.63f);
		}
		
	}
	/// <summary>
	/// Costs one life and shows the new count. At 0, play stops and the replay button becomes
	/// visible and clickable.
	/// </summary>
	public void BlackPotatoes2()
	{
		if(gamestop)
		{
			
			lifecounter--;
			Handheld.Vibrate();
			GameObject.Find("funnysound3").GetComponent <AudioSource>().Play();
			GameObject.Find("life").GetComponent<tk2dTextMesh>().text = lifecounter.ToString();
		}
		
		
		
		if(lifecounter == 0)
		{
			gamestop = false;
			GameObject.Find("replaybtn").GetComponent<MeshRenderer>().enabled = true;	
			GameObject.Find("replaybtn").GetComponent<tk2dButton>().enabled = true;
			
		}
	}
	/// <summary>
	/// Shrinks one heart for each life lost. Going from 3 to 2 hides heart3, 2 to 1 hides heart2,
	/// and 1 to 0 hides heart1 and brings up the replay button.
	/// </summary>
	public void CanLife()
	{
		if(gamestop)
		{
			lifecounter--;
			Handheld.Vibrate();
			GameObject.Find("funnysound3").GetComponent <AudioSource>().Play();
			GameObject.Find("life").GetComponent<tk2dTextMesh>().text = lifecounter.ToString();
		}
		if(lifecounter == 2)
		{
			
			iTween.ScaleTo(GameObject.Find("heart3"), iTween.Hash("x", 0f, "y", 0f, "time", 0.45f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce));
		}
		if(lifecounter == 1)
		{
			
			iTween.ScaleTo(GameObject.Find("heart2"), iTween.Hash("x", 0f, "y", 0f, "time", 0.45f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce));
		}
		if(lifecounter == 0)
		{
			
			iTween.ScaleTo(GameObject.Find("heart1"), iTween.Hash("x", 0f, "y", 0f, "time", 0.45f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce));
			gamestop = false;
			GameObject.Find("replaybtn").GetComponent<MeshRenderer>().enabled = true;	
			GameObject.Find("replaybtn").GetComponent<tk2dButton>().enabled = true;
		}
	}
	void replaybtn()
	{
		// Reloading the current scene runs Start again, which resets the counters and gamestop.
		Application.LoadLevel(Application.loadedLevel);
	}
	void task()
	{
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("yee").GetComponent <AudioSource> ().Play ();
	}
	void next()
	{
		Application.LoadLevel(Application.loadedLevel + 1);
	}
	// Update is called once per frame
	void Update () {
		
	}
}
