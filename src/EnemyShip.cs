using UnityEngine;
using UnityEngine.UI;

//this class moves the enemy ship down the screen
public class EnemyShip : MonoBehaviour
{
    float xpos; //the ship's movement on the x axis
    public float speed = 5f; //the ship's speed

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        xpos = xpos; //retrives the value of xpos
        // Falls one unit per second times speed, scaled by frame time; xpos only adds sideways
        // drift.
        transform.Translate(new Vector3(xpos,-1,0) * speed * Time.deltaTime); //moves the ship
    }

    //this method causes the ship to interact with other objects as an example it destroys the ship if hit by another
    private void OnCollisionEnter2D(Collision2D col)
    {
        // A ship touching another enemy ship destroys it, so that ship gives neither score nor a
        // miss.
        if(col.gameObject.tag == "EnemyShip")
        {
            Destroy(col.gameObject); //destroys the ship
        }
    }
}
