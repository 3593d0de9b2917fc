/*
 * Drives a three-stage bottling sequence (filling, capping and labelling) in which each button
 * press advances one bottle and a chain of Invoke delays, coroutines and iTween oncomplete
 * callbacks plays the animation for that press. The single bottleCounter is shared by all stages:
 * fill and cap each finish on the fourth press and reset it, while labelling finishes on the
 * fifth. Finishing a stage moves the camera down and starts the next conveyor (B1, then B2, then
 * B3); finishing labelling reveals the next button. Objects are looked up by name on every call,
 * so each name must match an active scene object at that moment.
 */
using UnityEngine;
using System.Collections;

public class Mineral3 : MonoBehaviour
{
    /// <summary>
    /// Presses in the current stage; the checks compare it with 4 (fill, cap) or 5 (label), so it
    /// must not be changed anywhere else without moving those thresholds.
    /// </summary>
    private int bottleCounter = 0;

    void Start()
    {
        bottleCounter = 0;
        // Only the machine button starts active; the fill, cap and label buttons are enabled
        // outside this class.
        GameObject.Find("machinebtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("machinearrow").GetComponent<MeshRenderer>().enabled = true;
    }

    void machinebtn()
    {
        GameObject.Find("machinebtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("machinearrow").GetComponent<MeshRenderer>().enabled = false;
        // Starts the first conveyor carrying bottles over 8 seconds; later stages resume it rather
        // than restarting it.
        iTween.MoveTo(GameObject.Find("B1"), iTween.Hash("x", 13.14f, "y", -5.19f, "delay", 0.0f, "time", 8.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
        GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
    }

    void fillbtn()
    {
        // Counted immediately, but tested only in fillEffect3, 4 seconds later (3 s plus 1 s of
        // Invoke).
        bottleCounter++;
        GameObject.Find("watersound").GetComponent<AudioSource>().Play();
        GameObject.Find("waterp").GetComponent<ParticleSystem>().Play();
        GameObject.Find("machinesound2").GetComponent<AudioSource>().Play();
        // A looping scale shake that keeps running until fillEffect2 calls iTween.Stop on the
        // machine.
        iTween.ShakeScale(GameObject.Find("machine"), iTween.Hash("x", 0.019f, "y", 0.019f, "delay", 0.0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        Handheld.Vibrate();
        // Disabled so the same bottle cannot be filled twice during the 4-second sequence.
        GameObject.Find("fillbtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("fillarrow").GetComponent<MeshRenderer>().enabled = false;
        StartCoroutine("fillEffect");
        Invoke("fillEffect2", 3);
    }

    /// <summary>
    /// Fades the bottle layer in from alpha 0.2 to 1.0 in five 0.2 s steps, so the bottle looks
    /// full after 1 second, well before the water stops at 3 seconds.
    /// </summary>
    IEnumerator fillEffect()
    {
        yield return new WaitForSeconds(0.2f);
        // Looked up again at every step, so it affects whichever object is named "cold" at that
        // moment.
        GameObject.Find("cold").GetComponent<BottleCollide>().bottleLayer.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.2f);
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("cold").GetComponent<BottleCollide>().bottleLayer.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.4f);
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("cold").GetComponent<BottleCollide>().bottleLayer.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.6f);
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("cold").GetComponent<BottleCollide>().bottleLayer.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.8f);
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("cold").GetComponent<BottleCollide>().bottleLayer.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1f);
    }

    void fillEffect2()
    {
        GameObject.Find("watersound").GetComponent<AudioSource>().Stop();
        GameObject.Find("waterp").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("machinesound2").GetComponent<AudioSource>().Stop();
        iTween.Stop(GameObject.Find("machine"));
        Invoke("fillEffect3", 1);
    }

    void fillEffect3()
    {
        // Example: on the fourth fill press the counter reads 4, so the stage ends; presses one to
        // three only resume the conveyor.
        if (bottleCounter == 4)
        {
            task();
            bottleCounter = 0;
            // The camera pan calls cameraEffect on this component when it finishes, 2.1 s later.
            iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("y", -8.55f, "delay", 0.1f, "time", 2.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "cameraEffect", "oncompletetarget", gameObject));
            iTween.Resume(GameObject.Find("B1"));
        }
        else
        {
            iTween.Resume(GameObject.Find("B1"));
        }
    }

    void cameraEffect()
    {
        var gos1 = GameObject.FindGameObjectsWithTag("b1");

        foreach (var go in gos1)
        {
            // Forces the first child sprite of every object tagged "b1" to full opacity, so every
            // bottle looks filled when the next stage starts.
            go.transform.GetChild(0).gameObject.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        }
        // Once deactivated, "cold" is no longer returned by GameObject.Find.
        GameObject.Find("cold").SetActive(false);
        GameObject.Find("fillbtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("fillarrow").GetComponent<MeshRenderer>().enabled = false;
        iTween.Resume(GameObject.Find("B1"));
        iTween.MoveTo(GameObject.Find("B2"), iTween.Hash("x", -13.84f, "y", -10.26f, "delay", 0f, "time", 8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
    }

    void capbtn()
    {
        bottleCounter++;
        GameObject.Find("capbtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("caparrow").GetComponent<MeshRenderer>().enabled = false;
        // Lowers the capper in local space over 0.8 s; capSsound fires at 0.78 s, just before it
        // arrives.
        iTween.MoveTo(GameObject.Find("capmachine"), iTween.Hash("y", -6.25f, "delay", 0.0f, "islocal", true, "time", 0.8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
        Invoke("capSsound", 0.78f);
    }

    void capSsound()
    {
        GameObject.Find("capsound").GetComponent<AudioSource>().Play();
        GameObject.Find("dcap").GetComponent<MeshRenderer>().enabled = false;
        // Shows the cap on the bottle that cold2 currently refers to, at the moment the capper
        // hits it.
        GameObject.Find("cold2").GetComponent<BottleCollide>().bottleLayer.GetComponent<MeshRenderer>().enabled = true;
        iTween.MoveTo(GameObject.Find("capmachine"), iTween.Hash("y", -5.59f, "delay", 0.4f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
        // capEffect runs 0.8 s later, after the capper has started rising back (0.4 s delay).
        Invoke("capEffect", 0.8f);
    }

    void capEffect()
    {
        if (bottleCounter == 4)
        {
            task();
            bottleCounter = 0;
            iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("y", -14.18f, "delay", 0.1f, "time", 2.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "cameraEffect2", "oncompletetarget", gameObject));
        }
        else
        {
            // Shows the cap waiting in the capper again for the next bottle; the finished branch
            // leaves it hidden.
            GameObject.Find("dcap").GetComponent<MeshRenderer>().enabled = true;
            iTween.Resume(GameObject.Find("B2"));
        }
    }

    void cameraEffect2()
    {
        GameObject.Find("cold2").SetActive(false);
        GameObject.Find("capbtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("caparrow").GetComponent<MeshRenderer>().enabled = false;
        iTween.Resume(GameObject.Find("B2"));
        // Starts the third conveyor, which the labelling stage resumes.
        iTween.MoveTo(GameObject.Find("B3"), iTween.Hash("x", 13.26f, "y", -16.1, "delay", 0f, "time", 8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
    }

    void LabelBtn()
    {
        bottleCounter++;
        GameObject.Find("labelbtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("labelarrow").GetComponent<MeshRenderer>().enabled = false;
        // First half of the labeller swing: rotates m2 to 26.6° on local z in 0.9 s, then calls
        // LabelEffect.
        iTween.RotateTo(GameObject.Find("m2"), iTween.Hash("z", 26.6f, "delay", 0.0f, "islocal", true, "time", 0.9f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "LabelEffect", "oncompletetarget", gameObject));
    }

    void LabelEffect()
    {
        GameObject.Find("dlabel").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("label").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("capsound").GetComponent<AudioSource>().Play();
        // Second swing to 72° after a 0.3 s pause; it ends in LabelEffect2.
        iTween.RotateTo(GameObject.Find("m2"), iTween.Hash("z", 72f, "delay", 0.3f, "islocal", true, "time", 0.9f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "LabelEffect2", "oncompletetarget", gameObject));
    }

    void LabelEffect2()
    {
        GameObject.Find("dlabel").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("label").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("labelbottle").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("cold3").GetComponent<BottleCollide>().bottleLayer.GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("cold3").GetComponent<BottleCollide>().labelBottle.GetComponent<MeshRenderer>().enabled = true;
        // The counter was reset to 0 after capping, so labelling ends on its fifth press.
        if (bottleCounter == 5)
        {
            GameObject.Find("cold3").SetActive(false);
            task();
            iTween.Resume(GameObject.Find("B3"));
            // The next button slides in over 1 s after a 2 s delay; nextEffect enables it at 3 s,
            // once the slide has finished.
            iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 2.4f, "delay", 2F, "time", 1.0f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
            Invoke("nextEffect", 3);
        }
        else
        {
            iTween.Resume(GameObject.Find("B3"));
        }
    }

    void nextEffect()
    {
        GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
    }

    void next()
    {
        // Loads the scene that follows the current one in build order.
        Application.LoadLevel(Application.loadedLevel + 1);
    }

    /// <summary>
    /// Plays the completion particles and sound shared by every stage.
    /// </summary>
    void task()
    {
        GameObject.Find("taskp").GetComponent<ParticleSystem>().Play();
        GameObject.Find("finalsound").GetComponent<AudioSource>().Play();
    }

    void Update()
    {

    }
}
