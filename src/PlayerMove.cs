/*
 * Ends a level when the player enters the trigger named final. It stops the player and the walking
 * sound, removes the control object, plays a celebration at 0.4 s and loads the next scene at 2.8
 * s.
 */
using UnityEngine;

public class PlayerMove : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
    void logoOff()
    {
        GameObject.Find("find").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("control").transform.localPosition = new Vector2(0f,0f);
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.transform.name == "final")
        {
            // Disabling the trigger's collider keeps this ending from running twice.
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("control").transform.localPosition = new Vector2(0f,-3.54f);
            Destroy(GameObject.Find("control"));
            
            GameObject.Find("player").GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
            GameObject.Find("walk").GetComponent<AudioSource>().Stop();
            Invoke("task", 0.4f);
            Invoke("nextlevel", 2.8f);
        
        }
    }
    
    void nextlevel()
    {
        // Loads the scene whose build index follows the current one, for example index 3 after
        // index 2.
        Application.LoadLevel(Application.loadedLevel + 1);
    }
    void task()
    {

        GameObject.Find("taskp").GetComponent<ParticleSystem>().Play();
        GameObject.Find("tada").GetComponent<AudioSource>().Play();
    }
    void home()
    {
        Application.LoadLevel(0);
    }
	// Update is called once per frame
	void Update () {
	
	}
}
