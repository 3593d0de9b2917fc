/*
 * Turns presses on an on-screen direction button into player movement. While the button is held,
 * the player's Rigidbody2D moves at a fixed speed with a matching facing, a walking sound plays
 * and a light shows. Releasing the button stops all three. The same script serves every button and
 * picks the direction from the name of its own GameObject.
 */
using UnityEngine;

public class MiniGame : MonoBehaviour {

	// Use this for initialization

    float speed;

	void Start () {
        // Rigidbody2D velocity is in world units per second, so holding a button moves the player
        // 2.5 units each second along one axis.
        speed = 2.5f;
	}
    void OnMouseDown()
    {
        GameObject.Find("walk").GetComponent<AudioSource>().Play();

        GameObject.Find("light").GetComponent<MeshRenderer>().enabled = true;
        // At most one branch runs, since the name can equal only one string. A button with any
        // other name still plays the sound and shows the light, but leaves the velocity unchanged.
        if (gameObject.transform.name == "up")
        {
            moveUP();
        }
        if (gameObject.transform.name == "down")
        {
            moveDOWN();
        }
        if (gameObject.transform.name == "left")
        {
            moveLEFT();
        }
        if (gameObject.transform.name == "right")
        {
            moveRIGHT();
        }
    }
    void OnMouseUp()
    {
        GameObject.Find("walk").GetComponent<AudioSource>().Stop();

        GameObject.Find("light").GetComponent<MeshRenderer>().enabled = false;
        // The player keeps the velocity set on press until this call zeroes it, so movement lasts
        // exactly as long as the button is held.
        Effect();
    }
    void moveUP()
    {
        GameObject.Find("player").GetComponent<Rigidbody2D>().velocity = new Vector2(0, speed);
        GameObject.Find("player").transform.localRotation = Quaternion.Euler(0, 0, 180);
        GameObject.Find("player").transform.localScale = new Vector2(0.9f, 0.9f);
    }
    void moveDOWN()
    {
        GameObject.Find("player").GetComponent<Rigidbody2D>().velocity = new Vector2(0, -speed);
        GameObject.Find("player").transform.localRotation = Quaternion.Euler(0, 0, 0);
        GameObject.Find("player").transform.localScale = new Vector2(0.9f, 0.9f);
    }
    void moveLEFT()
    {
        GameObject.Find("player").GetComponent<Rigidbody2D>().velocity = new Vector2(-speed, 0);
        // Only the left direction negates the x scale, which mirrors the sprite, and it pairs this
        // with a -90 degree turn.
        GameObject.Find("player").transform.localScale = new Vector2(-0.9f, 0.9f);
        GameObject.Find("player").transform.localRotation = Quaternion.Euler(0, 0, -90);
    }
    void moveRIGHT()
    {
        GameObject.Find("player").GetComponent<Rigidbody2D>().velocity = new Vector2(speed, 0);
        GameObject.Find("player").transform.localRotation = Quaternion.Euler(0, 0, 90);
        GameObject.Find("player").transform.localScale = new Vector2(0.9f, 0.9f);
    }
    void Effect()
    {
        GameObject.Find("player").GetComponent<Rigidbody2D>().velocity = new Vector2(0,0);
    }
	// Update is called once per frame
	void Update () {
	
	}
}
