/*
 * Runs a five-step machine sequence. Start slides "Packets" along x with the mixer sound and gear1
 * showing. iTween's oncomplete calls effect, which swaps the gears, stops the sound and enables
 * the button and arrow. machinebtn drops "tagger" and schedules machinebtnEffect, which restarts
 * the machine and moves Packets to its next stop. The landing of that move calls effect again,
 * until the fifth pass ends the sequence.
 */
using UnityEngine;
using UnityEngine.Advertisements;
public class Potato8 : MonoBehaviour {

	public GameObject gear1;
	public GameObject gear2;
	public GameObject[] tins;
	/// <summary>
	/// counter counts machinebtnEffect passes and picks the next Packets stop. counter2 counts
	/// tagger landings and picks which tin changes sprite.
	/// </summary>
	int counter;
	int counter2;

	// Use this for initialization
	void Start () {
		counter = 0;
		counter2 = 0;
		iTween.MoveTo(GameObject.Find("Packets"),iTween.Hash("x",9.87f, "y",0.776f, "delay",0.2f, "time",3.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "effect", "oncompletetarget", this.gameObject));
		GameObject.Find("mixersound").GetComponent<AudioSource>().Play();
		gear1.SetActive(true);
		gear2.SetActive(false);
	}

	/// <summary>
	/// iTween calls this on this gameObject when a Packets move ends, so the button only becomes
	/// usable while Packets is stopped.
	/// </summary>
	void effect()
	{
		gear2.SetActive(true);
		gear1.SetActive(false);
		GameObject.Find("mixersound").GetComponent<AudioSource>().Stop();
		GameObject.Find("machinebtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("machinearrow").GetComponent<MeshRenderer>().enabled = true;
	}

	void machinebtn()
	{
		GameObject.Find("mixersound2").GetComponent<AudioSource>().Play();
		// Disabling the button here keeps a second press from starting another cycle while this
		// one runs.
		GameObject.Find("machinebtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("machinearrow").GetComponent<MeshRenderer>().enabled = false;
		iTween.MoveTo(GameObject.Find("tagger"),iTween.Hash( "islocal", true, "y",-0.04f, "delay",0.2f, "time",0.1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "effect2", "oncompletetarget", this.gameObject));
		// Tagger goes down after 0.3 s and is back up after about 0.6 s, so the restart at 1.7 s
		// comes after the tagger has returned.
		Invoke("machinebtnEffect" , 1.7f);
	}

	void effect2()
	{
		counter2++;
		// A counter2 value n from 1 to 5 changes tins[n-1], so tins needs at least five entries;
		// higher counts change no tin.
		if(counter2 == 1)
		{
						tins[0].GetComponent<tk2dSprite>().SetSprite(tins[0].GetComponent<tk2dSprite>().GetSpriteIdByName("Vector Smart Object copy 114"));
		}
		if(counter2 == 2)
		{
						tins[1].GetComponent<tk2dSprite>().SetSprite(tins[1].GetComponent<tk2dSprite>().GetSpriteIdByName("Vector Smart Object copy 114"));
		}
		if(counter2 == 3)
		{
			tins[2].GetComponent<tk2dSprite>().SetSprite(tins[2].GetComponent<tk2dSprite>().GetSpriteIdByName("Vector Smart Object copy 114"));
		}
		if(counter2 == 4)
		{
			tins[3].GetComponent<tk2dSprite>().SetSprite(tins[3].GetComponent<tk2dSprite>().GetSpriteIdByName("Vector Smart Object copy 114"));
		}
		if(counter2 == 5)
		{
			tins[4].GetComponent<tk2dSprite>().SetSprite(tins[4].GetComponent<tk2dSprite>().GetSpriteIdByName("Vector Smart Object copy 114"));
		}
		// This move has no oncomplete; the cycle goes on only through the Invoke in machinebtn.
		iTween.MoveTo(GameObject.Find("tagger"),iTween.Hash( "islocal", true, "y",1.07f, "delay",0.2f, "time",0.1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));

	}
	
	void machinebtnEffect()
	{
		
		gear2.SetActive(false);
		gear1.SetActive(true);
		GameObject.Find("mixersound").GetComponent<AudioSource>().Play();
		counter++;
		// Each pass moves Packets further left, for example pass 1 stops at x 8.21 after 2.5 s.
		if(counter == 1)
		{
			iTween.MoveTo(GameObject.Find("Packets"),iTween.Hash("x",8.21f, "y",0.776f, "delay",0.2f, "time",2.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "effect", "oncompletetarget", this.gameObject));
		}
		if(counter == 2)
		{
			iTween.MoveTo(GameObject.Find("Packets"),iTween.Hash("x",6.42f, "y",0.776f, "delay",0.2f, "time",2.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "effect", "oncompletetarget", this.gameObject));
		}
		if(counter == 3)
		{
			iTween.MoveTo(GameObject.Find("Packets"),iTween.Hash("x",4.67f, "y",0.776f, "delay",0.2f, "time",2.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "effect", "oncompletetarget", this.gameObject));
		}
		if(counter == 4)
		{
			iTween.MoveTo(GameObject.Find("Packets"),iTween.Hash("x",2.84f, "y",0.776f, "delay",0.2f, "time",2.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "effect", "oncompletetarget", this.gameObject));
		}
		if(counter == 5)
		{
			// This final move has no oncomplete, so effect never runs again and the button stays
			// disabled.
			iTween.MoveTo(GameObject.Find("Packets"),iTween.Hash("x",-2.77f, "y",0.776f, "delay",0.2f, "time",2.2f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
			task();
			GameObject.Find("next").transform.localPosition = new Vector2(3.52f, -2.63f);
		}
	}

	void task()
	{
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("yee").GetComponent<AudioSource>().Play();
	}

	void next()
	{
		// Loads the scene whose build index is one above the current one.
		Application.LoadLevel(Application.loadedLevel + 1);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
