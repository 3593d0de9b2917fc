/*
 * Handles items dropped into this trigger, with separate behavior per scene chosen by build index:
 * level 2 loads the picker, level 3 fills truck sacks, level 5 feeds the machine, level 6 turns
 * items into spirals and level 10 packs them. Only colliders whose BoxCollider2D is tagged items
 * count, so other must carry one or reading its tag throws.
 */
using UnityEngine;

public class PotatoCollision : MonoBehaviour
{
	/// <summary>
	/// Accepted-item count for levels 3 and 10, reset to 0 in Start.
	/// </summary>
	private int counter;
	/// <summary>
	/// Never set in Start, so it starts at 0; packetEffect uses and advances it.
	/// </summary>
	private int packetcounter;

	// Use this for initialization
	void Start ()
	{
		counter = 0;
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		if (Application.loadedLevel == 2) { //coldimage
			if (other.GetComponent<BoxCollider2D> ().tag == "items") {
				GameObject.Find ("dropsound").GetComponent<AudioSource> ().Play ();
				// Turning off its own trigger accepts one item at a time while frontlayer takes
				// over.
				gameObject.GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("frontlayer").GetComponent<BoxCollider2D> ().enabled = true;
				GameObject.Find ("Potato1").GetComponent<Potato1> ().pickerpotato.SetActive (true);
				GameObject.Find ("pickerarrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("pickerarrow2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameManager.Instance.test1 = true;
				Destroy (other.gameObject);
			}
		} 
		if (Application.loadedLevel == 3) { // trucksack
			if (other.GetComponent<BoxCollider2D> ().tag == "items") {
				GameObject.Find ("dropsound2").GetComponent<AudioSource> ().Play ();
				Destroy (other.gameObject);
				GameObject.Find ("truckarrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				// Slots fill in order: the first drop shows sack[0], the sixth shows sack[5] and
				// makes counter 6, which starts sackeffect.
				GameObject.Find ("Potato2").GetComponent<Potato2> ().sack [counter].SetActive (true);
				counter++;
				if (counter == 6) {
					GameObject.Find ("Potato2").GetComponent<Potato2> ().sackeffect ();
				}
			}
		}

		if (Application.loadedLevel == 5) { //machinecollision  
			if (other.GetComponent<BoxCollider2D> ().tag == "items") {
				GameObject.Find ("machinearrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("funnysound").GetComponent<AudioSource> ().Play ();
				iTween.RotateTo (GameObject.Find ("part3"), iTween.Hash ("z", -87.661f, "time", 0.2f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
				iTween.RotateTo (GameObject.Find ("part4"), iTween.Hash ("z", -68.48f, "time", 0.2f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
				GameObject.Find ("Potato3").GetComponent<Potato3> ().machinesack.SetActive (true);
				// PotatoCollision2's level 5 branch does the reverse, re-enabling part3 and
				// disabling sacklayer, so the two triggers take turns.
				GameObject.Find ("part3").GetComponent<BoxCollider2D> ().enabled = false;
				other.gameObject.SetActive (false);
				GameObject.Find ("sacklayer").GetComponent<BoxCollider2D> ().enabled = true;
			}
		}

		if (Application.loadedLevel == 6) { //slicedsm    
			if (other.GetComponent<BoxCollider2D> ().tag == "items") {
				GameObject.Find ("blade").GetComponent<AudioSource> ().Play ();
				// Clearing the collider along with the sprite swap keeps an item from being
				// converted twice.
				other.gameObject.GetComponent<BoxCollider2D> ().enabled = false;
				other.gameObject.GetComponent<tk2dSprite> ().SetSprite (other.gameObject.GetComponent<tk2dSprite> ().GetSpriteIdByName ("spiral can"));
			}
		}

		if (Application.loadedLevel == 10) { //packeting
			if (other.GetComponent<BoxCollider2D> ().tag == "items") {
				GameObject.Find ("boxarrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				Destroy (other.gameObject.GetComponent<Drag> ());
				other.gameObject.GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("funnysound").GetComponent<AudioSource> ().Play ();
				other.gameObject.GetComponent<tk2dSprite> ().SortingOrder = 8;
				// Unparenting first makes the localPosition set next a world position.
				other.gameObject.transform.parent = null;
				other.transform.localPosition = new Vector2 (-2.58f, 0.894f);
				// oncomplete runs packetEffect on this object after the 0.2 s delay plus 0.5 s
				// travel, well before the item is destroyed at 2.5 s.
				iTween.MoveTo (other.gameObject, iTween.Hash (
					"x", -2.58f,
					"y", -1.379f,
					"delay", 0.2f,
					"time", 0.5f,
					"islocal", true,
					"easetype", iTween.EaseType.easeInBack,
					"looptype", iTween.LoopType.none, "oncomplete", "packetEffect", "oncompletetarget", gameObject
				));
				iTween.RotateTo (other.gameObject, iTween.Hash ("z", -1500f,
					"delay", 0.1f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.none));
				Destroy (other.gameObject, 2.5f);
				counter++;
				if (counter == 4) {
					GameObject.Find ("Potato10").GetComponent<Potato10> ().machineEffect2 ();
				}
				if (counter == 8) {
					GameObject.Find ("Potato10").GetComponent<Potato10> ().machineEffect4 ();
				}
			}
		}

	}

	void packetEffect ()
	{
		// Each finished drop reveals the next packets2 entry, starting at index 0.
		GameObject.Find ("Potato10").GetComponent<Potato10> ().packets2 [packetcounter++].SetActive (true);

	}

	// Update is called once per frame
	void Update ()
	{
	}
}
