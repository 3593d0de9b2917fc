/*
 * Carries an item along the belt. It pins local y at -1.8 and keeps x, then slides the item to
 * local x -5.47 over 7 seconds after a 0.1-second delay. On arrival, machineEffect destroys the
 * item.
 */
using System;
using System.Collections;
using UnityEngine;

public class MachinePotato2 : MonoBehaviour
{
	private void Start()
	{
		this.gameObject.transform.localPosition = new Vector2(this.gameObject.transform.localPosition.x, -1.8f);
		Hashtable hashtable = new Hashtable();
		hashtable.Add("x", -5.47f);
		hashtable.Add("y", -1.8f);
		hashtable.Add("delay", 0.1f);
		hashtable.Add("time", 7f);
		hashtable.Add("islocal", true);
		hashtable.Add("easetype", iTween.EaseType.linear);
		hashtable.Add("looptype", iTween.LoopType.none);
		hashtable.Add("oncomplete", "machineEffect");
		hashtable.Add("oncompletetarget", this.gameObject);
		iTween.MoveTo(this.gameObject, hashtable);
	}

	private void machineEffect()
	{
		global::UnityEngine.Object.Destroy(this.gameObject);
	}

	private void Update()
	{
	}
}
