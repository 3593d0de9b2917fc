/*
 * Handles the end screen's buttons. Replay and home first disable all three buttons, then after
 * one second load scene 1, with GameManager's frigdecounter reset to 1, or scene 0. Rate opens the
 * store page after one second.
 */
using UnityEngine;

public class FinalScene : MonoBehaviour {
	// Use this for initializ
	void Start () {
		ShowAds.Instance.ShowChartboost();
	}
	void replay(){

		// Disabling the buttons during the one-second wait stops a second press from queuing
		// another load.
		GameObject.Find("replay").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("rate").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("home").GetComponent<tk2dButton>().enabled=false;
		Invoke("replayEffect",1);

	}

	void replayEffect(){
		GameManager.Instance.frigdecounter=1;
		Application.LoadLevel(1);

	}

	void rate(){
		Invoke ("rateEffect",1);
	}

	void rateEffect(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.mineral.water.factory.simulator");
	}

	void home(){

		GameObject.Find("replay").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("rate").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("home").GetComponent<tk2dButton>().enabled=false;
		Invoke("homeEffect",1);
	}	

	void homeEffect(){
		Application.LoadLevel(0);
	}
	void Update () {
	
	}
}
