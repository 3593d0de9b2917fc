/*
 * Pulses the object from its current scale to 0.07 larger on x and y with an elastic ease, half a
 * second each way, forever.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {
	// Use this for initialization
	void Start () {
		iTween.ScaleTo (gameObject, iTween.Hash ("x",gameObject.transform.localScale.x + 0.07f,
			"y",gameObject.transform.localScale.y + 0.07f,
		                                        "time",0.5f,
		                                        "easetype",iTween.EaseType.easeOutElastic,
		                                        "loopType",iTween.LoopType.pingPong));
	}
}
