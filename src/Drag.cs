/*
 * Lets the player drag this object with the pointer, with extra steps chosen by loaded level index
 * and by object name or tag. On press it stores the grab offset and the start position, plays a
 * sound, raises the sprite's sorting order and pauses or stops tweens for the current scene. While
 * dragging, the object follows the pointer. Per scene, the code checks whether the new position
 * lies inside a named target's renderer bounds; if so, it finishes the step by removing Drag and
 * calling that scene's script. Release snaps the object back to where it was pressed. Each phase
 * ends by raising its matching event for any subscribers.
 */
using UnityEngine;
using System;
using UnityEngine.Advertisements;

/// <summary>
/// The OnMouse callbacks need a collider on the object, so Unity adds a BoxCollider2D if none is
/// present.
/// </summary>
[RequireComponent (typeof (BoxCollider2D))]
public class Drag:MonoBehaviour
{
	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// Static, so every Drag shares it. It holds the start position of the object pressed last, and
	/// OnMouseUp restores the position from it.
	/// </summary>
	public static Vector2 setPosOnUP;

	/// <summary>
	/// Raised at the end of each pointer handler, after the level-specific steps.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	// Use this for initialization
	void Start ()
	{
		// Sets the global Input flag so that only one touch drives the pointer.
		Input.multiTouchEnabled = false;

	}

