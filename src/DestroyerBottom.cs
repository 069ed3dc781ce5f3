using UnityEngine;
using UnityEngine.UI;

//this class is for the destroyer at the bottom to remove the enemy ships and would also remove a life
public class DestroyerBottom : MonoBehaviour
{
    /// <summary>
    /// Found once at start; a scene without a UiManager leaves this null, and the first miss would
    /// then throw.
    /// </summary>
    UiManager Ui; //makes an instance of uimanager called UI

    // Start is called before the first frame update
    void Start() 
    {
        Ui = FindObjectOfType<UiManager>(); //finds the component called uimanager and allows for the instance to access methods and enumerators 
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    //this method is for the destroyer to remove the enemy ships if they were to hit it
    private void OnCollisionEnter2D(Collision2D col) 
    {
            if(col.gameObject.tag == "EnemyShip")
            {
                Destroy(col.gameObject); //destroys the enemy ship
                // Each ship that reaches the bottom uses up one miss, which can trigger game over
                // at zero.
                Ui.MissedShips(); //refers to uimanager's and accesses the missedships method
            }
    }
}
