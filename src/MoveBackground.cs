using UnityEngine;

public class MoveBackground : MonoBehaviour
{
    [SerializeField] public float speed;
    Vector2 offset;
    // Start is called before the first frame update
    void Start()
    {
    
    }

    // Update is called once per frame
    void Update()
    {
        // Offset grows with scaled elapsed time, so the scroll stops while paused.
        offset = new Vector2(0, Time.time*speed);
        GetComponent<Renderer>().material.mainTextureOffset = offset;
    }
}
