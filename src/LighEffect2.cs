using UnityEngine;
using System.Collections;

public class LighEffect2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine ("light");
	}

	IEnumerator light(){
		yield return new WaitForSeconds(0.2f);
		gameObject.GetComponent<MeshRenderer> ().enabled=false;
		yield return new WaitForSeconds(0.3f);
		gameObject.GetComponent<MeshRenderer> ().enabled=true;
		
		StartCoroutine ("light");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
