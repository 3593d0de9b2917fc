/*
 * Runs the second drop zone of two scenes. On level 2 it takes the loaded picker's potato, locks
 * the picker and one second later shows the next stored potato; after seven it ends the round,
 * otherwise it sends the picker back and potato2 makes it draggable again. On level 5 it takes
 * turns with PotatoCollision, filling machine sacks and unlocking the next one until six are done.
 */
using UnityEngine;

public class PotatoCollision2 : MonoBehaviour
{
	/// <summary>
	/// Shared by the level 2 and level 5 branches; only one applies per scene.
	/// </summary>
	private int counter;

	// Use this for initialization
	void Start ()
	{
		counter = 0;
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		if (Application.loadedLevel == 2) {
			if (other.GetComponent<BoxCollider2D> ().tag == "items") {
				// Removing Drag locks the picker while the item is placed; potato2 adds a new Drag
				// once the picker is back.
				Destroy (GameObject.Find ("picker").GetComponent<Drag> ());
				GameObject.Find ("pickerarrow2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("dropsound2").GetComponent<AudioSource> ().Play ();
				gameObject.GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("picker").transform.localPosition = new Vector2 (-1.87f, -0.16f);
				iTween.MoveTo (other.gameObject, iTween.Hash (
					"x", -2.03f,
					"y", -1.636f,
					"time", 0.6f,
					"islocal", true,
					"easetype", iTween.EaseType.linear,
					"looptype", iTween.LoopType.none
				));
				GameObject.Find ("Potato1").GetComponent<Potato1> ().pickerpotato.GetComponent<tk2dSprite> ().SortingOrder = 5;
				counter++;
				// The 1 s delay lets the 0.6 s move finish before potato resets the picker's
				// potato.
				Invoke ("potato", 1);
			}
		}
		if (Application.loadedLevel == 5) { //machinecollision  
			if (other.GetComponent<BoxCollider2D> ().tag == "items") {
				GameObject.Find ("machinearrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("funnysound2").GetComponent<AudioSource> ().Play ();
				iTween.RotateTo (GameObject.Find ("part3"), iTween.Hash ("z", -73.763f, "time", 0.2f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
				iTween.RotateTo (GameObject.Find ("part4"), iTween.Hash ("z", -84.582f, "time", 0.2f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
				GameObject.Find ("sacklayer").GetComponent<BoxCollider2D> ().enabled = false;
				other.gameObject.SetActive (false);
				GameObject.Find ("part3").GetComponent<BoxCollider2D> ().enabled = true;
				// Shows the sack for this drop before incrementing, so the first drop shows
				// sacks[0].
				GameObject.Find ("Potato3").GetComponent<Potato3> ().sacks [counter].SetActive (true);
				counter++;
				// After six drops the machine runs; otherwise the next sacks2 entry gets its
				// collider back plus a pulsing ScaleBtnEffect, for example sacks2[2] after the
				// second drop.
				if (counter == 6) {
					GameObject.Find ("part3").GetComponent<BoxCollider2D> ().enabled = false;
					GameObject.Find ("Potato3").GetComponent<Potato3> ().machineeffect ();
				} else {
					GameObject.Find ("Potato3").GetComponent<Potato3> ().sacks2 [counter].GetComponent<BoxCollider2D> ().enabled = true;
					GameObject.Find ("Potato3").GetComponent<Potato3> ().sacks2 [counter].AddComponent<ScaleBtnEffect> ();
	
				}

			}

		}

	}

	void potato ()
	{
		// counter was incremented before the Invoke, so counter - 1 is this drop's slot: the first
		// drop shows potatos[0].
		GameObject.Find ("Potato1").GetComponent<Potato1> ().potatos [counter - 1].SetActive (true);
		GameObject.Find ("Potato1").GetComponent<Potato1> ().pickerpotato.transform.localPosition = new Vector2 (-1.4155f, -0.75f);
		GameObject.Find ("Potato1").GetComponent<Potato1> ().pickerpotato.SetActive (false);
		GameObject.Find ("Potato1").GetComponent<Potato1> ().pickerpotato.GetComponent<tk2dSprite> ().SortingOrder = 101;
		// Seven drops end the round; any earlier count sends the picker back for another load.
		if (counter == 7) {
			GameObject.Find ("cold").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("Potato1").GetComponent<Potato1> ().pickereffect2 ();
		} else {
			iTween.MoveTo (GameObject.Find ("picker"), iTween.Hash (
				"x", 2.26f,
				"y", -0.28f,
				"time", 0.4f,
				"islocal", true,
				"easetype", iTween.EaseType.easeInBack,
				"looptype", iTween.LoopType.none,
				"oncomplete", "potato2", "oncompletetarget", gameObject
			));
		}
	}

	void potato2 ()
	{
		GameObject.Find ("picker").AddComponent<Drag> ();
		iTween.ScaleTo (GameObject.Find ("picker"), iTween.Hash (
			"x", 1.1f,
			"y", 1.1f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutElastic,
			"looptype", iTween.LoopType.pingPong
		));
		GameObject.Find ("cold").GetComponent<BoxCollider2D> ().enabled = true;
		// Clears the flag PotatoCollision set on level 2, marking the picker free again.
		GameManager.Instance.test1 = false;
	}

	// Update is called once per frame
	void Update ()
	{

	}
}
