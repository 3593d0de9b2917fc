/*
 * Runs a pipe puzzle in which each piece needs four taps. The first three taps rotate the piece in
 * steps, and the fourth retires it, bursts a particle effect and shortly after reveals the
 * matching full pipe. A static counter shared by all pieces tallies finished ones, and the fifth
 * triggers a celebration, then spins in and activates the coolbtn button through chained Invoke
 * calls.
 */
using UnityEngine;

public class PipeTap : MonoBehaviour {

	// Use this for initialization

    public static int counter = 0;
    int tapcount;
    void Start()
    {
        tapcount = 0;
        counter = 0;
    }
    void OnMouseDown()
    {
        tapcount++;
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        if (tapcount == 1)
        {
            // Each of the first three taps eases the piece to an absolute z angle (120, then 90,
            // then 40 degrees) over 0.3 s with a bounce.
            iTween.RotateTo(gameObject, iTween.Hash("z", 120f, "delay", 0f, "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none));
        }
        if (tapcount == 2)
        {
            iTween.RotateTo(gameObject, iTween.Hash("z", 90f, "delay", 0f, "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none));
            
        }
        if (tapcount == 3)
        {
            iTween.RotateTo(gameObject, iTween.Hash("z", 40f, "delay", 0f, "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none));
            
        }
        if (tapcount == 4)
        {
            // Turning off the collider stops OnMouseDown for this piece, so each piece reaches
            // this branch, and adds to the counter, at most once.
            gameObject.GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("pipep").transform.position = gameObject.transform.position;
            GameObject.Find("pipep").transform.localRotation = Quaternion.Euler(0, 0, 0);
            
            iTween.RotateTo(GameObject.Find("pipep"), iTween.Hash("z", 0f, "delay", 0f, "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none));
            
            GameObject.Find("pipep").GetComponent<ParticleSystem>().Play();

            Invoke("Effect", 0.2f);

        }
    }
    
    void Effect()
    {
        counter++;
        gameObject.GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("joy").GetComponent<AudioSource>().Play();
        
        // The piece's name picks which pipe to reveal. Scaling that pipe to 1 shows it, and
        // lightEffect is attached to its first child.
        if(gameObject.transform.name == "p1"){
           GameObject .Find("pipe1").transform.localScale = new Vector2(1f,1f);
           GameObject.Find("pipe1").transform.GetChild(0).gameObject.AddComponent<lightEffect>();
        }

        if (gameObject.transform.name == "p2")
        {
            GameObject.Find("pipe2").transform.localScale = new Vector2(1f, 1f);
            GameObject.Find("pipe2").transform.GetChild(0).gameObject.AddComponent<lightEffect>();

        }
        if (gameObject.transform.name == "p3")
        {
            GameObject.Find("pipe3").transform.localScale = new Vector2(1f, 1f);
            GameObject.Find("pipe3").transform.GetChild(0).gameObject.AddComponent<lightEffect>();

        }
        
        if (gameObject.transform.name == "p4")
        {
            GameObject.Find("pipe4").transform.localScale = new Vector2(1f, 1f);
            GameObject.Find("pipe4").transform.GetChild(0).gameObject.AddComponent<lightEffect>();

        }

        if (gameObject.transform.name == "p5")
        {
            GameObject.Find("pipe5").transform.localScale = new Vector2(1f, 1f);
            GameObject.Find("pipe5").transform.GetChild(0).gameObject.AddComponent<lightEffect>();

        }
        // Example: once pieces p1 to p5 have each finished, the fifth call brings counter to 5,
        // resets it and starts the celebration.
        if (counter == 5)
        {
            counter = 0;
            task();
            Invoke("Effect2", 1.2f);
        }

    
    }
    void Effect2()
    {
        GameObject.Find("coolbtn").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("funsound2").GetComponent<AudioSource>().Play();
        // The button appears, then after a 0.2 s delay turns to z 1440 over 0.6 s. Effect3 follows
        // 1.2 s after this call.
        iTween.RotateTo(GameObject.Find("coolbtn"), iTween.Hash("z", 1440f, "delay", 0.2f, "time", 0.6f, "easetype", iTween.EaseType.easeOutSine, "looptype", iTween.LoopType.none));
        Invoke("Effect3", 1.2f);
    }
    void Effect3()
    {
        GameObject.Find("coolbtn").AddComponent<ScaleBtnEffect>();
        // Only now does the button accept clicks, 2.4 s after the fifth piece's Effect ran.
        GameObject.Find("coolbtn").GetComponent<tk2dButton>().enabled = true;
    }
    void task(){
       
        GameObject.Find("taskp").GetComponent<ParticleSystem>().Play();
        GameObject.Find("finalsound").GetComponent<AudioSource>().Play();
    }
	// Update is called once per frame
	void Update () {
	
	}
}
