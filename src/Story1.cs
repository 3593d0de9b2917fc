/*
 * Plays an intro as a chain of callbacks: Start scrolls mainbg to x -18 over 12 s, storyeffect2
 * swaps to the factory view and drives the player in over 3 s, storyeffect stops the wheels and
 * engine sounds, and nextscene loads the following build index 1.2 s later.
 */
using UnityEngine;

public class Story1 : MonoBehaviour
{
	public GameObject smoke;

	// Use this for initialization
	void Start ()
	{
		iTween.MoveTo (GameObject.Find ("mainbg"), iTween.Hash (
			"x", -18f,
			"delay", 0f,
			"time", 12f,
			"easetype", iTween.EaseType.linear,
			"looptype", iTween.LoopType.none,
			"oncomplete", "storyeffect2", "oncompletetarget", gameObject
		));
	}

	void storyeffect2 ()
	{
		// Scaling to zero hides mainbg and scaling factory to 1 shows it, without deactivating
		// objects that GameObject.Find could then no longer locate.
		GameObject.Find ("mainbg").transform.localScale = new Vector2 (0f, 0f);
		GameObject.Find ("factory").transform.localScale = new Vector2 (1f, 1f);
		smoke.SetActive (true);
		GameObject.Find ("player").transform.localPosition = new Vector2 (-5.7f, -1.2f);
		iTween.MoveTo (GameObject.Find ("player"), iTween.Hash (
			"x", 1.06f,
			"delay", 0.1f,
			"time", 3f,
			"easetype", iTween.EaseType.linear,
			"looptype", iTween.LoopType.none,
			"oncomplete", "storyeffect", "oncompletetarget", gameObject
		));
	}

	void storyeffect ()
	{
		GameObject.Find ("brakesound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("playertire1").GetComponent<AutoMoveAndRotate> ().enabled = false;
		GameObject.Find ("playertire2").GetComponent<AutoMoveAndRotate> ().enabled = false;
		GameObject.Find ("trailtyre1").GetComponent<AutoMoveAndRotate> ().enabled = false;
		GameObject.Find ("trailtyre2").GetComponent<AutoMoveAndRotate> ().enabled = false;
		GameObject.Find ("trucksound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("carsound").GetComponent<AudioSource> ().Stop ();
		Invoke ("nextscene", 1.2f);
	}

	void nextscene ()
	{
		Application.LoadLevel (Application.loadedLevel + 1);

	}
	// Update is called once per frame
	void Update ()
	{
	
	}
}
