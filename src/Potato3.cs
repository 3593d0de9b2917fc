/*
 * Slides the object named machine in, then enables the joystick Canvas. When machineeffect is
 * called from outside, the joystick is hidden, the machine slides out and the finishing effects
 * play. Start's tween reaches machineEffect2 by method name through iTween's oncomplete.
 */
using UnityEngine;

public class Potato3 : MonoBehaviour
{
    public GameObject[] sacks;
    public GameObject[] sacks2;
    public GameObject joystick;
    public GameObject machinesack;

    // Use this for initialization
    void Start()
    {
        iTween.MoveTo(GameObject.Find("machine"),
        iTween.Hash("x", 1.85f, "delay", 0.4f, "time", 2f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none,
        "oncomplete", "machineEffect2", "oncompletetarget", this.gameObject));
    }
    void machineEffect2()
    {
        joystick.GetComponent<Canvas>().enabled = true;
        
    }
    public void machineeffect()
    {
        
        joystick.GetComponent<Canvas>().enabled = false;
        // The Canvas is disabled and then the whole object is deactivated, which hides the
        // joystick and stops it from taking input.
        joystick.SetActive(false);

        iTween.MoveTo(GameObject.Find("machine"),
      iTween.Hash("x", 7.27f, "delay", 0.1f, "time", 1f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none));
        // These effects run at once and do not wait for the 1.1 s slide-out (a 0.1 s delay plus 1
        // s) to end.
        task();
        GameObject.Find("next").transform.localPosition = new Vector2(3.52f, -2.63f);

    }
    void next()
    {
        Application.LoadLevel(Application.loadedLevel + 1);
    }
    void task()
    {
        GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
        GameObject.Find("yee").GetComponent<AudioSource>().Play();
    }

    // Update is called once per frame
    void Update()
    {
	
    }
}
