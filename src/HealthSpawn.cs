using UnityEngine;

public class HealthSpawn : MonoBehaviour
{

    public float speed; //how fast the health falls down the screen
    float xpos; //the health's movement on the x axis
    public ShipControls SC;

    private SoundEffects SE;

    // Start is called before the first frame update
    void Start()
    {

        SE = FindObjectOfType<SoundEffects>();
        SC = FindObjectOfType<ShipControls>();

        

        // These calls change collision between layers 8, 9 and 10 for the whole game, not just
        // this pickup.
        Physics2D.IgnoreLayerCollision(8,9);
        Physics2D.IgnoreLayerCollision(8,10);

    }

    // Update is called once per frame
    void Update()
    {
        xpos = xpos; //retrieves the value of xpos
        transform.Translate(new Vector3(xpos,-1,0) * speed * Time.deltaTime);
        // Spins one degree per frame, so the spin speed follows the frame rate.
        transform.Rotate(new Vector3(0,1,0), Space.Self);
    }

    //if the instance hits the player the health will be full again and destroys the health so it isn't there anymore
    private void OnCollisionEnter2D(Collision2D collision) 
    {
        if(collision.gameObject.tag == "PlayerShip")
        {
            SE.HealthSound();
            // Restores full health of 1 rather than adding a fixed amount.
            SC.health = 1f;
            Debug.Log(SC.health);
            Destroy(gameObject);
            
        }
    }
}
