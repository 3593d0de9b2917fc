/*
 * Plays a three-box sequence: each box slides in turn to a shared point, then tilts and moves to
 * its own spot, where its tk2dButton is enabled. The handlers boxbtn, boxbtn2 and boxbtn3 put each
 * box into a final pose. After three handler calls, the step finishes with particles, a sound and
 * the object named next moved into place. counter links each iTween callback to a box by arrival
 * order, and counter2 counts the handler calls.
 */
using UnityEngine;

public class Potato11 : MonoBehaviour
{
    /// <summary>
    /// Counts arrivals at the shared point; boxEffect and boxEffect2 read it to decide which box a
    /// callback belongs to, since these callbacks take no box argument.
    /// </summary>
    int counter;
    /// <summary>
    /// Counts box handler calls; it starts at the int default of 0 and is never reset, so the
    /// finish in boxEffect3 runs once, on the third call.
    /// </summary>
    int counter2;
    // Use this for initialization
    void Start()
    {
        counter = 0;
        // The staggered delays set the arrival order: box1 reaches the shared point at 0.1 + 2 =
        // 2.1 s, box2 at 4 + 2 = 6 s and box3 at 7 + 2 = 9 s.
        iTween.MoveTo(GameObject.Find("box1"),
        iTween.Hash("x", -3.266f, "y", 0.414f, "delay", 0.1f, "time", 2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none,
        "oncomplete", "boxEffect", "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("box2"),
        iTween.Hash("x", -3.266f, "y", 0.414f, "delay", 4f, "time", 2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none,
        "oncomplete", "boxEffect", "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("box3"),
        iTween.Hash("x", -3.266f, "y", 0.414f, "delay", 7f, "time", 2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none,
        "oncomplete", "boxEffect", "oncompletetarget", this.gameObject));
        GameObject.Find("mixersound").GetComponent<AudioSource>().Play();


    }

    void boxEffect()
    {
        counter++;
        // Each box's second leg must end before the next box arrives, because boxEffect2 reads
        // counter when it runs. Box1 ends at 2.1 + 3 = 5.1 s with counter still 1, and box2 ends
        // at 6 + 2 = 8 s, before box3 arrives at 9 s. Longer legs or shorter delays would make
        // boxEffect2 enable the wrong box.
        if (counter == 1)
        {

            iTween.RotateTo(GameObject.Find("box1"),
            iTween.Hash("z", -28.554f, "delay", 0.1f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
            iTween.MoveTo(GameObject.Find("box1"),
            iTween.Hash("x", -0.283f, "y", -1.086f, "delay", 0f, "time", 3f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none,
            "oncomplete", "boxEffect2", "oncompletetarget", this.gameObject));
        }
        if (counter == 2)
        {

            iTween.RotateTo(GameObject.Find("box2"),
            iTween.Hash("z", -28.554f, "delay", 0.1f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
            iTween.MoveTo(GameObject.Find("box2"),
            iTween.Hash("x", -1.14f, "y", -0.58, "delay", 0f, "time", 2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none,
            "oncomplete", "boxEffect2", "oncompletetarget", this.gameObject));
        }
        if (counter == 3)
        {
            iTween.RotateTo(GameObject.Find("box3"),
            iTween.Hash("z", -28.554f, "delay", 0.1f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
            iTween.MoveTo(GameObject.Find("box3"),
            iTween.Hash("x", -2.119f, "y", -0.032f, "delay", 0f, "time", 3f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none,
            "oncomplete", "boxEffect2", "oncompletetarget", this.gameObject));
        }
    }
    void boxEffect2()
    {
      
        if (counter == 1)
        {
            GameObject.Find("box1").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("box1").AddComponent<ScaleBtnEffect>();
        }
        if (counter == 2)
        {
            GameObject.Find("box2").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("box2").AddComponent<ScaleBtnEffect>();
        }
        if (counter == 3)
        {
            // Box3 is the last arrival, so the mixer sound started in Start stops here and counter
            // returns to 0.
            GameObject.Find("mixersound").GetComponent<AudioSource>().Stop();
            GameObject.Find("box3").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("box3").AddComponent<ScaleBtnEffect>();
            counter = 0;
        }

    }
    void boxbtn()
    {
        
        GameObject.Find("box1").GetComponent<tk2dButton>().enabled = false;
        // Stops all iTween tweens on box1 so that none of them competes with the rotate and move
        // below.
        iTween.Stop(GameObject.Find("box1"));
        // Assigning a Vector2 to localScale sets z to 0 through the implicit conversion to
        // Vector3.
        GameObject.Find("box1").transform.localScale = new Vector2(1,1);
        iTween.RotateTo(GameObject.Find("box1"),
        iTween.Hash("z", 0.0f, "delay", 0.1f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none
        ));
        iTween.MoveTo(GameObject.Find("box1"),
        iTween.Hash("x", 0.21f, "y", -1.58f, "delay", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none
        ));
        // counter2 counts calls, not distinct boxes, so the finish depends on each of the three
        // handlers running once.
        boxEffect3();
    }
    void boxbtn2()
    {
        GameObject.Find("box2").GetComponent<tk2dButton>().enabled = false;
        iTween.Stop(GameObject.Find("box2"));
        GameObject.Find("box2").transform.localScale = new Vector2(1, 1);
        iTween.RotateTo(GameObject.Find("box2"),
        iTween.Hash("z", 0.0f, "delay", 0.1f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none
        ));
        iTween.MoveTo(GameObject.Find("box2"),
        iTween.Hash("x", 1.152f, "y", -1.585, "delay", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none
        ));
        boxEffect3();
    }
    void boxbtn3()
    {
        GameObject.Find("box3").GetComponent<tk2dButton>().enabled = false;
        iTween.Stop(GameObject.Find("box3"));
        GameObject.Find("box3").transform.localScale = new Vector2(1, 1);
        iTween.RotateTo(GameObject.Find("box3"),
        iTween.Hash("z", 0.0f, "delay", 0.1f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none
        ));
        iTween.MoveTo(GameObject.Find("box3"),
        iTween.Hash("x", 0.74f, "y", -0.814f, "delay", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none
        ));
        boxEffect3();
    }
    void boxEffect3()
    {
        counter2++;
        // Only the third call triggers the finish; later calls push counter2 past 3 and do
        // nothing.
        if (counter2 == 3)
        {
            task();

            GameObject.Find("next").transform.localPosition = new Vector2(3.52f, -2.63f);
        }
    }
    void task()
    {
        GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
        GameObject.Find("yee").GetComponent<AudioSource>().Play();
    }
    void next()
    {
        // Loads the scene whose build index follows the current one, using the older
        // Application.LoadLevel API.
        Application.LoadLevel(Application.loadedLevel + 1);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
