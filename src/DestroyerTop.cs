using UnityEngine;

//this class is for the destroyer at the top of the screen in order to destroy the fireballs
public class DestroyerTop : MonoBehaviour
{
    // Start is called before the first frame update
    void Start() 
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    //this method destroys the fireballs if they were to hit it
    private void OnCollisionEnter2D(Collision2D col) 
    {
            // Only objects tagged "FireBalls" are removed; anything else touching the top is
            // ignored.
            if(col.gameObject.tag == "FireBalls")
            {
                Destroy(col.gameObject); //destroys the fireballs
            }
    }
}
