/*
 * Runs a truck sequence chained by iTween completion callbacks: the background slides while the
 * truck sound plays, then the tires stop and an arrow and the part1 button are enabled.
 * machinePart1btn then moves part1, and partEffect, partEffect2 and partEffect3 move the machine
 * in two legs with the tires turning forward and then backward. The sequence ends by lowering
 * part1, shrinking the door and showing the task feedback. The tires are driven by toggling their
 * AutoMoveAndRotate components, and sound is switched between the mixer and truck sources at each
 * step.
 */
using UnityEngine;

public class Potato12 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		iTween.MoveTo (GameObject.Find ("bg"), iTween.Hash ("x", -0.4f, "delay", .2f, "time", 5.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none,"oncomplete","machineEffect","oncompletetarget",this.gameObject));
		GameObject.Find ("trucksound").GetComponent<AudioSource>().Play();
	}

	void machineEffect(){
		GameObject.Find ("tire1").GetComponent<AutoMoveAndRotate>().enabled = false;
		GameObject.Find ("tire2").GetComponent<AutoMoveAndRotate>().enabled = false;
		GameObject.Find ("trucksound").GetComponent<AudioSource>().Stop();
		
		GameObject.Find ("machinearrow").GetComponent <MeshRenderer>().enabled = true;
		
		// The button stays disabled until the background move ends, so part1 cannot be used before
		// then.
		GameObject.Find ("part1").GetComponent<tk2dButton>().enabled = true;
	}

	void machinePart1btn(){
		GameObject.Find ("mixersound").GetComponent<AudioSource>().Play();
		GameObject.Find ("machinearrow").GetComponent <MeshRenderer>().enabled = false;
		// Disabling the button here keeps a second press from restarting the part1 move.
		GameObject.Find ("part1").GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo (GameObject.Find ("part1"), iTween.Hash ("x", -1.322f, "y", 0.425f, "delay", .2f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none,"oncomplete","partEffect","oncompletetarget",this.gameObject));
	}
	
	void partEffect(){
		GameObject.Find ("mixersound").GetComponent<AudioSource>().Stop();
		GameObject.Find ("trucksound").GetComponent<AudioSource>().Play();
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("x", 2.17f, "y", -1.13f, "delay", .2f, "time", 4.0f, "islocal", true ,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none,"oncomplete","partEffect2","oncompletetarget",this.gameObject));
		GameObject.Find ("tire1").GetComponent<AutoMoveAndRotate>().enabled = true;
		GameObject.Find ("tire2").GetComponent<AutoMoveAndRotate>().enabled = true;
		// The tires spin at 100 degrees per second about z while the machine travels to local x
		// 2.17.
		GameObject.Find ("tire1").GetComponent<AutoMoveAndRotate>().rotateDegreesPerSecond.value = new Vector3 (0f,0f,100f);
		GameObject.Find ("tire2").GetComponent<AutoMoveAndRotate>().rotateDegreesPerSecond.value = new Vector3 (0f,0f,100f);
	}
	
	void partEffect2(){
		GameObject.Find ("tire1").GetComponent<AutoMoveAndRotate>().enabled = false;
		GameObject.Find ("tire2").GetComponent<AutoMoveAndRotate>().enabled = false;
		
		GameObject.Find ("box").GetComponent<MeshRenderer>().enabled = false;
		
		// The reversed rate is set while the components are disabled and takes effect when
		// tiremove enables them again.
		GameObject.Find ("tire1").GetComponent<AutoMoveAndRotate>().rotateDegreesPerSecond.value = new Vector3 (0f,0f,-100f);
		GameObject.Find ("tire2").GetComponent<AutoMoveAndRotate>().rotateDegreesPerSecond.value = new Vector3 (0f,0f,-100f);
		// The 0.7 second Invoke matches the 0.7 second iTween delay below, so the tires restart as
		// the machine starts its second leg toward x 3.02.
		Invoke ("tiremove", 0.7f);

		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("x", 3.02f, "y", -1.13f, "delay", .7f, "time", 4.0f,"islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none,"oncomplete","partEffect3","oncompletetarget",this.gameObject));
	}

	void tiremove(){
		GameObject.Find ("tire1").GetComponent<AutoMoveAndRotate>().enabled = true;
		GameObject.Find ("tire2").GetComponent<AutoMoveAndRotate>().enabled = true;
	}
	
	void partEffect3(){

		GameObject.Find ("tire1").GetComponent<AutoMoveAndRotate>().enabled = false;
		GameObject.Find ("tire2").GetComponent<AutoMoveAndRotate>().enabled = false;
		GameObject.Find ("trucksound").GetComponent<AudioSource>().Stop();
		iTween.MoveTo (GameObject.Find ("part1"), iTween.Hash ("x", -1.322f, "y", -0.558f, "delay", .2f, "time", 1.0f,"islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		// Shrinks the door's x scale to 0 over 0.7 seconds, starting 0.5 seconds in, while part1
		// moves down to local y -0.558.
		iTween.ScaleTo (GameObject.Find("door"), iTween.Hash ("x", 0f, "delay", .5,"time", .7f,"islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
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
