/*
 * Acts on items moving through the machine. When this object hits the object named "p1collider",
 * it becomes a randomly chosen potato or garbage item at its own spot, spawns a fresh potato1
 * while Potato5.gamestop is true, and destroys itself. Items entering its trigger are sorted by
 * tag. A "potato2" item is removed and reported through Potato5.BlackPotatoes2. Red and orange
 * packets get a new sprite and a ChipsPacket2 component, which lets the player click them.
 */
using System;
using UnityEngine;

public class MachinePotato1 : MonoBehaviour
{
	/// <summary>
	/// Holds the latest roll from 1 to 12; Start resets it to 0 and each hit on p1collider
	/// overwrites it.
	/// </summary>
	private int potatono;

	private int packetno;

	private void Start()
	{
		this.potatono = 0;
	}

	private void OnCollisionEnter2D(global::UnityEngine.Collision2D other)
	{
		// Matches by object name, not by tag, so renaming that scene object stops the replacement.
		if (other.transform.name == "p1collider")
		{
			// Random.Range with ints excludes 13, so each value from 1 to 12 is equally likely.
			// Rolls 2 and 7 give potato2, 4 and 12 give potato4, 3 and 9 give garbage2, and 10 and
			// 11 give garbage6. Rolls 1, 5, 6 and 8 give garbage1, garbage3, garbage4 and
			// garbage5. So potato2 and potato4 each come up 2 times in 12, and some garbage item 8
			// times in 12.
			this.potatono = global::UnityEngine.Random.Range(1, 13);
			if (this.potatono == 1)
			{
				global::UnityEngine.GameObject item = global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("garbage1", typeof(global::UnityEngine.GameObject))) as global::UnityEngine.GameObject;
				// Instantiate creates the new item without a parent, and this copies this object's
				// local position onto it.
				item.transform.localPosition = this.gameObject.transform.localPosition;
				// Every branch checks the same static flag. Once Potato5.gamestop is false, hits
				// still swap the item, but no new potato1 is spawned.
				if (Potato5.gamestop)
				{
					// potato1 is created without a position, so it appears where its prefab was
					// saved.
					global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("potato1", typeof(global::UnityEngine.GameObject)));
				}
			}
			if (this.potatono == 2)
			{
				global::UnityEngine.GameObject item = global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("potato2", typeof(global::UnityEngine.GameObject))) as global::UnityEngine.GameObject;
				item.transform.localPosition = this.gameObject.transform.localPosition;
				if (Potato5.gamestop)
				{
					global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("potato1", typeof(global::UnityEngine.GameObject)));
				}
			}
			if (this.potatono == 3)
			{
				global::UnityEngine.GameObject item = global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("garbage2", typeof(global::UnityEngine.GameObject))) as global::UnityEngine.GameObject;
				item.transform.localPosition = this.gameObject.transform.localPosition;
				if (Potato5.gamestop)
				{
					global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("potato1", typeof(global::UnityEngine.GameObject)));
				}
			}
			if (this.potatono == 4)
			{
				global::UnityEngine.GameObject item = global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("potato4", typeof(global::UnityEngine.GameObject))) as global::UnityEngine.GameObject;
				item.transform.localPosition = this.gameObject.transform.localPosition;
				if (Potato5.gamestop)
				{
					global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("potato1", typeof(global::UnityEngine.GameObject)));
				}
			}
			if (this.potatono == 5)
			{
				global::UnityEngine.GameObject item = global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("garbage3", typeof(global::UnityEngine.GameObject))) as global::UnityEngine.GameObject;
				item.transform.localPosition = this.gameObject.transform.localPosition;
				if (Potato5.gamestop)
				{
					global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("potato1", typeof(global::UnityEngine.GameObject)));
				}
			}
			if (this.potatono == 6)
			{
				global::UnityEngine.GameObject item = global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("garbage4", typeof(global::UnityEngine.GameObject))) as global::UnityEngine.GameObject;
				item.transform.localPosition = this.gameObject.transform.localPosition;
				if (Potato5.gamestop)
				{
					global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("potato1", typeof(global::UnityEngine.GameObject)));
				}
			}
			if (this.potatono == 7)
			{
				global::UnityEngine.GameObject item = global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("potato2", typeof(global::UnityEngine.GameObject))) as global::UnityEngine.GameObject;
				item.transform.localPosition = this.gameObject.transform.localPosition;
				if (Potato5.gamestop)
				{
					global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("potato1", typeof(global::UnityEngine.GameObject)));
				}
			}
			if (this.potatono == 8)
			{
				global::UnityEngine.GameObject item = global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("garbage5", typeof(global::UnityEngine.GameObject))) as global::UnityEngine.GameObject;
				item.transform.localPosition = this.gameObject.transform.localPosition;
				if (Potato5.gamestop)
				{
					global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("potato1", typeof(global::UnityEngine.GameObject)));
				}
			}
			if (this.potatono == 9)
			{
				global::UnityEngine.GameObject item = global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("garbage2", typeof(global::UnityEngine.GameObject))) as global::UnityEngine.GameObject;
				item.transform.localPosition = this.gameObject.transform.localPosition;
				if (Potato5.gamestop)
				{
					global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("potato1", typeof(global::UnityEngine.GameObject)));
				}
			}
			if (this.potatono == 10)
			{
				global::UnityEngine.GameObject item = global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("garbage6", typeof(global::UnityEngine.GameObject))) as global::UnityEngine.GameObject;
				item.transform.localPosition = this.gameObject.transform.localPosition;
				if (Potato5.gamestop)
				{
					global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("potato1", typeof(global::UnityEngine.GameObject)));
				}
			}
			if (this.potatono == 11)
			{
				global::UnityEngine.GameObject item = global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("garbage6", typeof(global::UnityEngine.GameObject))) as global::UnityEngine.GameObject;
				item.transform.localPosition = this.gameObject.transform.localPosition;
				if (Potato5.gamestop)
				{
					global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("potato1", typeof(global::UnityEngine.GameObject)));
				}
			}
			if (this.potatono == 12)
			{
				global::UnityEngine.GameObject item = global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("potato4", typeof(global::UnityEngine.GameObject))) as global::UnityEngine.GameObject;
				item.transform.localPosition = this.gameObject.transform.localPosition;
				if (Potato5.gamestop)
				{
					global::UnityEngine.Object.Instantiate(global::UnityEngine.Resources.Load("potato1", typeof(global::UnityEngine.GameObject)));
				}
			}
			// Each roll from 1 to 12 has a branch, so a replacement always exists before this
			// object goes. Destroy takes effect at the end of the frame.
			global::UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	private void OnTriggerEnter2D(global::UnityEngine.Collider2D other)
	{
		// The tag is read through the entering object's BoxCollider2D, so that object must carry
		// one. Otherwise GetComponent gives null and reading tag throws.
		if (other.GetComponent<global::UnityEngine.BoxCollider2D>().tag == "potato2")
		{
			// Destroys the entering potato2 item, not this object, then makes the same Potato5
			// call that MachineBlackPotato makes on a click on a non-potato2 item.
			global::UnityEngine.Object.Destroy(other.gameObject);
			global::UnityEngine.GameObject.Find("Potato5").GetComponent<Potato5>().BlackPotatoes2();
		}
		if (other.GetComponent<global::UnityEngine.BoxCollider2D>().tag == "redpacket")
		{
			// Looks up the sprite id named "sealed" in the packet's own sprite collection and
			// shows it. Adding ChipsPacket2 is what makes OnMouseDown react on that packet.
			other.gameObject.GetComponent<tk2dSprite>().SetSprite(other.gameObject.GetComponent<tk2dSprite>().GetSpriteIdByName("sealed"));
			other.gameObject.AddComponent<ChipsPacket2>();
		}
		if (other.GetComponent<global::UnityEngine.BoxCollider2D>().tag == "orangepacket")
		{
			// Works like the red branch but uses the "sealed copy 2" sprite; the three tag checks
			// are independent ifs, so each reads the tag again.
			other.gameObject.GetComponent<tk2dSprite>().SetSprite(other.gameObject.GetComponent<tk2dSprite>().GetSpriteIdByName("sealed copy 2"));
			other.gameObject.AddComponent<ChipsPacket2>();
		}
	}

	private void Update()
	{
	}
}
