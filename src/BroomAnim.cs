/*
 * Alternates this object's mesh with the mesh on the object named "p2" every 0.1 seconds, so the
 * two read as two frames of one repeating animation.
 */
using System.Collections;
using UnityEngine;

public class BroomAnim : MonoBehaviour
{
	private void Start()
	{
		this.StartCoroutine("broomanim");
	}

	private IEnumerator broomanim()
	{
		yield return new WaitForSeconds(0.1f);
		this.gameObject.GetComponent<MeshRenderer>().enabled = false;
		global::UnityEngine.GameObject.Find("p2").GetComponent<MeshRenderer>().enabled = true;
		yield return new WaitForSeconds(0.1f);
		this.gameObject.GetComponent<MeshRenderer>().enabled = true;
		global::UnityEngine.GameObject.Find("p2").GetComponent<MeshRenderer>().enabled = false;
		// The coroutine restarts itself by its string name, so renaming the method silently ends
		// the loop.
		this.StartCoroutine("broomanim");
		yield break;
	}

	private void Update()
	{
	}
}
