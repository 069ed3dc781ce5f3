using UnityEngine;

public class RotationTest : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Turns by a fixed step every frame, so the spin rate follows the frame rate.
        transform.Rotate(new Vector3(-1,-1,-1),Space.Self);
    }
}
