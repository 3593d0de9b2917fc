/*
 * Moves its object once along the iTween path "path1" over 4 seconds, after a 0.5-second delay,
 * then destroys the object when the path ends.
 */
using System;
using System.Collections;
using UnityEngine;

public class ChipsPacket : MonoBehaviour
{
	private void Start()
	{
		Hashtable hashtable = new Hashtable();
		hashtable.Add("path", iTweenPath.GetPath("path1"));
		hashtable.Add("time", 4f);
		hashtable.Add("delay", 0.5f);
		hashtable.Add("easetype", iTween.EaseType.linear);
		hashtable.Add("looptype", iTween.LoopType.none);
		// iTween sends this name as a message to the oncompletetarget object, so PacketEffect must
		// keep its exact spelling.
		hashtable.Add("oncomplete", "PacketEffect");
		hashtable.Add("oncompletetarget", this.gameObject);
		iTween.MoveTo(this.gameObject, hashtable);
	}

	private void PacketEffect()
	{
		global::UnityEngine.Object.Destroy(this.gameObject);
	}

	private void Update()
	{
	}
}
