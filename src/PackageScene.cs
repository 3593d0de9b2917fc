/*
 * Makes bottles stream along a path until the player presses down, then runs three rounds of
 * bundling: a press on start drops one numbered bundle, which becomes draggable. An outside call
 * to bundleEffect2 counts each placed bundle. After the third the next button appears; otherwise
 * bottle2 animates again and start is re-enabled. Timing is chained through Invoke delays and
 * iTween callbacks.
 */
using UnityEngine;
using System.Collections;

public class PackageScene : MonoBehaviour {

	public GameObject bottle1;
	public float maxtime = 0.3f;
	/// <summary>
	/// Bundles placed so far; it picks the "b1".."b3" marker to show and ends the scene at 3.
	/// </summary>
	private int bundlecounter = 0;
	/// <summary>
	/// Bundles dropped so far; it picks which "bundle" + number object startbtn and bundleEffect
	/// act on.
	/// </summary>
	private int counter = 0;
	private GameObject cloneBottle1;
	private float starttime ;
	private float elapsedtime ;
	/// <summary>
	/// Keeps bottleGenerate rescheduling itself; cleared by downbtn.
	/// </summary>
	private bool flag1 = true;

	void Start () {

		bundlecounter = 0;
		counter = 0;
		flag1 = true;

		StartCoroutine("bottleGenerate");
		// Timeline from start: task plays at 7.8 s and the down button enables at 8.2 s.
		Invoke("BottleStop",6f);
	}

	void BottleStop(){

		Invoke("BottleStop2",2.2f);
		Invoke("task",1.8f);

	}

	void BottleStop2(){
	
		GameObject.Find("downbtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("downarrow").GetComponent<MeshRenderer>().enabled = true;
		
	}

	void downbtn(){

		ShowAds.Instance.ShowUnityAd();

		GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
		GameObject.Find("downbtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("downarrow").GetComponent<MeshRenderer>().enabled = false;
	
		Invoke("downEffect",0.75f);
		// A bottleGenerate already waiting still spawns one last bottle before it sees the cleared
		// flag.
		flag1 = false;
	}
	void downEffect(){
		iTween.MoveTo(GameObject.Find("bottle2"),iTween.Hash("y", -11.43f,"delay", 0.0f,"time", 0.8f,"easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		// The looping bottle2 motion runs 5 s before Bottle2Effect2 stops and resets it.
		Invoke("Bottle2Effect2",5);
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("y", -12.61f,"delay", 0.0f,"time", 3.8f,"easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.none));
	}
	void Bottle2Effect(){
		// Same bottle2 loop as downEffect but without the camera pan, used for the later rounds.
		iTween.MoveTo(GameObject.Find("bottle2"),iTween.Hash("y", -11.43f,"delay", 0.0f,"time", 0.8f,"easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		Invoke("Bottle2Effect2",5);
	}

	void Bottle2Effect2(){
		iTween.Stop(GameObject.Find("bottle2"));
		// Puts bottle2 back at its starting local position so every round starts from the same
		// place.
		GameObject.Find("bottle2").transform.localPosition = new Vector2(-0.008f,4.15f);

		GameObject.Find("startbtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("startarrow").GetComponent<MeshRenderer>().enabled = true;
	}

	void startbtn(){
		GameObject.Find("startbtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("startarrow").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("machinesound2").GetComponent<AudioSource>().Play();
		iTween.ShakeScale(GameObject.Find("machine"),iTween.Hash("x", 0.02f, "y", 0.02f, "delay",0.0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));

		Invoke("machineoff",2.0f);
		// Incremented before building the name, so presses drop bundle1, bundle2, bundle3 in turn.
		counter++;

		// Lands 2.9 s after the press (1.9 s delay plus 1 s), after machineoff at 2.0 s;
		// bundleEffect then runs.
		iTween.MoveTo(GameObject.Find("bundle"+counter),iTween.Hash("y", -15.35f,"delay", 1.9f,"time", 1.0f,"easetype", iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.none,"oncomplete","bundleEffect","oncompletetarget",gameObject));
		Handheld.Vibrate();

	}

	void machineoff(){
		GameObject.Find("bundlesound").GetComponent<AudioSource>().Play();
		iTween.Stop(GameObject.Find("machine"));
		GameObject.Find("machinesound2").GetComponent<AudioSource>().Stop();
	}

	void bundleEffect(){
		// Uses counter as it stands when the tween ends, which is the bundle just dropped, because
		// start stays disabled until the next round.
		GameObject.Find("bundle"+counter).AddComponent<Drag>();
		GameObject.Find("bundle"+counter).AddComponent<ScaleBtnEffect>();
	}

	/// <summary>
	/// Public so outside code can report a placed bundle; each call reveals the next marker.
	/// </summary>
	public void bundleEffect2(){
		bundlecounter ++;
		GameObject.Find("b"+bundlecounter).GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("bundlesound2").GetComponent<AudioSource>().Play();
		if(bundlecounter == 3){
			task();
			iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x", 2.19f,"delay", 2F,"time", 1.0f,"easetype", iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.none));
			Invoke("nextEffect",3);
		}
		else{
			Bottle2Effect();
		}
	}


	void nextEffect(){
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
	}

	void next(){		
		Application.LoadLevel(Application.loadedLevel+1);
	}

	void task(){	
		GameObject.Find("taskp").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalsound").GetComponent<AudioSource>().Play();
	}

	IEnumerator bottleGenerate(){
		yield return new WaitForSeconds(0.7f);
		cloneBottle1 = Instantiate(bottle1);
		// Each clone follows "path1" for 2.9 s; a new one is spawned every 0.7 s while flag1
		// holds.
		iTween.MoveTo(cloneBottle1,iTween.Hash("path", iTweenPath.GetPath("path1"),"time", 2.9f,"easetype", iTween.EaseType.linear));

		if(flag1)
			StartCoroutine("bottleGenerate");

	}

	void Update () {
	
	}
}
