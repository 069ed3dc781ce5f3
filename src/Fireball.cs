using UnityEngine;
using UnityEngine.UI;

//this class is for firing the fire balls from the player ship
public class Fireball : MonoBehaviour
{
    float xpos; //making a float for the ship's position on the x axis
    public float speed = 1f; //speed of the fireball's movement
    UiManager Ui; //referance the uimanager
    Rigidbody2D rb; //declaring a variable for the ship's rigid body
    SoundEffects SE;
    // Start is called before the first frame update
    void Awake() 
    {
        // Cached in Awake so the rigidbody is ready before the first Update sets its velocity.
        rb = GetComponent<Rigidbody2D>(); //references the rigid body
    }
    void Start()
    {
        Ui = FindObjectOfType<UiManager>(); //gets the componet of uimanager allowing the instance to access all of it's methods and enumerators
        SE = FindObjectOfType<SoundEffects>();
    }

    // Update is called once per frame
    void Update()
    {
        // Reapplied every frame, so nothing can slow or deflect the ball; the speed field plays no
        // part here.
        rb.velocity = new Vector2(0,30); //sets the velocity for the ball upwards
    }

    //this method is to make the fire ball interact some way the instance does so with the ships and tagged objects
    private void OnCollisionEnter2D(Collision2D col) 
    {
            // Only enemy ships are handled; any other contact leaves the ball flying until the top
            // destroyer removes it.
            if(col.gameObject.tag == "EnemyShip")
            {
                SE.ShipDestroySound();
                Destroy(col.gameObject); //destroys the ship it hits
                Destroy(gameObject);
                // Destroy takes effect at the end of the frame, so this score update still runs.
                Ui.UpdateScore(); //updates the score by addind a certain amount every time it destroys a ship
                return;
            }
    }

}
