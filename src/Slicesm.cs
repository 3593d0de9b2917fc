/*
 * Knocks away items tagged items that enter this trigger: stops their tweens, spins them, adds a
 * Rigidbody2D so gravity takes them, and destroys them later.
 */
using UnityEngine;

public class Slicesm : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		if (other.GetComponent<BoxCollider2D> ().tag == "items") {
			GameObject.Find ("funnysound2").GetComponent<AudioSource> ().Play ();
			// Disabling the collider first stops a repeat trigger, and iTween.Stop clears earlier
			// tweens before the new spin.
			other.GetComponent<BoxCollider2D> ().enabled = false;
			iTween.Stop (other.gameObject);
			iTween.RotateTo (other.gameObject, iTween.Hash ("z", -1500, "delay", 0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
			other.gameObject.AddComponent<Rigidbody2D> ();
			// Items go after 0.6 s on level 9 and after 4 s elsewhere.
			if (Application.loadedLevel == 9) {
				Destroy (other.gameObject, 0.6f);
			} else {
				Destroy (other.gameObject, 4);
			}
		}
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
