/*
 * Runs a timed, button-driven chain of animations, sounds and particle effects, finding every
 * scene object by name with GameObject.Find. Each button handler disables its own button, spins it
 * with iTween and starts a delayed call or coroutine, and the last steps of that coroutine enable
 * the next button. The stages run coolbtn, wheel2btn, downbtn, wheel1btn and then next. The only
 * state shared with Update is flag1, flag2 and flag4: while a flag is set, Update spawns clones of
 * a dot prefab and sends each one along an iTween path.
 */
using UnityEngine;
using System.Collections;

public class Mineral2 : MonoBehaviour {
	public GameObject dot1;
	public GameObject dot2;
	public GameObject dot4;
	/// <summary>
	/// Seconds between dot spawns in Update. At 0.2, a set flag yields about five clones per
	/// second.
	/// </summary>
	public float maxtime = 0.2f;
	/// <summary>
	/// These keep only the most recently spawned clone of each prefab, because every spawn
	/// overwrites the reference.
	/// </summary>
	GameObject clonedot1;
	GameObject clonedot2;
	GameObject clonedot4;
	float starttime;
	float elapsedtime;
	/// <summary>
	/// Each flag gates one prefab's spawning in Update. The coroutines set and clear the flags to
	/// limit each stream of dots to a time window.
	/// </summary>
	bool flag1;
	bool flag2;
	bool flag4;
	/// <summary>
	/// Every entry needs a PianoTap component and a parent with a MeshRenderer, because PianBeat
	/// uses both.
	/// </summary>
	public GameObject[] pianoKeys;
	// Use this for initialization
	void Start () {
		flag1 = false;
		flag2 = false;
		flag4 = false;
	}

	/// <summary>
	/// Disables the button first so it cannot fire again. It then stops any running tween and
	/// resets the rotation to zero, so that RotateTo z 1440 gives exactly four turns.
	/// </summary>
	void coolbtn(){
		GameObject.Find ("coolbtn").GetComponent<tk2dButton> ().enabled = false;
		iTween.Stop (GameObject.Find ("coolbtn"));
		GameObject.Find ("coolbtn").transform.localRotation = Quaternion.Euler (0, 0, 0);
		iTween.RotateTo (GameObject.Find ("coolbtn"), iTween.Hash ("z",1440f,"delay",0.2f,"time",0.6f,  "easetype",  iTween.EaseType.easeOutSine,  "looptype",  iTween.LoopType.none));

		// Moves the shared pipep particle emitter to the button that was pressed, so the burst
		// appears there.
		GameObject.Find ("pipep").transform.position = GameObject.Find ("coolbtn").transform.position;
		// Calls coolEffect at 1.2 s, which is after the 0.2 s delay plus the 0.6 s spin have
		// finished.
		Invoke ("coolEffect",1.2f);
		GameObject.Find ("pipep").transform.localRotation = Quaternion.Euler (0, 0, 0);
		iTween.RotateTo (GameObject.Find ("pipep"), iTween.Hash ("z",1440f,"delay",0.2f,"time",0.6f,  "easetype",  iTween.EaseType.easeOutSine,  "looptype",  iTween.LoopType.none));
		GameObject.Find ("pipep").GetComponent<ParticleSystem> ().Play ();
	}

	void coolEffect(){
		GameObject.Find ("machinesound").GetComponent<AudioSource> ().Play ();
		flag1 = true;
		// Glides the camera to y -10.9 over 3.3 s. cameraEffect is the completion callback and has
		// an empty body.
		iTween.MoveTo(GameObject.Find ("tk2dCamera"),iTween.Hash("y", -10.9f,"delay", 0.0f,"time", 3.3f, "easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","cameraEffect","oncompletetarget",this.gameObject));
		StartCoroutine ("dotMove");
	}

	void cameraEffect(){
		
	}

	/// <summary>
	/// Timeline from coolEffect: flag1 stays on for 2 s, so about ten dots start along path1. At
	/// 2.5 s LighEffect2 is added to pipeglow, at 3.5 s task plays, and at 4.5 s wheel2 is
	/// unlocked.
	/// </summary>
	IEnumerator dotMove(){

		yield return new WaitForSeconds (2);
		GameObject.Find ("pipeglow").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find ("funsound2").GetComponent<AudioSource> ().Play ();
		flag1 = false;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("pipeglow").AddComponent<LighEffect2> ();
		yield return new WaitForSeconds (1);

		task ();
		yield return new WaitForSeconds (1);
		GameObject.Find ("wheel2").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("wheelarrow2").GetComponent<MeshRenderer> ().enabled = true;
		// Removing LighEffect2 and then enabling the renderer leaves the glow visible after the
		// effect ends.
		Destroy (GameObject.Find ("pipeglow").GetComponent<LighEffect2> ());
		GameObject.Find ("pipeglow").GetComponent<MeshRenderer> ().enabled = true;
	}

