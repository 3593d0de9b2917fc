/*
 * Reacts to bottles entering this object's 2D trigger, with each tag handled on its own path. For
 * "b1" and "b2" bottles it removes the bottle's box collider and pauses tweening on the "B1" or
 * "B2" scene object. It then snaps the bottle into one of five local slots picked by a counter
 * that both tags share. The fill or cap button and arrow are shown while one to four bottles wait
 * and are hidden when the fifth arrives and the counter returns to zero. A "b3" bottle is hidden,
 * and the scene's "labelbottle" is shown in its place.
 */
using UnityEngine;

public class BottleCollide : MonoBehaviour {
	/// <summary>
	/// Set to the first child of the latest bottle to enter. Each trigger overwrites it, and
	/// nothing in this class reads it.
	/// </summary>
	public GameObject bottleLayer;
	public GameObject labelBottle;
	/// <summary>
	/// Counts bottles since the last reset and is shared by the b1 and b2 paths. After two b1
	/// bottles, a b2 bottle gets b2's third slot.
	/// </summary>
	int counter;

	void Start () {
		counter = 0;

	}

	
	void OnTriggerEnter2D (Collider2D other) {
		if (other.gameObject.tag.Equals ("b1")) {
			// GetChild(0) needs the bottle to have at least one child, or it throws.
			bottleLayer = other.gameObject.transform.GetChild (0).gameObject;
			// With the collider gone, the same bottle cannot enter the trigger again and be
			// counted twice.
			Destroy (other.gameObject.GetComponent<BoxCollider2D> ());
			iTween.Pause (GameObject.Find ("B1"));
			counter = counter + 1;
			if(counter==1)
			{
				// A 0.01 second tween in local space works as a snap. The b1 slots run leftward
				// from x 0.28, about 1.5 to 1.7 units apart.
				iTween.MoveTo(other.gameObject,iTween.Hash("x",0.28f,"delay",0.0f,"time",0.01f,"islocal",true,"easetype", iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.none));
			}
			if(counter==2)
			{
				iTween.MoveTo(other.gameObject,iTween.Hash("x",-1.344f,"delay",0.0f,"time",0.01f,"islocal",true,"easetype", iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.none));
			}
			if(counter==3)
			{
				iTween.MoveTo(other.gameObject,iTween.Hash("x",-3.068f,"delay",0.0f,"time",0.01f,"islocal",true,"easetype", iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.none));
			}
			if(counter==4)
			{
				iTween.MoveTo(other.gameObject,iTween.Hash("x",-4.65f,"delay",0.0f,"time",0.01f,"islocal",true,"easetype", iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.none));
			}

			
			// This runs for counts one to five. On the fifth, the block below disables both again
			// in the same call, so they stay shown only for counts one to four.
			GameObject.Find("fillbtn").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("fillarrow").GetComponent<MeshRenderer>().enabled=true;
			
			if(counter==5)
			{
				iTween.MoveTo(other.gameObject,iTween.Hash("x",-6.16f,"delay",0.0f,"time",0.01f,"islocal",true,"easetype", iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.none));
				// Resetting here sends the sixth bottle back to slot one.
				counter=0;      
				GameObject.Find("fillbtn").GetComponent<tk2dButton>().enabled=false;
				GameObject.Find("fillarrow").GetComponent<MeshRenderer>().enabled=false;
			}





		}
		if (other.gameObject.tag.Equals ("b2")) {
			bottleLayer = other.gameObject.transform.GetChild (0).gameObject;

			Destroy(other.gameObject.GetComponent<BoxCollider2D>());
			iTween.Pause(GameObject.Find("B2"));            
			counter = counter + 1;
			if(counter==1)
			{
				// The b2 slots climb in both x and y. The third, for example, sits at (2.876,
				// -0.66).
				iTween.MoveTo(other.gameObject,iTween.Hash("x",-0.067f,"y",-1.22f,"delay",0.0f,"time",0.01f,"islocal",true,"easetype", iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.none));
			}
			if(counter==2)
			{
				iTween.MoveTo(other.gameObject,iTween.Hash("x",1.369f,"y",-0.96f,"delay",0.0f,"time",0.01f,"islocal",true,"easetype", iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.none));
			}
			if(counter==3)
			{
				iTween.MoveTo(other.gameObject,iTween.Hash("x",2.876f,"y",-0.66f,"delay",0.0f,"time",0.01f,"islocal",true,"easetype", iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.none));
			}
			if(counter==4)
			{
				iTween.MoveTo(other.gameObject,iTween.Hash("x",4.433f,"y",-0.35f,"delay",0.0f,"time",0.01f,"islocal",true,"easetype", iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.none));
			}

			
			GameObject.Find("capbtn").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("caparrow").GetComponent<MeshRenderer>().enabled=true;
			
			if(counter==5)
			{
				// The fifth b2 slot returns to y -1.22, the same height as the first.
				iTween.MoveTo(other.gameObject,iTween.Hash("x",5f,"y",-1.22f,"delay",0.0f,"time",0.01f,"islocal",true,"easetype", iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.none));
				counter=0; 
				GameObject.Find("capbtn").GetComponent<tk2dButton>().enabled=false;
				GameObject.Find("caparrow").GetComponent<MeshRenderer>().enabled=false;
			}
		}
		if (other.gameObject.tag.Equals ("b3")) {
			labelBottle = other.gameObject;
			bottleLayer = other.gameObject.transform.GetChild (0).gameObject;
			Destroy (other.gameObject.GetComponent<BoxCollider2D> ());
			// Hides the arriving bottle's own mesh while "labelbottle" takes its place on screen.
			other.gameObject.GetComponent<MeshRenderer>().enabled=false;
			iTween.Pause (GameObject.Find ("B3"));


			GameObject.Find("labelbottle").GetComponent<MeshRenderer>().enabled=true;
			// This reads the same counter the b1 and b2 paths use. The b3 path never changes it.
			if(counter==6)
			{

				GameObject.Find("labelbtn").GetComponent<tk2dButton>().enabled=false;
				GameObject.Find("labelarrow").GetComponent<MeshRenderer>().enabled=false;
			}else{
				GameObject.Find("labelbtn").GetComponent<tk2dButton>().enabled=true;
				GameObject.Find("labelarrow").GetComponent<MeshRenderer>().enabled=true;
			}


		}


	}

	void Update(){




	}
}
