/*
 * Plays a piano key, triggered either by a mouse tap or by the public PianoBeat methods. Each path
 * moves a shared spark particle system to the key, plays it and lights the parent's mesh. Each
 * path then schedules a delayed method by name with Invoke, so renaming those methods silently
 * breaks the delay.
 */
using UnityEngine;

public class PianoTap : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
    void OnMouseDown()
    {
        // Disabling the collider stops further taps on this key for 0.3 s, until Effect re-enables
        // it.
        gameObject.GetComponent<BoxCollider2D>().enabled = false;
        GameObject.Find("sur").transform.position = gameObject.transform.position;
        GameObject.Find("sur").GetComponent<ParticleSystem>().Play();
        gameObject.transform.parent.gameObject.GetComponent<MeshRenderer>().enabled = true;
        gameObject.GetComponent<AudioSource>().Play();
        Invoke("Effect", 0.3f);
    }
    void Effect()
    {
        gameObject.GetComponent<BoxCollider2D>().enabled = true;
    }
    void Effect2()
    {
        gameObject.GetComponent<BoxCollider2D>().enabled = true;
    }
    void Effect3()
    {
        gameObject.transform.parent.gameObject.GetComponent<MeshRenderer>().enabled = false;

    }
    public void PianoBeat()
    {
        gameObject.GetComponent<BoxCollider2D>().enabled = false;
        GameObject.Find("sur").transform.position = gameObject.transform.position;
        GameObject.Find("sur").GetComponent<ParticleSystem>().Play();
        gameObject.transform.parent.gameObject.GetComponent<MeshRenderer>().enabled = true;
        gameObject.GetComponent<AudioSource>().Play();
        Invoke("Effect2", 0.3f);
    }
    public void PianoBeatCanvas()
    {
        // Unlike the other two paths, this one leaves the collider and audio untouched and hides
        // the parent mesh again after 0.3 s.
        GameObject.Find("sur").transform.position = gameObject.transform.position;
        GameObject.Find("sur").GetComponent<ParticleSystem>().Play();
        gameObject.transform.parent.gameObject.GetComponent<MeshRenderer>().enabled = true;
        Invoke("Effect3", 0.3f);
    }
	// Update is called once per frame
	void Update () {
	
	}
}
