using UnityEngine;

//this class spawns the enemy ships in a timed period
public class EnemySpawner : MonoBehaviour
{
    public GameObject EnemyShips; //this is a reference for which game object is the ship
    private float timer; //this float is to make sure the object doesn't spawn imediatly
    float maxPos = 1.9f; //the max position for the ship
    public float delayTimer = 1.5f; //how long before the ship spawns
    // Start is called before the first frame update
    void Start()
    {
        // Starting at the full delay means the first ship appears after delayTimer seconds, not on
        // the first frame.
        timer = delayTimer; //makes the delaytimer equal to the timer to run the count down properly
    }

    // Update is called once per frame
    void Update()
    {
        timer -= Time.deltaTime; //makes the timer count the seconds
        //spawns the ship if he timer is less than 0 and spawns them in a withing the max range in which the ship can spawn
        if(timer <= 0)
        {
            // X is random between -1.95 and 1.95; y and z come from the spawner, so its position
            // sets where ships enter.
            Vector3 temp = new Vector3(Random.Range(-1.95f,1.95f), transform.position.y ,transform.position.z); //makes a new vector 3 so the ship can spawn in a random pos
            Instantiate(EnemyShips, temp, transform.rotation); //spawns the ship
            // Resetting instead of adding drops any overshoot, so gaps can run slightly over
            // delayTimer at low frame rates.
            timer = delayTimer; //restarts the timer
        }
    }
}
