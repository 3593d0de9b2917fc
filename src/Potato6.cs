/*
 * Drives a staged machine scene through Unity Invoke timers and iTween oncomplete callbacks, which
 * call this component's methods by name on this gameObject. Each machinebtn press advances
 * counter2, and effect, reached when the Packets tween ends, branches on that same value. In the
 * same way, counter picks the ranch or pepper-spoon path in salteffect2 and again in
 * particalseffect. A stage hands control back by re-enabling the machine button and arrow in
 * salteffect4 or salteffect6. Scene objects are looked up with GameObject.Find at each step, so
 * each named object must exist and be active when its step runs, or GetComponent on the null
 * result throws.
 */
using UnityEngine;

public class Potato6 : MonoBehaviour 
{
	/// <summary>
	/// Shown by smokeEffect and hidden again only in salteffect3, after the ranch step.
	/// </summary>
	public GameObject smoke;
	/// <summary>
	/// Gear1 and Gear2 are swapped: Gear1 shows while the machine runs, and Gear2 shows once effect
	/// stops it.
	/// </summary>
	public GameObject Gear1;
	public GameObject Gear2;
	public GameObject board;
	/// <summary>
	/// Activated on every machinebtn press, including presses past the second, and deactivated only
	/// in effect's stage-one branch.
	/// </summary>
	public GameObject sheetcollider;

