/*
 * Runs a timed loading screen. It shows an interstitial ad, rocks the "anim" object and cycles
 * three dots. After 8 seconds it picks the next scene from GameManager.frigdecounter.
 */
using System.Collections;
using UnityEngine;

public class Loading : MonoBehaviour
{
	private void Start()
	{
		ShowAds.Instance.ShowAdmobInterstitial();
		this.Invoke("nextlevel", 8f);
		this.StartCoroutine("dotmove");
		Hashtable hashtable = new Hashtable();
		hashtable.Add("z", -21f);
		// pingPong swings the local z rotation back and forth between its start and -21 degrees,
		// taking 1.4 seconds each way, until the scene changes.
		hashtable.Add("loopType", iTween.LoopType.pingPong);
		hashtable.Add("islocal", true);
		hashtable.Add("time", 1.4f);
		hashtable.Add("easeType", iTween.EaseType.linear);
		iTween.RotateTo(global::UnityEngine.GameObject.Find("anim"), hashtable);
	}

	private IEnumerator dotmove()
	{
		yield return new WaitForSeconds(0.65f);
		global::UnityEngine.GameObject.Find("dot1").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.65f);
		global::UnityEngine.GameObject.Find("dot2").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.65f);
		global::UnityEngine.GameObject.Find("dot3").transform.localScale = new Vector2(1f, 1f);
		// Each dot gets scale 1 0.65 seconds after the last one; 0.65 seconds after the third, all
		// three are set to scale 0 and a new run starts, giving a 2.6-second cycle.
		yield return new WaitForSeconds(0.65f);
		global::UnityEngine.GameObject.Find("dot3").transform.localScale = new Vector2(0f, 0f);
		global::UnityEngine.GameObject.Find("dot2").transform.localScale = new Vector2(0f, 0f);
		global::UnityEngine.GameObject.Find("dot1").transform.localScale = new Vector2(0f, 0f);
		this.StartCoroutine("dotmove");
		yield break;
	}

	private void nextlevel()
	{
		ShowAds.Instance.InitializeAdmobInterstitial();
		// A counter of 1, as set by MainMenu.playBTN, loads the build index after this scene, and
		// 2 loads index 4. Any other value, including the 0 that MainMenu.Start sets, loads
		// nothing and leaves this scene open.
		if (GameManager.Instance.frigdecounter == 1)
		{
			Application.LoadLevel(Application.loadedLevel + 1);
		}
		if (GameManager.Instance.frigdecounter == 2)
		{
			Application.LoadLevel(4);
		}
	}

	private void Update()
	{
	}
}
