/*
 * Makes a packet clickable while Potato9.gamestop is true. A click cancels the packet's path
 * movement from ChipsPacket, then tips and drops the packet, slides it off to the right and
 * destroys it. The two stages chain through iTween oncomplete messages: OnMouseDown leads to
 * machineEffect, which leads to machineEffect2.
 */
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
			// OnMouseDown needs an active collider, so turning it off means each packet is handled
			// only once; the higher sorting order then draws it over its neighbours.
			this.gameObject.GetComponent<global::UnityEngine.BoxCollider2D>().enabled = false;
			base.gameObject.GetComponent<tk2dSprite>().SortingOrder = 10;
			// Removing ChipsPacket and stopping all tweens on the object keeps the path tween from
			// finishing and destroying the packet partway through this animation.
			global::UnityEngine.Object.Destroy(this.gameObject.GetComponent<ChipsPacket>());
			iTween.Stop(this.gameObject);
			Hashtable rotateArgs = new Hashtable();
			rotateArgs.Add("z", -1500f);
			rotateArgs.Add("delay", 0.1f);
			rotateArgs.Add("time", 0.3f);
			rotateArgs.Add("islocal", true);
			rotateArgs.Add("easetype", iTween.EaseType.easeInOutBounce);
			rotateArgs.Add("looptype", iTween.LoopType.none);
			iTween.RotateTo(this.gameObject, rotateArgs);
			Hashtable moveArgs = new Hashtable();
			moveArgs.Add("x", 2.466f);
			moveArgs.Add("y", -2.034f);
			moveArgs.Add("delay", 0.1f);
			moveArgs.Add("time", 0.5f);
			moveArgs.Add("islocal", true);
			moveArgs.Add("easetype", iTween.EaseType.easeInBack);
			moveArgs.Add("looptype", iTween.LoopType.none);
			moveArgs.Add("oncomplete", "machineEffect");
			moveArgs.Add("oncompletetarget", this.gameObject);
			iTween.MoveTo(this.gameObject, moveArgs);
			// Only red packets report to Potato9 through leftmethod; packets with other tags
			// animate the same way but make no call.
			if (this.gameObject.tag == "redpacket")
			{
				global::UnityEngine.GameObject.Find("Potato9").GetComponent<Potato9>().leftmethod();
			}
		}
	}

	private void machineEffect()
	{
		Hashtable rotateArgs = new Hashtable();
		// Settles the rotation back to 0 while the packet slides to local x 5.77 at the same
		// height.
		rotateArgs.Add("z", 0f);
		rotateArgs.Add("delay", 0f);
		rotateArgs.Add("time", 0.3f);
		rotateArgs.Add("islocal", true);
		rotateArgs.Add("easetype", iTween.EaseType.easeInOutBounce);
		rotateArgs.Add("looptype", iTween.LoopType.none);
		iTween.RotateTo(this.gameObject, rotateArgs);
		Hashtable moveArgs = new Hashtable();
		moveArgs.Add("x", 5.77f);
		moveArgs.Add("y", -2.034f);
		moveArgs.Add("delay", 0f);
		moveArgs.Add("time", 0.9f);
		moveArgs.Add("islocal", true);
		moveArgs.Add("easetype", iTween.EaseType.easeInBack);
		moveArgs.Add("looptype", iTween.LoopType.none);
		moveArgs.Add("oncomplete", "machineEffect2");
		moveArgs.Add("oncompletetarget", this.gameObject);
		iTween.MoveTo(this.gameObject, moveArgs);
	}

	private void machineEffect2()
	{
		global::UnityEngine.Object.Destroy(this.gameObject);
	}

	private void Update()
	{
	}
}