	void downbtn(){
		GameObject.Find ("waterglow").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find ("funsound2").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("downbtn").GetComponent<tk2dButton> ().enabled = false;
		// The camera starts after a 1 s delay and moves for 2.8 s. Its oncomplete calls
		// DownEffect, so the piano sequence begins only once the camera reaches y -18.1.
		iTween.MoveTo(GameObject.Find ("tk2dCamera"),iTween.Hash("y", -18.1f,"delay", 1.0f,"time", 2.8f, "easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","DownEffect","oncompletetarget",this.gameObject));
		iTween.Stop (GameObject.Find ("downbtn"));
		GameObject.Find ("downbtn").transform.localRotation = Quaternion.Euler (0, 0, 0);
		iTween.RotateTo (GameObject.Find ("downbtn"), iTween.Hash ("z",1440f,"delay",0.2f,"time",0.6f,  "easetype",  iTween.EaseType.easeOutSine,  "looptype",  iTween.LoopType.none));

		GameObject.Find ("pipep").transform.position = GameObject.Find ("downbtn").transform.position;
		GameObject.Find ("pipep").transform.localRotation = Quaternion.Euler (0, 0, 0);
		iTween.RotateTo (GameObject.Find ("pipep"), iTween.Hash ("z",1440f,"delay",0.2f,"time",0.6f,  "easetype",  iTween.EaseType.easeOutSine,  "looptype",  iTween.LoopType.none));
		GameObject.Find ("pipep").GetComponent<ParticleSystem> ().Play ();
	}

	void DownEffect(){
		  StartCoroutine ("PianBeat");
	}

