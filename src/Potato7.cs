/*
 * Runs a fixed sequence of stove and machine steps, each started by a drag or a button and chained
 * through Invoke delays and iTween oncomplete callbacks that call this component's methods by
 * name. Each step disables the control that started it and enables the next tk2dButton and its
 * arrow renderer, which fixes the order: lighter, then container, then wheel. A separate chain
 * runs from machinebtn through the vessel. task plays the shared success feedback at each finish.
 * Objects are found by name with GameObject.Find when a step runs, so each must exist and be
 * active at that moment.
 */
using UnityEngine;

public class Potato7 : MonoBehaviour 
{
	public GameObject stovefire;
	public GameObject lava;
	public GameObject containerparticals;
	public GameObject smoke;
	bool chipscolor;
	public GameObject mask;
	public GameObject lava2;
	public GameObject lite;
	void Start () 
	{
		chipscolor=false;
		// Slides the lighter in with an overshoot; lightereffect then makes it draggable and
		// pulses it.
		iTween.MoveTo(GameObject.Find("lighter"),iTween.Hash("x",-1.82f,"y",0.72f,"delay",0.2f,"time",0.5,"islocal",true,"easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.none,"oncomplete", "lightereffect",
		                                                                "oncompletetarget", gameObject ));  	}
	void lightereffect()
	{
		GameObject.Find("lighter").AddComponent<Drag>();
		// This pulse loops with pingPong, and nothing in this class stops it.
		iTween.ScaleTo(GameObject.Find("lighter"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong)); 
	}
	/// <summary>
	/// Public step. The move ends at 0.2 + 0.5 s, and the tilt waits 0.8 s, so the lighter arrives
	/// before it tilts; lightereffect3 fires at 1.3 s.
	/// </summary>
	public void lightereffect2()
	{
		iTween.MoveTo(GameObject.Find("lighter"),iTween.Hash("x",4.26f,"y",-2.5086f,"delay",0.2f,"time",0.5,"islocal",true,"easetype",iTween.EaseType.easeInBack,"looptype",iTween.LoopType.none)); 
		iTween.RotateTo(GameObject.Find("lighter"),iTween.Hash("z",-0.209f,"delay",0.8f,"time",0.5,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete", "lightereffect3",
		                                                                 "oncompletetarget", gameObject )); 
	}
	void lightereffect3()
	{
		// Swaps the lighter's flame for the stove fire, then moves the lighter to x 7.54 and turns
		// it to -98 before lightereffect4 opens the container step.
		lite.SetActive(false);
		stovefire.SetActive(true);
		iTween.MoveTo(GameObject.Find("lighter"),iTween.Hash("x",7.54f,"y",-2.406f,"delay",0.4f,"time",0.5,"islocal",true,"easetype",iTween.EaseType.easeInBack,"looptype",iTween.LoopType.none)); 
		iTween.RotateTo(GameObject.Find("lighter"),iTween.Hash("z",-98f,"delay",0.1f,"time",0.5,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete", "lightereffect4",
		                                                                 "oncompletetarget", gameObject )); 
	}
	void lightereffect4()
	{
		task();
		GameObject.Find("containerbtnarrow").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find("on").GetComponent<tk2dButton>().enabled=true;
	}
	/// <summary>
	/// The off renderer replaces the on button. After 4.5 s, effect2 ends the crushing and enables
	/// the wheel button and arrow.
	/// </summary>
	void containerbtn()
	{
		GameObject.Find("crushsound").GetComponent<AudioSource>().Play();
		GameObject.Find("off").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find("on").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("containerbtnarrow").GetComponent<MeshRenderer>().enabled=false;
		containerparticals.SetActive(true);
		Invoke("effect2",4.5f);
	}
	void effect2()
	{
		containerparticals.SetActive(false);
		GameObject.Find("crushsound").GetComponent<AudioSource>().Stop();
		GameObject.Find("wheelbtn").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("wheelarrow").GetComponent<MeshRenderer>().enabled=true;
	}
	void wheelbtn()
	{
		// lava2 stays on after this, while lava is hidden by wheelEffect3, 1.5 + 2.5 = 4 s after
		// the press.
		mask.SetActive(true);
		lava2.SetActive(true);
		GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("wheelbtn"),iTween.Hash("z",75f,"delay",0f,"time",0.3,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none)); 
		GameObject.Find("wheelbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("wheelarrow").GetComponent<MeshRenderer>().enabled=false;
		lava.SetActive(true);
		GameObject.Find("part11").GetComponent<AutoMoveAndRotate>().enabled=true;
		GameObject.Find("part22").GetComponent<AutoMoveAndRotate>().enabled=true;
		Invoke("wheelEffect",1.5f);
	}
	void wheelEffect()
	{
		// The lines move over 0.1 + 5 s, so wheelEffect2 runs about 6.6 s after the press, after
		// lava has been hidden.
		iTween.MoveTo(GameObject.Find("lines"),iTween.Hash("x",-2.01f,"y",0.255f,"delay",0.1f,"time",5f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete", "wheelEffect2",
		                                                   "oncompletetarget", gameObject ));  
		Invoke("wheelEffect3",2.5f);
	}
	void wheelEffect3()
	{
		lava.SetActive(false);
	}
	void wheelEffect2()
	{
		task();
		// Places the object named next at local (3.52, -2.63); vesselEffect3 uses the same spot.
		GameObject.Find("next").transform.localPosition=new Vector2(3.52f,-2.63f);
		GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
		GameObject.Find("part11").GetComponent<AutoMoveAndRotate>().enabled=false;
		GameObject.Find("part22").GetComponent<AutoMoveAndRotate>().enabled=false;
	}
	void effect()
	{
		task();
		// Shows the smoke that machineEffect later hides.
		smoke.SetActive(true);
	}
	void machinebtn()
	{
		GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
		GameObject.Find("machinearrow").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("part1").GetComponent<AutoMoveAndRotate>().enabled=true;
		GameObject.Find("on1").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("off1").GetComponent<MeshRenderer>().enabled=true;
		   	// layeroil2 shrinks to zero from 3 s to 5 s after the press, and only then does
		   	// machineEffect stop the machine.
		   	iTween.ScaleTo(GameObject.Find("layeroil2"),iTween.Hash("x",0f,"y",0f,"time",2f,"delay",3f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete", "machineEffect",
		                                                        "oncompletetarget", gameObject )); 
	}
	void machineEffect()
	{
		// Halts the part and its sound, moves the machine away, clears the stove fire and smoke,
		// and enables the vessel button.
		GameObject.Find("part1").GetComponent<AutoMoveAndRotate>().enabled=false;
		GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("x",8.31f,"y",2.27f,"delay",0.1f,"time",1.5f,"islocal",true,"easetype",iTween.EaseType.easeInBack,"looptype",iTween.LoopType.none));  
		stovefire.SetActive(false);
		smoke.SetActive(false);
		task();
		GameObject.Find("vessel").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("vesselarrow").GetComponent<MeshRenderer>().enabled=true;
	}
	void vesselbtn()
	{
		GameObject.Find("vessel").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("vesselarrow").GetComponent<MeshRenderer>().enabled=false;
		// The vessel tips to -27 over 1 s after a 0.3 s delay. vesselEffect then runs the gears
		// while chipslayer shrinks over 3.5 s, vesselEffect2 tips the vessel back to 0, and
		// vesselEffect3 finishes.
		iTween.RotateTo(GameObject.Find("vessel"),iTween.Hash("z",-27f,"delay",0.3f,"time",1,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete", "vesselEffect",
		                                                       "oncompletetarget", gameObject )); 
	}
	void vesselEffect()
	{
		// gear1 and gear2 are only ever enabled in this class, so they keep turning after the
		// chips are gone.
		GameObject.Find("gear1").GetComponent<AutoMoveAndRotate>().enabled=true;
		GameObject.Find("gear2").GetComponent<AutoMoveAndRotate>().enabled=true;
		iTween.ScaleTo(GameObject.Find("chipslayer"),iTween.Hash("x",0f,"y",0f,"time",3.5f,"delay",0.1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete", "vesselEffect2",
		                                                                 "oncompletetarget", gameObject )); 
	}
	void vesselEffect2()
	{
		iTween.RotateTo(GameObject.Find("vessel"),iTween.Hash("z",0f,"delay",0.3f,"time",1,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete", "vesselEffect3",
		                                                       "oncompletetarget", gameObject )); 
	}
	void vesselEffect3()
	{    task();
		GameObject.Find("next").transform.localPosition=new Vector2(3.52f,-2.63f);}
 
	void task()
	{
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("yee").GetComponent<AudioSource>().Play();
	}
	void next()
	{
		// Advances to the next scene in build order.
		Application.LoadLevel(Application.loadedLevel+1);
	}
	void Update () {
	
	}
}
