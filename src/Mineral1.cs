/*
 * Drives a scripted, timed sequence of four steps: motor, first wheel, third wheel, second wheel,
 * then a move to the next scene. Each step's method disables its own button and arrow and starts a
 * coroutine, and that coroutine re-enables the next step's button and arrow after its effects
 * play. The three flags are shared with Update, which streams cloned dots along named iTween paths
 * while each flag is on. All scene objects are looked up by name with GameObject.Find on every
 * use, so each named object must exist and be active when its line runs.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The methods below are not called from inside this class except task, so the step order rests
/// entirely on which button each coroutine switches back on.
/// </summary>
public class Mineral1 : MonoBehaviour {
	public GameObject dot1;
	public GameObject dot2;
	public GameObject dot3;
	private GameObject clonedot1;
	private GameObject clonedot2;
	private GameObject clonedot3;
	/// <summary>
	/// Update measures elapsed time from starttime, and resets starttime after each spawn round; it
	/// starts at 0, so the first round comes once Time.time passes maxtime.
	/// </summary>
	private float starttime;
	public float maxtime=0.2f;
	private float elapsedtime;
	/// <summary>
	/// flag1, flag2 and flag3 switch the dot streams on path1, path2 and path3; the coroutines set
	/// and clear them at timed points.
	/// </summary>
	bool flag1,flag2,flag3;
	void Start () {
		flag1=false;
		flag2=false;
		flag3=false;
	}
	/// <summary>
	/// Ends by starting startMotor by its string name, so the coroutine is found by reflection and
	/// the name must match the method exactly.
	/// </summary>
	void motorbtn(){
		flag1=true;
		GameObject.Find("motorarrow").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("motor").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("motor").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("motor2").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find("motorsound").GetComponent<AudioSource>().Play();
		StartCoroutine("startMotor");
	}
	/// <summary>
	/// Water starts 5.5 s after the motor, task fires at 10.5 s, and the first wheel unlocks at 12
	/// s.
	/// </summary>
	IEnumerator startMotor(){
		yield return new WaitForSeconds(5.5f);
		GameObject.Find("watersound").GetComponent<AudioSource>().Play();
		GameObject.Find("water").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find("water").GetComponent<tk2dSpriteAnimator>().Play();
		yield return new WaitForSeconds(5f);
		task();
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("wheel1").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("wheelarrow").GetComponent<MeshRenderer>().enabled=true;
	}
	void wheel1btn(){
		GameObject.Find("wheel1").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("wheelarrow").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("wheelglow").GetComponent<MeshRenderer>().enabled=true;
		// Spins the wheel toward z = -1440 degrees over 1.75 s at constant speed while the glow's
		// AutoMoveAndRotate is switched on.
		iTween.RotateTo(GameObject.Find("wheel1"), iTween.Hash("z", -1440, "delay", 0f, "time", 1.75f, "easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.none));
		GameObject.Find("wheelglow").GetComponent<AutoMoveAndRotate>().enabled=true;
		StartCoroutine("wheel1Effect");
	}
	/// <summary>
	/// Timeline from the press: path2 dots start at 0.25 s, the camera starts a 5 s glide to y =
	/// -10.6 at 3.25 s, task at 5.25 s, the third wheel unlocks at 6.25 s, and path2 dots stop at
	/// 8.25 s.
	/// </summary>
	IEnumerator wheel1Effect(){
		yield return new WaitForSeconds(0.25f);
		flag2=true;
		yield return new WaitForSeconds(3f);
		flag2=true;
		iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("y", -10.6f, "delay", 0f, "time", 5f, "easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.none));
		yield return new WaitForSeconds(2f);
		task();
		yield return new WaitForSeconds(1f);
		GameObject.Find("wheel3").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("wheelarrow3").GetComponent<MeshRenderer>().enabled=true;
		yield return new WaitForSeconds(2f);
		flag2=false;
	}
	
	void wheel3btn(){
		GameObject.Find("wheel3").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("wheelarrow3").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("wheelglow3").GetComponent<MeshRenderer>().enabled=true;
		iTween.RotateTo(GameObject.Find("wheel3"), iTween.Hash("z", -1440, "delay", 0f, "time", 1.75f, "easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.none));
		GameObject.Find("wheelglow3").GetComponent<AutoMoveAndRotate>().enabled=true;
		StartCoroutine("wheel3Effect");
	}
	/// <summary>
	/// Path3 dots start at 0.3 s; at 4.55 s the water stops and flag1 and flag2 are both cleared,
	/// ending the motor and first-wheel dot streams.
	/// </summary>
	IEnumerator wheel3Effect(){
		yield return new WaitForSeconds(0.3f);
		flag3=true;
		yield return new WaitForSeconds(2.3f);
		GameObject.Find("pipelight").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find("funsound2").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.65f);
		GameObject.Find("pipelight").AddComponent<lightEffect>();
		yield return new WaitForSeconds(0.3f);
		// The 0.75 s iTween delay means the camera starts moving at about 4.3 s after the press,
		// not at the yield before it.
		iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("y", -16.3f, "delay", 0.75f, "time", 5f, "easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.none));
		yield return new WaitForSeconds(1f);
		GameObject.Find("watersound").GetComponent<AudioSource>().Stop();
		GameObject.Find("water").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("water").GetComponent<tk2dSpriteAnimator>().Stop();
		flag2=false;
		flag1=false;
		yield return new WaitForSeconds(1f);
		GameObject.Find("showersound").GetComponent<AudioSource>().Play();
		GameObject.Find("waterp").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(3f);
		flag3=false;
		// Grows the water layer's y scale to 1 over 3 s, starting after the shower particles have
		// run for 3 s.
		iTween.ScaleTo(GameObject.Find("waterlayer"), iTween.Hash("y", 1f,"delay", 0f ,"time", 3f, "easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.none));
		yield return new WaitForSeconds(1.8f);
		flag3=false;
		yield return new WaitForSeconds(1.2f);
		GameObject.Find("showersound").GetComponent<AudioSource>().Stop();
		GameObject.Find("waterp").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("motorsound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("wheel2").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("wheelarrow2").GetComponent<MeshRenderer>().enabled=true;
		// Destroy is deferred to the end of the frame; the renderer is then forced on so the pipe
		// light stays shown, whatever state lightEffect last left it in.
		Destroy(GameObject.Find("pipelight").GetComponent<lightEffect>());
		GameObject.Find("pipelight").GetComponent<MeshRenderer>().enabled=true;
	}
	void wheel2btn(){
		GameObject.Find("wheel2").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("wheelarrow2").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("wheelglow2").GetComponent<MeshRenderer>().enabled=true;
		// This wheel turns in 0.5 s, and wheel2Effect hides its glow at 0.52 s, just after the
		// spin ends.
		iTween.RotateTo(GameObject.Find("wheel2"), iTween.Hash("z", -1440f, "delay", 0f, "time", 0.5f, "easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.none));
		GameObject.Find("wheelglow2").GetComponent<AutoMoveAndRotate>().enabled=true;
		StartCoroutine("wheel2Effect");
		// Runs alongside wheel2Effect: the camera waits 0.2 s, then glides to y = -15.2 over 2 s.
		iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("y", -15.2f, "delay", 0.2f, "time", 2f, "easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.none));
	}
	/// <summary>
	/// Fire at 0.52 s, bubbles from 6.02 s to 7.22 s, smoke at 8.22 s, bowl glow at 9.72 s, task at
	/// 11.72 s, and the next button slides in at 13.72 s.
	/// </summary>
	IEnumerator wheel2Effect(){
		yield return new WaitForSeconds(0.52f);
		GameObject.Find("wheelglow2").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("fire").GetComponent<SpriteRenderer>().enabled=true;
		yield return new WaitForSeconds(4f);
		GameObject.Find("bubblesound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("bubblep").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.8f);
		GameObject.Find("bubblep2").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.4f);
		GameObject.Find("bubblep3").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(1f);
		GameObject.Find("smoke").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("bowlglow").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find("funsound2").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(2f);
		task();
		yield return new WaitForSeconds(2f);
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 2.3f, "delay", 0f, "time", 1f, "easetype",iTween.EaseType.easeOutBack,"looptype", iTween.LoopType.none));
		yield return new WaitForSeconds(1f);
		// Enabled only after the 1 s easeOutBack slide, so it cannot be pressed while still
		// moving.
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=true;
	}
	void next(){
		// Loads the scene whose build index is one past the current one, so the build list order
		// decides where this leads.
		Application.LoadLevel(Application.loadedLevel+1);
	}
	void task(){
		GameObject.Find("taskp").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalsound").GetComponent<AudioSource>().Play();
	}
	/// <summary>
	/// With maxtime 0.2 and a 5 s path, each active flag keeps about 25 dots in flight at once. The
	/// check waits for the first frame past maxtime, so real intervals run slightly longer at low
	/// frame rates.
	/// </summary>
	void Update () {
		elapsedtime=Time.time-starttime;
		if(elapsedtime>maxtime)
		{
			if(flag1)
			{
				// Each clone field holds only the latest instance; earlier clones keep moving
				// under iTween without being referenced here.
				clonedot1=Instantiate(dot1);
				iTween.MoveTo(clonedot1, iTween.Hash("path", iTweenPath.GetPath("path1"), "time",5f, "easetype",iTween.EaseType.linear));
			}
			if(flag2)
			{
				clonedot2=Instantiate(dot2);
				iTween.MoveTo(clonedot2, iTween.Hash("path", iTweenPath.GetPath("path2"), "time",5f, "easetype",iTween.EaseType.linear));
			}
			if(flag3)
			{
				clonedot3=Instantiate(dot3);
				iTween.MoveTo(clonedot3, iTween.Hash("path", iTweenPath.GetPath("path3"), "time", 5f, "easetype",iTween.EaseType.linear));
			}
			starttime=Time.time;
		}

		
	}
}
