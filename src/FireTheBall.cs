using UnityEngine;

//this class is to spawn the fireBall infront of the ship in a certain periodd
public class FireTheBall : MonoBehaviour
{
    public GameObject FireBalls; //the reference of the fireball
    /// <summary>
    /// Timer starts at zero, so the first fireball fires on the first frame, unlike the enemy
    /// spawner.
    /// </summary>
    private float timer; //calling it timer allowing the instance to make a countdown of sorts
    public AudioSource Sources;
    public AudioClip Clip;
    float maxPos = 1.9f; //max pos for the ship
    public float delayTimer = 2.5f; //how long it takes before a fireball spawns
    // Start is called before the first frame update
    void Start()
    {
        // Replaces any inspector values with this object's AudioSource and its clip, so that
        // component must be present.
        Sources = GetComponent<AudioSource>();
        Clip = Sources.clip;
    }

    // Update is called once per frame
    void Update()
    {
        timer -= Time.deltaTime; //makes the timer actually count down
        //spawn a ball if the timer is less than or equal to 0 and reset the timer
        if(timer <= 0)
        {
            Instantiate(FireBalls, transform.position, transform.rotation); //spawns the ball at the ship's position
            // PlayOneShot lets shots overlap instead of cutting off the previous one.
            Sources.PlayOneShot(Clip);
            timer = delayTimer; //resets the timer
        }
     }
}
