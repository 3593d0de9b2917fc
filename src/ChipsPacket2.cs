using System;
using System.Collections;
using UnityEngine;

public class ChipsPacket2 : MonoBehaviour
{
	private void Start()
	{
	}

	private void OnMouseDown()
	{
		if (Potato9.gamestop)
		{
			global::UnityEngine.GameObject.Find("dropsound").GetComponent<AudioSource>().Play();
			Handheld.Vibrate();
			this.gameObject.GetComponent<global::UnityEngine.BoxCollider2D>().enabled = false;
			base.gameObject.GetComponent<tk2dSprite>().SortingOrder = 10;
			global::UnityEngine.Object.Destroy(this.gameObject.GetComponent<ChipsPacket>());
			iTween.Stop(this.gameObject);
			Hashtable hashtable = new Hashtable();
			hashtable.Add("z", -1500f);
			hashtable.Add("delay", 0.1f);
			hashtable.Add("time", 0.3f);
			hashtable.Add("islocal", true);
			hashtable.Add("easetype", iTween.EaseType.easeInOutBounce);
			hashtable.Add("looptype", iTween.LoopType.none);
			iTween.RotateTo(this.gameObject, hashtable);
			Hashtable hashtable2 = new Hashtable();
			hashtable2.Add("x", 2.466f);
			hashtable2.Add("y", -2.034f);
			hashtable2.Add("delay", 0.1f);
			hashtable2.Add("time", 0.5f);
			hashtable2.Add("islocal", true);
			hashtable2.Add("easetype", iTween.EaseType.easeInBack);
			hashtable2.Add("looptype", iTween.LoopType.none);
			hashtable2.Add("oncomplete", "machineEffect");
			hashtable2.Add("oncompletetarget", this.gameObject);
			iTween.MoveTo(this.gameObject, hashtable2);
			if (this.gameObject.tag == "redpacket")
			{
				global::UnityEngine.GameObject.Find("Potato9").GetComponent<Potato9>().leftmethod();
			}
		}
	}

	private void machineEffect()
	{
		Hashtable hashtable = new Hashtable();
		hashtable.Add("z", 0f);
		hashtable.Add("delay", 0f);
		hashtable.Add("time", 0.3f);
		hashtable.Add("islocal", true);
		hashtable.Add("easetype", iTween.EaseType.easeInOutBounce);
		hashtable.Add("looptype", iTween.LoopType.none);
		iTween.RotateTo(this.gameObject, hashtable);
		Hashtable hashtable2 = new Hashtable();
		hashtable2.Add("x", 5.77f);
		hashtable2.Add("y", -2.034f);
		hashtable2.Add("delay", 0f);
		hashtable2.Add("time", 0.9f);
		hashtable2.Add("islocal", true);
		hashtable2.Add("easetype", iTween.EaseType.easeInBack);
		hashtable2.Add("looptype", iTween.LoopType.none);
		hashtable2.Add("oncomplete", "machineEffect2");
		hashtable2.Add("oncompletetarget", this.gameObject);
		iTween.MoveTo(this.gameObject, hashtable2);
	}

	private void machineEffect2()
	{
		global::UnityEngine.Object.Destroy(this.gameObject);
	}

	private void Update()
	{
	}
}
