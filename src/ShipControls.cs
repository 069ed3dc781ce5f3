using UnityEngine;
using UnityEngine.UI;

//this is the main class of the program in which controls the player's ship and its health
public class ShipControls : MonoBehaviour
{
    public float carSpeed;
    Vector3 position; //instance for the ship's position

    public float maxPos = 2.2f;

    UiManager Ui; //calls the uimanager
    Rigidbody2D rb; //establishes a rigidbody for the ship

    public float health; //the ship's health
    public Slider healthBar; //simply tells the ship what it's health bar is for it to reference it

    public AudioSource audioSource;
    public AudioClip aclip;

    private void Awake() 
    {
        // Time scale is global and a game over or pause leaves it at 0, so it is restarted when
        // the ship loads.
        Time.timeScale = 1; //makes the time scale at one for pausing
        rb = GetComponent<Rigidbody2D>(); //references the rigidbody2d
    }

    // Start is called before the first frame update
    void Start()
    {
        position = transform.position; //gets the ship's current position
        Ui = FindObjectOfType<UiManager>(); //gets the ui component
        // Health runs from 0 to 1; each enemy hit removes 0.25 and a pickup restores 1.
        health = 1; //the default for the ships health at this point

        healthBar.value = health; //allows for the health to be accessed and updated by the ui

    }

    // Update is called once per frame
    void Update()
    {
        position = transform.position;

        // The edge is enforced by snapping back each frame, not by stopping the velocity.
        position.x = Mathf.Clamp(position.x,-1.9f,1.9f); //makes sure the ship doesn't go beyond the screen by clamping the ship's movement between -1.9 and 1.9

        transform.position = position;

        // Set every frame so changes made elsewhere, such as by pickups, reach the bar.
        healthBar.value = health; //updates the UI bar everytime the ships health is changed
    }

    //ship control how to move left or right but is actually reffered to inside a UI button method for some reason
    public void left()
    {
        rb.velocity = new Vector2(-10,0); //moves the ship by -10
    }

    public void right()
    {
        rb.velocity = new Vector2(10,0); //moves the ship by 10
    }

    public void vzero()
    {
        rb.velocity = Vector2.zero; //makes the velocity 0 to just a simple stop
    }

    //allows the ships to interact with this ship and if so it'll do something
    private void OnCollisionEnter2D(Collision2D col) 
    {
            if(col.gameObject.tag == "EnemyShip")
            {
                Destroy(col.gameObject); //destroys the object it collides with
                // From full health four hits empty the bar: 1, 0.75, 0.5, 0.25, 0.
                health -= 0.25f; //the health goes down 1/4 of the total health
                healthBar.value = health; //refers back to the UI to constantly update the bar when it's value is changed

                // The 0.01 margin absorbs float rounding after repeated subtraction.
                if(health <= 0.01f) //if the health becomes 0 or near it the player gets game over and gets destroyed
                {
                healthBar.value = 0;
                // Destroy is deferred to the end of the frame, so the game-over call below still
                // runs.
                Destroy(gameObject);
                Ui.GameOverActiviated(); //refers to uimanager's game over method
                }
            }
    }
}
