using UnityEngine;

public class DotCollision : MonoBehaviour {
	// Use this for initialization
	void Start () {

	}
	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.tag.Equals ("dotcold")){
			Destroy (gameObject);

		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
