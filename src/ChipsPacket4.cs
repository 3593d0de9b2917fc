/*
 * Removes each red packet that enters its trigger and reports it to Potato9 through lifemethod;
 * objects with other tags pass untouched.
 */
using System;
using UnityEngine;

public class ChipsPacket4 : MonoBehaviour
{
	private void Start()
	{
	}

	private void OnTriggerEnter2D(global::UnityEngine.Collider2D other)
	{
		if (other.GetComponent<global::UnityEngine.BoxCollider2D>().tag == "redpacket")
		{
			global::UnityEngine.Object.Destroy(other.gameObject);
			global::UnityEngine.GameObject.Find("Potato9").GetComponent<Potato9>().lifemethod();
		}
	}

	private void Update()
	{
	}
}