	void wheel2btn(){
		GameObject.Find ("wheel2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("wheelarrow2").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("wheelglow2").GetComponent<MeshRenderer> ().enabled = true;
		iTween.RotateTo (GameObject.Find ("wheel2"), iTween.Hash ("z",-1440f,"delay",0f,"time",1.75f,  "easetype",  iTween.EaseType.linear,  "looptype",  iTween.LoopType.none));
		GameObject.Find ("wheelglow2").GetComponent<AutoMoveAndRotate> ().enabled = true;
		StartCoroutine ("wheel2Effect");
	}

	/// <summary>
	/// flag4 is on from 0.4 s to 3.3 s and streams path4 dots, each taking 3 s. The water plays
	/// until 8.8 s, and waterlayer's y scale grows to 1 between 6.3 and 9.3 s. The downbtn is shown
	/// at 12.1 s and enabled at 13.6 s.
	/// </summary>
	IEnumerator wheel2Effect(){
		yield return new WaitForSeconds (0.4f);

		flag4 = true;
		yield return new WaitForSeconds (2.9f);
		GameObject.Find ("watersound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("waterp").GetComponent<ParticleSystem> ().Play ();

		flag4 = false;
		yield return new WaitForSeconds (3.0f);
		iTween.ScaleTo(GameObject.Find ("waterlayer"),iTween.Hash("y", 1f,"delay", 0.0f,"time", 3f, "easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
		yield return new WaitForSeconds (2.5f);
		GameObject.Find ("watersound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("waterp").GetComponent<ParticleSystem> ().Stop ();
		yield return new WaitForSeconds (1.8f);

		task ();
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("downbtn").GetComponent<MeshRenderer> ().enabled = true;
		iTween.RotateTo (GameObject.Find ("downbtn"), iTween.Hash ("z",1440f,"delay",0.2f,"time",0.6f,  "easetype",  iTween.EaseType.easeOutSine,  "looptype",  iTween.LoopType.none));
		yield return new WaitForSeconds (1.5f);
		// Rotation and PlayButtonTween are added only now, so the re-shown button gets these
		// behaviours from this point on.
		GameObject.Find ("downbtn").AddComponent<Rotation> ();
		GameObject.Find ("downbtn").AddComponent<PlayButtonTween> ();
		GameObject.Find ("downbtn").GetComponent<tk2dButton> ().enabled = true;
	}

	/// <summary>
	/// Taps the keys in array order, 0.15 s apart, so N keys take 0.15·N s. It then blinks the key
	/// parents off, on and off at 1.5 s intervals, leaving them hidden, and finally shows the
	/// Canvas and unlocks wheel1.
	/// </summary>
	IEnumerator PianBeat(){
		yield return new WaitForSeconds (0.3f);
		foreach (GameObject key in pianoKeys) {
			yield return new WaitForSeconds (0.15f);
			key.GetComponent<PianoTap> ().PianoBeat ();
		}

		yield return new WaitForSeconds (1.75f);
		foreach (GameObject key in pianoKeys) {
			key.transform.parent.GetComponent<MeshRenderer> ().enabled = false;
		}
		yield return new WaitForSeconds (1.5f);
		foreach (GameObject key in pianoKeys) {
			key.transform.parent.GetComponent<MeshRenderer> ().enabled = true;
		}
		yield return new WaitForSeconds (1.5f);
		foreach (GameObject key in pianoKeys) {
			key.transform.parent.GetComponent<MeshRenderer> ().enabled = false;
		}
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Canvas").GetComponent<Canvas>().enabled = true;
		GameObject.Find ("wheel1").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("wheelarrow").GetComponent<MeshRenderer> ().enabled = true;
	}

	void wheel1btn(){
		GameObject.Find ("wheel1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("wheelarrow").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("wheelglow").GetComponent<MeshRenderer> ().enabled = true;
		iTween.RotateTo (GameObject.Find ("wheel1"), iTween.Hash ("z",-1440f,"delay",0f,"time",1.75f,  "easetype",  iTween.EaseType.linear,  "looptype",  iTween.LoopType.none));
		GameObject.Find ("wheelglow").GetComponent<AutoMoveAndRotate> ().enabled = true;
		StartCoroutine ("wheel1Effect");
	}

	IEnumerator wheel1Effect(){
		yield return new WaitForSeconds (0.5f);

		flag2 = true;
		// dot3 also moves once along path2, in addition to the clones that Update spawns while
		// flag2 is set.
		iTween.MoveTo(GameObject.Find ("dot3"),iTween.Hash("path",iTweenPath.GetPath("path2"),"time",5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.8f);
		// With the two waits, flag2 stays on for 3.8 s.
		yield return new WaitForSeconds (3.0f);
		flag2 = false;
		yield return new WaitForSeconds (1.5f);

		task ();
		yield return new WaitForSeconds (1.8f);
		// Slides the next button in to x 2.19 over 1 s, and enables it only after the slide has
		// finished.
		iTween.MoveTo(GameObject.Find ("next"),iTween.Hash("x", 2.19f,"delay", 0.0f,"time", 1f, "easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.none));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
		
	}

	void next(){
		// Sets the GameManager counter to 2 before loading build index 1 with
		// Application.LoadLevel.
		GameManager.Instance.frigdecounter = 2;
		Application.LoadLevel (1);
	}
	/// <summary>
	/// A shared completion cue that plays once at the end of each stage.
	/// </summary>
	void task(){
		GameObject.Find ("taskp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalsound").GetComponent<AudioSource> ().Play ();
	}
	// Update is called once per frame
	void Update () {
		// starttime begins at 0, so the first spawn happens once Time.time passes maxtime. The
		// timer resets only after an interval has elapsed, so all flags that are set spawn in the
		// same frame.
		elapsedtime = Time.time - starttime;
		if (elapsedtime > maxtime) {
			if (flag1 == true) {
				clonedot1 = Instantiate<GameObject> (dot1);
				iTween.MoveTo(clonedot1,iTween.Hash("path",iTweenPath.GetPath("path1"),"time",5f,"easetype",iTween.EaseType.linear));

			}
			if(flag2 == true) {
				clonedot2 = Instantiate<GameObject> (dot2);
				iTween.MoveTo(clonedot2,iTween.Hash("path",iTweenPath.GetPath("path2"),"time",5f,"easetype",iTween.EaseType.linear));
			}
			if(flag4 == true) {
				clonedot4 = Instantiate<GameObject> (dot4);
				iTween.MoveTo(clonedot4,iTween.Hash("path",iTweenPath.GetPath("path4"),"time",3f,"easetype",iTween.EaseType.linear));
			}
			starttime = Time.time;
		}
	}
}
