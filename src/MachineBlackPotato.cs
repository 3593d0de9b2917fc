using System;
using System.Collections;
using UnityEngine;

public class MachineBlackPotato : MonoBehaviour
{
	private void Start()
	{
	}

	private void OnMouseDown()
	{
		if (Potato5.gamestop)
		{
			if (this.gameObject.tag == "potato2")
			{
				global::UnityEngine.GameObject.Find("dropsound").GetComponent<AudioSource>().Play();
				Handheld.Vibrate();
				this.gameObject.GetComponent<global::UnityEngine.BoxCollider2D>().enabled = false;
				global::UnityEngine.Object.Destroy(this.gameObject.GetComponent<MachinePotato2>());
				iTween.Stop(this.gameObject);
				Hashtable hashtable = new Hashtable();
				hashtable.Add("z", -1500f);
				hashtable.Add("delay", 0.05f);
				hashtable.Add("time", 0.3f);
				hashtable.Add("islocal", true);
				hashtable.Add("easetype", iTween.EaseType.linear);
				hashtable.Add("looptype", iTween.LoopType.none);
				iTween.RotateTo(this.gameObject, hashtable);
				Hashtable hashtable2 = new Hashtable();
				hashtable2.Add("y", 0.7f);
				hashtable2.Add("delay", 0.05f);
				hashtable2.Add("time", 0.8f);
				hashtable2.Add("islocal", true);
				hashtable2.Add("easetype", iTween.EaseType.easeInBounce);
				hashtable2.Add("looptype", iTween.LoopType.none);
				hashtable2.Add("oncomplete", "machineEffect");
				hashtable2.Add("oncompletetarget", this.gameObject);
				iTween.MoveTo(this.gameObject, hashtable2);
				global::UnityEngine.GameObject.Find("Potato5").GetComponent<Potato5>().BlackPotatoes();
			}
			else
			{
				global::UnityEngine.GameObject.Find("funnysound3").GetComponent<AudioSource>().Play();
				Handheld.Vibrate();
				global::UnityEngine.GameObject.Find("Potato5").GetComponent<Potato5>().BlackPotatoes2();
			}
		}
	}

	private void machineEffect()
	{
		global::UnityEngine.Object.Destroy(this.gameObject);
	}

	private void Update()
	{
	}
}
