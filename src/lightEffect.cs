/*
 * Blinks its mesh repeatedly: visible for 0.2 seconds, hidden for 0.4, then the coroutine restarts
 * itself by name.
 */
using System.Collections;
using UnityEngine;

public class lightEffect : MonoBehaviour
{
	private void Start()
	{
		this.StartCoroutine("light");
	}

	private IEnumerator light()
	{
		yield return new WaitForSeconds(0.2f);
		this.gameObject.GetComponent<MeshRenderer>().enabled = false;
		yield return new WaitForSeconds(0.4f);
		this.gameObject.GetComponent<MeshRenderer>().enabled = true;
		this.StartCoroutine("light");
		yield break;
	}

	private void Update()
	{
	}
}