	/// <summary>
	/// Counts salteffect2 calls. particalseffect reads it too, so it must not change between the
	/// start of a tween and its completion.
	/// </summary>
	int counter;
	/// <summary>
	/// Counts machinebtn presses. Values 1 and 2 select the two stages, and higher values match no
	/// branch in machinebtn or effect.
	/// </summary>
	int counter2;
	void Start () 
	{
		counter=0;
		counter2=0;
		// Enables the arrow and button at start, so the first press can begin stage one.
		GameObject.Find("machinearrow").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find("machinebtn").GetComponent<tk2dButton>().enabled=true;
	
	}
	void machinebtn()
	{
		
		sheetcollider.SetActive(true);
		counter2++;
		// Stage one: the Packets tween lasts a 0.2 s delay plus 12 s, so effect fires about 12.2 s
		// after the press, while smokeEffect starts at 4 s.
		if(counter2==1)
		{
			GameObject.Find("part1").GetComponent<AutoMoveAndRotate>().enabled=true;
			GameObject.Find("part2").GetComponent<AutoMoveAndRotate>().enabled=true;
			GameObject.Find("yellow").GetComponent<BlinkEffect>().enabled=true;
			Gear1.SetActive(true);
			Gear2.SetActive(false);
			GameObject.Find("mixersound").GetComponent<AudioSource>().Play();
			GameObject.Find("machinearrow").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("mixersound").GetComponent<AudioSource>().Play();
			
			iTween.MoveTo(GameObject.Find("Packets"),iTween.Hash("x",9.4f,"delay",0.2f,"time",12f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete", "effect",
			              "oncompletetarget", gameObject ));  

			GameObject.Find("machinearrow").GetComponent<MeshRenderer>().enabled=false;	
			// Blocks further presses until salteffect4 or salteffect6 turns the button back on.
			GameObject.Find("machinebtn").GetComponent<tk2dButton>().enabled=false;
			Invoke("smokeEffect",4f);
		}
		// Stage two: Packets moves to local x -5.1, and machineEffect2 runs at 3.5 s, well before
		// effect at about 12.2 s.
		if(counter2==2)
		{
			GameObject.Find("part1").GetComponent<AutoMoveAndRotate>().enabled=true;
			GameObject.Find("part2").GetComponent<AutoMoveAndRotate>().enabled=true;
			GameObject.Find("yellow").GetComponent<MeshRenderer>().enabled=true;
			Gear1.SetActive(true);
			Gear2.SetActive(false);
			GameObject.Find("mixersound").GetComponent<AudioSource>().Play();
			GameObject.Find("machinearrow").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("mixersound").GetComponent<AudioSource>().Play();
			
			iTween.MoveTo(GameObject.Find("Packets"),iTween.Hash("x",-5.1f,"delay",0.2f,"time",12f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete", "effect",
			              "oncompletetarget", gameObject ));  
			
			GameObject.Find("machinearrow").GetComponent<MeshRenderer>().enabled=false;	
			GameObject.Find("machinebtn").GetComponent<tk2dButton>().enabled=false;
			Invoke("machineEffect2",3.5f);
		}

	}
	void smokeEffect()
	{
		GameObject.Find("brokenmachine").GetComponent<AudioSource>().Play();
		smoke.SetActive(true);
		// Both tweens loop with pingPong, so they never end on their own; effect's stage-one
		// branch stops them.
		iTween.ScaleTo(GameObject.Find("machine"),iTween.Hash("x",1.05f,"y",1f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong)); 
		iTween.ShakeScale(GameObject.Find("machine"),iTween.Hash("x",0.008f,"time",0.3f,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong)); 
		
	}
	void effect()
	{  
		if(counter2==1)
		{
			// Stopping the machine's tweens before resetting its scale means no running tween
			// writes over the reset.
			iTween.Stop(GameObject.Find("machine"));
			sheetcollider.SetActive(false);
			GameObject.Find("brokenmachine").GetComponent<AudioSource>().Stop();
			GameObject.Find("yellow").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("machine").transform.localScale=new Vector2(1,1);
			GameObject.Find("mixersound").GetComponent<AudioSource>().Stop();
			GameObject.Find("part1").GetComponent<AutoMoveAndRotate>().enabled=false;
			GameObject.Find("part2").GetComponent<AutoMoveAndRotate>().enabled=false;
			board.SetActive(true);
			GameObject.Find("pause").GetComponent<AudioSource>().Play();
			Gear2.SetActive(true);
			Gear1.SetActive(false);
			// The board stays up for 3.8 s; then ranchmove hides it and brings in the ranch.
			Invoke("ranchmove",3.8f);
		}
		// Stage two only halts motion and sound here, because its follow-up already ran in
		// machineEffect2.
		if(counter2==2)
		{
			GameObject.Find("mixersound").GetComponent<AudioSource>().Stop();
			GameObject.Find("yellow").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("part1").GetComponent<AutoMoveAndRotate>().enabled=false;
			GameObject.Find("part2").GetComponent<AutoMoveAndRotate>().enabled=false;
			Gear2.SetActive(true);
			Gear1.SetActive(false);
		}
	}
	void machineEffect()
	{
		GameObject.Find("mixersound").GetComponent<AudioSource>().Stop();	
	}
	void machineEffect2()
	{   GameObject.Find("next").transform.localPosition=new Vector2(3.52f,-2.63f);
		task();
	}
	void ranchmove()
	{
		board.SetActive(false);
		// easeOutBack overshoots the target slightly before settling; on completion, salteffect
		// runs.
		iTween.MoveTo(GameObject.Find("ranch"),iTween.Hash("x",-4.28f,"y",1.09f,"delay",0.2f,"time",0.5,"islocal",true,"easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.none,"oncomplete", "salteffect",
		                                                                  "oncompletetarget", gameObject ));  
	}
	void salteffect()
	{
		// Drag is attached only once the entrance tween completes. The pingPong pulse keeps going
		// until salteffect3 calls iTween.Stop.
		GameObject.Find("ranch").AddComponent<Drag>();
		iTween.ScaleTo(GameObject.Find("ranch"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong)); 
		
	}
	/// <summary>
	/// Public entry. The first call moves the ranch and the second moves the pepper spoon; later
	/// calls only raise counter.
	/// </summary>
	public void salteffect2()
	{
		counter++;
		if(counter==1)
		{

			iTween.MoveTo(GameObject.Find("ranch"),iTween.Hash("x",0.78718f,"y",-1.1834f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeInBack,"looptype",iTween.LoopType.none,"oncomplete", "particalseffect",
			                                                                  "oncompletetarget", gameObject ));  
		}
		if(counter==2)
		{
			
			iTween.MoveTo(GameObject.Find("pepperspoon"),iTween.Hash("x",-1.25f,"y",0.529f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeInBack,"looptype",iTween.LoopType.none,"oncomplete", "particalseffect",
			                                                       "oncompletetarget", gameObject ));  
		}
	}
	void particalseffect()
	{
		// The ranch shakes through a pingPong rotation while the nut gets four RotateTo tweens
		// with delays of 0.8, 1.5, 3.5 and 4 s. salteffect3 runs at 5 s, after the last one ends
		// at 4.4 s.
		if(counter==1)
		{
			iTween.RotateTo(GameObject.Find("ranch"),iTween.Hash("z",-40f,"time",0.4f,"delay",0.001f,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong)); 
			GameObject.Find("ranchsound").GetComponent<AudioSource>().Play();
			iTween.RotateTo(GameObject.Find("nut"),iTween.Hash("z",500,"time",0.4f,"delay",0.8f,"easetype",iTween.EaseType.easeInOutElastic,"looptype",iTween.LoopType.none)); 
			iTween.RotateTo(GameObject.Find("nut"),iTween.Hash("z",700,"time",0.4f,"delay",1.5f,"easetype",iTween.EaseType.easeInOutElastic,"looptype",iTween.LoopType.none)); 
			iTween.RotateTo(GameObject.Find("nut"),iTween.Hash("z",1000,"time",0.4f,"delay",3.5f,"easetype",iTween.EaseType.easeInOutElastic,"looptype",iTween.LoopType.none)); 
			iTween.RotateTo(GameObject.Find("nut"),iTween.Hash("z",1500,"time",0.4f,"delay",4f,"easetype",iTween.EaseType.easeInOutElastic,"looptype",iTween.LoopType.none)); 
			Invoke("salteffect3",5f);
			             
		}
		// The pepperlayer shrinks to zero between 1 s and 2 s, and salteffect5 stops the particles
		// at 2 s, as the shrink ends.
		if(counter==2)
		{ 
			GameObject.Find("pepperparticals").GetComponent<ParticleSystem>().Play();
			iTween.ScaleTo(GameObject.Find("pepperlayer"),iTween.Hash("x",0f,"y",0f,"time",1f,"delay",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none)); 
			Invoke("salteffect5",2f);
		}
	}
	void salteffect3()
	{
		smoke.SetActive(false);
		GameObject.Find("ranchsound").GetComponent<AudioSource>().Stop();
		// Stopping first clears both the looping scale and the looping rotation on the ranch, so
		// the tweens that follow start from a still object.
		iTween.Stop(GameObject.Find("ranch"));
		iTween.RotateTo(GameObject.Find("ranch"),iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none)); 
		// Starts at 0.4 s, after the 0.1 + 0.2 s straighten has ended. salteffect4 then reopens
		// the machine button.
		iTween.MoveTo(GameObject.Find("ranch"),iTween.Hash("x",8.21f,"delay",0.4f,"time",0.6f,"islocal",true,"easetype",iTween.EaseType.easeInBack,"looptype",iTween.LoopType.none,"oncomplete", "salteffect4",
		              "oncompletetarget", gameObject ));  
		              
	}
	void salteffect4()
	{
		task();
		GameObject.Find("machinearrow").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find("machinebtn").GetComponent<tk2dButton>().enabled=true;
	}
	void salteffect5()
	{
		GameObject.Find("pepperparticals").GetComponent<ParticleSystem>().Stop();
		iTween.MoveTo(GameObject.Find("pepperspoon"),iTween.Hash("x",8.21f,"delay",0.4f,"time",0.6f,"islocal",true,"easetype",iTween.EaseType.easeInBack,"looptype",iTween.LoopType.none,"oncomplete", "salteffect6",
		                                                       "oncompletetarget", gameObject ));  
	}
	void salteffect6()
	{
		task();
		GameObject.Find("machinearrow").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find("machinebtn").GetComponent<tk2dButton>().enabled=true;
	}
	/// <summary>
	/// Shared success feedback, played at the end of each step.
	/// </summary>
	void task()
	{
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("yee").GetComponent<AudioSource>().Play();
	}
	void next()
	{
		// Loads the scene whose build index follows the current one.
		Application.LoadLevel(Application.loadedLevel+1);
	}
	void Update () {
	}
}
