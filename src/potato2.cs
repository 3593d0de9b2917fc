/*
 * Shows the task-complete feedback when the public sackeffect is called: the particles and the yee
 * sound play, and the next object is placed at local (3.52, -2.63).
 */
using UnityEngine;

public class Potato2 : MonoBehaviour {

	public GameObject[] sack;
	// Use this for initialization
	void Start () {
	
	}

	public void sackeffect(){
		task ();
		GameObject.Find ("next").transform.localPosition = new Vector2 (3.52f, -2.63f);
	}
	
	void task() {
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("yee").GetComponent<AudioSource>().Play ();
	}

	void next(){
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
