/*
 * Spawns new packets from Resources when a packet enters its trigger. A red packet always yields
 * an orange one, and an orange packet yields a randomly chosen colour. Instantiate gets no
 * position here, so each copy appears where its prefab was saved.
 */
using System;
using UnityEngine;

public class ChipsPacket3 : MonoBehaviour
{
	private int packetno;

	private void Start()
	{
		this.packetno = 0;
	}

	private void OnTriggerEnter2D(global::UnityEngine.Collider2D other)
	{
		if (other.GetComponent<global::UnityEngine.BoxCollider2D>().tag == "redpacket")
		{
			global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("orangepacket", typeof(global::UnityEngine.GameObject)));
		}
		if (other.GetComponent<global::UnityEngine.BoxCollider2D>().tag == "orangepacket")
		{
			// Random.Range with ints excludes the upper bound, so packetno is 1 to 5. Rolls 1, 3
			// and 5 load redpacket and 2 and 4 load orangepacket, a 3-in-5 chance of red.
			this.packetno = global::UnityEngine.Random.Range(1, 6);
			if (this.packetno == 1)
			{
				global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("redpacket", typeof(global::UnityEngine.GameObject)));
			}
			if (this.packetno == 2)
			{
				global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("orangepacket", typeof(global::UnityEngine.GameObject)));
			}
			if (this.packetno == 3)
			{
				global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("redpacket", typeof(global::UnityEngine.GameObject)));
			}
			if (this.packetno == 4)
			{
				global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("orangepacket", typeof(global::UnityEngine.GameObject)));
			}
			if (this.packetno == 5)
			{
				global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("redpacket", typeof(global::UnityEngine.GameObject)));
			}
		}
	}

	private void Update()
	{
	}
}
