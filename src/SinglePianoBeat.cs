/*
 * Reacts to what its object touches. A "dotcold" object destroys it, and a "piano" object gets
 * PianoTap.PianoBeat called on it. The object named "bottlecold2" makes this collider solid, plays
 * funsound and turns this object to z -95 over 2 seconds.
 */
using System;
using System.Collections;
using UnityEngine;

public class SinglePianoBeat : MonoBehaviour
{
	private void Start()
	{
	}

	private void OnTriggerEnter2D(global::UnityEngine.Collider2D other)
	{
		if (other.gameObject.tag.Equals("dotcold"))
		{
			// Destroy takes effect at the end of the frame, so the checks below still run in this
			// call.
			global::UnityEngine.Object.Destroy(this.gameObject);
		}
		if (other.gameObject.tag.Equals("piano"))
		{
			other.gameObject.GetComponent<PianoTap>().PianoBeat();
		}
		if (other.gameObject.transform.name == "bottlecold2")
		{
			// With isTrigger off, later contacts arrive as collisions, which is why
			// OnCollisionEnter2D repeats the dotcold check.
			this.gameObject.GetComponent<global::UnityEngine.BoxCollider2D>().isTrigger = false;
			global::UnityEngine.GameObject.Find("funsound").GetComponent<AudioSource>().Play();
			Hashtable hashtable = new Hashtable();
			hashtable.Add("z", -95f);
			hashtable.Add("delay", 0f);
			hashtable.Add("time", 2f);
			hashtable.Add("easetype", iTween.EaseType.easeOutSine);
			hashtable.Add("looptype", iTween.LoopType.none);
			iTween.RotateTo(this.gameObject, hashtable);
		}
	}

	private void OnCollisionEnter2D(global::UnityEngine.Collision2D other)
	{
		if (other.gameObject.tag.Equals("dotcold"))
		{
			global::UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	private void Update()
	{
	}
}
