/*
 * Runs a counting mini-game: leverbtn starts the machine and sets gamestop, then each leftmethod
 * call takes one from 15 remaining and each lifemethod call takes one of 3 lives. Reaching 0
 * remaining clears gamestop, disables p2collider, plays the task effects and moves next into view;
 * reaching 0 lives clears gamestop and shows the replay button. replaybtn reloads this scene and
 * next loads the following build index.
 */
using UnityEngine;

public class Potato9 : MonoBehaviour
{
	private int leftcounter;
	private int lifecounter;
	public GameObject chipsPacket;
	public GameObject gear1;
	public GameObject gear2;
	/// <summary>
	/// True while the game runs, despite its name; static, so it is shared by all instances and
	/// outlives a scene reload.
	/// </summary>
	public static bool gamestop = false;

	// Use this for initialization
	void Start ()
	{
		leftcounter = 15;
		lifecounter = 3;
		// Reset here because a static field keeps its last value when replaybtn reloads the scene.
		gamestop = false;
	}

	void leverbtn ()
	{
		GameObject.Find ("mixersound").GetComponent<AudioSource> ().Play ();
		iTween.RotateTo (GameObject.Find ("leverbtn"), iTween.Hash ("z", 51f, "time", 0.3f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find ("leverbtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("machinearrow").GetComponent<MeshRenderer> ().enabled = false;
		chipsPacket.SetActive (true);
		gamestop = true;
		GameObject.Find ("part1").GetComponent<AutoMoveAndRotate> ().enabled = true;
		gear1.SetActive (false);
		gear2.SetActive (true);
	}

	public void leftmethod ()
	{
		if (gamestop == true) {
			leftcounter = leftcounter - 1;
			GameObject.Find ("left").GetComponent<tk2dTextMesh> ().text = leftcounter.ToString ();
		}
		// Checked outside the gamestop guard, so once the count is zero every later call runs this
		// branch again.
		if (leftcounter == 0) {
			gamestop = false;
			GameObject.Find ("p2collider").GetComponent<BoxCollider2D> ().enabled = false;
			task ();
			GameObject.Find ("next").transform.localPosition = new Vector2 (3.52f, -2.63f);
		}
	}

	public void lifemethod ()
	{
		if (gamestop == true) {
			lifecounter = lifecounter - 1;
			Handheld.Vibrate ();
			GameObject.Find ("funnysound3").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("life").GetComponent<tk2dTextMesh> ().text = lifecounter.ToString ();
		}
		if (lifecounter == 0) {
			gamestop = false;
			GameObject.Find ("p2collider").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("replaybtn").GetComponent<MeshRenderer> ().enabled = true;
			GameObject.Find ("replaybtn").GetComponent<tk2dButton> ().enabled = true;

		}
	}

	void replaybtn ()
	{
		Application.LoadLevel (Application.loadedLevel);
	}

	void task ()
	{
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("yee").GetComponent<AudioSource> ().Play ();
	}

	void next ()
	{
		Application.LoadLevel (Application.loadedLevel + 1);
	}

	// Update is called once per frame
	void Update ()
	{

	}
}
