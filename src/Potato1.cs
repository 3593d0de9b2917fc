/*
 * Runs one step with an object named picker: it slides in, becomes draggable and pulses, and when
 * pickereffect2 is called from outside, it slides away. After that, particles and a sound play and
 * the object named next is moved to a fixed spot. iTween oncomplete callbacks chain these steps by
 * method name, so renaming pickereffect or pickereffect3 breaks the chain.
 */
using UnityEngine;

public class Potato1 : MonoBehaviour
{
    public GameObject[] potatos;
    public GameObject pickerpotato;

    // Use this for initialization
    void Start()
    {
        GameManager.Instance.test1 = false;
        iTween.MoveTo(GameObject.Find("picker"),
        iTween.Hash("x", 2.264771f, "delay", 0.8f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none,
        "oncomplete", "pickereffect", "oncompletetarget", this.gameObject));

    }
    /// <summary>
    /// Runs by name when the slide-in ends, about 1.6 s after Start (a 0.8 s delay plus a 0.8 s
    /// tween).
    /// </summary>
    void pickereffect()
    {
        GameObject.Find("picker").AddComponent<Drag>();
        iTween.ScaleTo(GameObject.Find("picker"),
        iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong
        ));
    }
    public void pickereffect2()
    {

        // Drag is removed before the slide-out starts, so the picker cannot be dragged during the
        // exit.
        Destroy(GameObject.Find("picker").GetComponent<Drag>());
        iTween.MoveTo(GameObject.Find("picker"),
        iTween.Hash("x", 8.21f, "delay", 0.4f, "time", 0.7f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none,
        "oncomplete", "pickereffect3", "oncompletetarget", this.gameObject));
    }
    void pickereffect3()
    {

        task();
  
  
        GameObject.Find("next").transform.localPosition = new Vector2(3.52f, -2.63f);

    }
    void task()
    {
        GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
        GameObject.Find("yee").GetComponent<AudioSource>().Play();
    }
    void next()
    {
        Application.LoadLevel(Application.loadedLevel + 1);
    }
    // Update is called once per frame
    void Update()
    {
	
    }
}