	void OnMouseDown ()
	{
		// screenPoint keeps its default, so the z passed here is 0. Example: with the object at
		// (2,1) and the pointer at world (1.5,1), the offset is (0.5,0). Dragging the pointer to
		// (3,0) then puts the object at (3.5,0), so the grab point stays under the finger.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// Stored so that release can return the object to its start.
		setPosOnUP = gameObject.transform.position;
		
		GameObject.Find ("mousedown").GetComponent<AudioSource> ().Play ();
		// The spoon's tween is paused while it is held. OnMouseUp resumes it at a fixed local
		// position.
		if (Application.loadedLevel == 3 && transform.name == "spoon") {
			iTween.Pause (gameObject);
		}

		if (Application.loadedLevel == 5) {
			// Order 100 draws the held sprite above the others. Level 5 sets it back to 1 on
			// release.
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 100;
			if (transform.name == "bundle1") {
				iTween.Pause (gameObject);
				GameObject.Find ("bundle1arrow").GetComponent<MeshRenderer> ().enabled = true;
			}
			if (transform.name == "bundle2") {
				iTween.Pause (gameObject);
				GameObject.Find ("bundle2arrow").GetComponent<MeshRenderer> ().enabled = true;
			}
			if (transform.name == "bundle3") {
				iTween.Pause (gameObject);
				GameObject.Find ("bundle3arrow").GetComponent<MeshRenderer> ().enabled = true;
			}
		}
		
		if (Application.loadedLevel == 3) {
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 100;
			// Items stop their tween and reset to scale 1. The arrow's color becomes opaque white.
			if (transform.tag == "items") {
				GameObject.Find ("truckarrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				iTween.Stop (gameObject);
				gameObject.transform.localScale = new Vector3 (1, 1, 1);
			}
		}
		if (Application.loadedLevel == 6) {
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 100;
			if (transform.tag == "items") {
				GameObject.Find ("toolarrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				iTween.Stop (gameObject);
				gameObject.transform.localScale = new Vector3 (1, 1, 1);
			}
		}
		if (Application.loadedLevel == 4 && transform.name == "lighter") {
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 100;
			// Turns on Potato7's lite object. The tween stopped below belongs to whatever object
			// is found by the name "lighter".
			GameObject.Find ("Potato7").GetComponent<Potato7> ().lite.SetActive(true);
			GameObject.Find ("lighterarrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			iTween.Stop (GameObject.Find("lighter"));
			GameObject.Find ("lighter").transform.localScale = new Vector3 (1, 1, 1);

		}
		if (Application.loadedLevel == 10) {
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 100;
			if (transform.tag == "items") {
				GameObject.Find ("boxarrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				iTween.Stop (gameObject);
				gameObject.transform.localScale = new Vector3 (1, 1, 1);
			}
		}
		if (ActionDownEvent != null) {
			ActionDownEvent ();


		}



	}

	void OnMouseDrag ()
	{
		Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;

		// In level 7, only the "wire" moves, and only along x, with y fixed at 1.35585. Any other
		// Drag in level 7 stays put.
		if(Application.loadedLevel==7){
			if(transform.name=="wire"){
				GameObject.Find ("wire").transform.position=new Vector2(curPosition.x,1.35585f);
			}
		}else{
			gameObject.transform.position = curPosition;
		}

		if (Application.loadedLevel == 5) {
			if(transform.name=="bundle1"){
				// The test uses curPosition, the object's new position, not the raw pointer. The
				// inequalities are strict, so a position exactly on an edge does not count.
				if (curPosition.x > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.x) {
					if (curPosition.x < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.x) {
						if (curPosition.y > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.y) {
							if (curPosition.y < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.y) {
								GameObject.Find ("bundle1arrow").GetComponent<MeshRenderer> ().enabled = false;
								// Destroy takes effect at the end of the frame, so the lines
								// below, and ActionMoveEvent, still run in this call. Without
								// Drag, the object gets no OnMouseUp and is not snapped back.
								Destroy (GameObject.Find ("bundle1").GetComponent<Drag> ());
								Destroy (GameObject.Find ("bundle1").GetComponent<BoxCollider2D> ());
								Destroy (gameObject);
								GameObject.Find ("PackageScene").GetComponent<PackageScene> ().bundleEffect2 ();
							}
						}
					}
				}
				
			}
			if(transform.name=="bundle2"){
				if (curPosition.x > GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.min.x) {
					if (curPosition.x < GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.max.x) {
						if (curPosition.y > GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.min.y) {
							if (curPosition.y < GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.max.y) {
								GameObject.Find ("bundle2arrow").GetComponent<MeshRenderer> ().enabled = false;
								Destroy (GameObject.Find ("bundle2").GetComponent<Drag> ());
								Destroy (GameObject.Find ("bundle2").GetComponent<BoxCollider2D> ());
								Destroy (gameObject);
								GameObject.Find ("PackageScene").GetComponent<PackageScene> ().bundleEffect2 ();
							}
						}
					}
				}
				
			}
			if(transform.name=="bundle3"){
				if (curPosition.x > GameObject.Find ("rect3").GetComponent<Renderer> ().bounds.min.x) {
					if (curPosition.x < GameObject.Find ("rect3").GetComponent<Renderer> ().bounds.max.x) {
						if (curPosition.y > GameObject.Find ("rect3").GetComponent<Renderer> ().bounds.min.y) {
							if (curPosition.y < GameObject.Find ("rect3").GetComponent<Renderer> ().bounds.max.y) {
								GameObject.Find ("bundle3arrow").GetComponent<MeshRenderer> ().enabled = false;
								Destroy (GameObject.Find ("bundle3").GetComponent<Drag> ());
								Destroy (GameObject.Find ("bundle3").GetComponent<BoxCollider2D> ());
								Destroy (gameObject);
								GameObject.Find ("PackageScene").GetComponent<PackageScene> ().bundleEffect2 ();
							}
						}
					}
				}
				
			}


		}
		if (Application.loadedLevel == 7 && transform.name == "wire") {
			if (curPosition.x > GameObject.Find ("wirerect").GetComponent<Renderer> ().bounds.min.x) {
				if (curPosition.x < GameObject.Find ("wirerect").GetComponent<Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("wirerect").GetComponent<Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("wirerect").GetComponent<Renderer> ().bounds.max.y) {
							// Alpha 0 hides the arrow. Removing Drag leaves the wire where it was
							// dropped, because OnMouseUp no longer runs on it.
							GameObject.Find ("wirearrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
							iTween.Stop (GameObject.Find ("wire"));
							Destroy (GameObject.Find ("wire").GetComponent<Drag>());
						}
					}
				}
			}
		}
		// The target name "rect" is also used by level 4. Each lookup finds the object in
		// whichever scene is loaded.
		if (Application.loadedLevel == 6 && transform.tag == "items") {
			if (curPosition.x > GameObject.Find ("rect").GetComponent<Renderer> ().bounds.min.x) {
				if (curPosition.x < GameObject.Find ("rect").GetComponent<Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rect").GetComponent<Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rect").GetComponent<Renderer> ().bounds.max.y) {
							GameObject.Find ("toolarrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
							Destroy (gameObject.GetComponent<Drag>());
							// Restores normal scale before Potato6 takes over the item.
							gameObject.transform.localScale=new Vector2(1,1);
							GameObject.Find("Potato6").GetComponent<Potato6>().salteffect2();
						}
					}
				}
			}
		}
		if (Application.loadedLevel == 4 && transform.name == "lighter") {
			if (curPosition.x > GameObject.Find ("rect").GetComponent<Renderer> ().bounds.min.x) {
				if (curPosition.x < GameObject.Find ("rect").GetComponent<Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rect").GetComponent<Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rect").GetComponent<Renderer> ().bounds.max.y) {
							GameObject.Find ("lighterarrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
							Destroy (gameObject.GetComponent<Drag>());
							// Destroying Drag here leaves the lighter in place instead of snapping
							// it back.
							GameObject.Find("Potato7").GetComponent<Potato7>().lightereffect2();
						}
					}
				}
			}
		}



		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
	}

	void OnMouseUp ()
	{
		// Makes the cursor visible again; nothing in this class hides it.
		Cursor.visible = true;

		GameObject.Find ("mouseup").GetComponent<AudioSource> ().Play ();
		// Every release returns the object to its press position, so a drag that reaches no target
		// undoes itself.
		gameObject.transform.position = setPosOnUP;
		if (Application.loadedLevel == 3 && transform.name == "spoon") {
			// The spoon then moves to a fixed local spot instead of its press position.
			gameObject.transform.localPosition=new Vector2(1.794f,1.233f);
			iTween.Resume(gameObject);
		}
		if ( Application.loadedLevel == 5) {
			// Sorting order goes back to 1, undoing the 100 set on press.
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 1;
			if (transform.name == "bundle1") {
				iTween.Resume(gameObject);
				GameObject.Find ("bundle1arrow").GetComponent<MeshRenderer> ().enabled = false;
			}
			if (transform.name == "bundle2") {
				iTween.Resume(gameObject);
				GameObject.Find ("bundle2arrow").GetComponent<MeshRenderer> ().enabled = false;
			}
			if (transform.name == "bundle3") {
				iTween.Resume(gameObject);
				GameObject.Find ("bundle3arrow").GetComponent<MeshRenderer> ().enabled = false;
			}
		}

	
		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}			
	}
	void Update(){

	}
}
