/*
 * Handles clicks on belt items while Potato5.gamestop is true. An item tagged "potato2" is lifted
 * off with a spin, destroyed when its move ends, and reported through Potato5.BlackPotatoes. Any
 * other item plays funnysound3, vibrates and calls Potato5.BlackPotatoes2, and stays where it is.
 */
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
				// Disabling the collider blocks a second click. Removing MachinePotato2 and
				// calling iTween.Stop cancels the belt tween, so only the tweens below move the
				// item.
				this.gameObject.GetComponent<global::UnityEngine.BoxCollider2D>().enabled = false;
				global::UnityEngine.Object.Destroy(this.gameObject.GetComponent<MachinePotato2>());
				iTween.Stop(this.gameObject);
				Hashtable rotateArgs = new Hashtable();
				rotateArgs.Add("z", -1500f);
				rotateArgs.Add("delay", 0.05f);
				rotateArgs.Add("time", 0.3f);
				rotateArgs.Add("islocal", true);
				rotateArgs.Add("easetype", iTween.EaseType.linear);
				rotateArgs.Add("looptype", iTween.LoopType.none);
				iTween.RotateTo(this.gameObject, rotateArgs);
				Hashtable moveArgs = new Hashtable();
				// Only y is given, so x stays fixed while the item bounces to local y 0.7 over 0.8
				// seconds.
				moveArgs.Add("y", 0.7f);
				moveArgs.Add("delay", 0.05f);
				moveArgs.Add("time", 0.8f);
				moveArgs.Add("islocal", true);
				moveArgs.Add("easetype", iTween.EaseType.easeInBounce);
				moveArgs.Add("looptype", iTween.LoopType.none);
				moveArgs.Add("oncomplete", "machineEffect");
				moveArgs.Add("oncompletetarget", this.gameObject);
				iTween.MoveTo(this.gameObject, moveArgs);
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
