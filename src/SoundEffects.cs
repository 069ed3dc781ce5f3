using UnityEngine;

//class for sounds in the game
public class SoundEffects : MonoBehaviour
{
    public AudioSource Source; //establishes an instance of an audiosource
    public AudioClip Clip1; //establishes an instance of an audioclip
    public AudioClip Clip2;
    public AudioClip Clip3;

    // Start is called before the first frame update
    void Start()
    {
        Source = GetComponent<AudioSource>(); //refers to the audio source component 
        Source.clip = Clip1; //sets the clip played in the audio source to clip 1
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void ShipDestroySound()
    {
            // One shared source plays every effect, so overlapping sounds all use its current
            // pitch and volume.
            Source.pitch = 1; //back to normal pitch after a health sound
            Source.PlayOneShot(Clip1); //plays ship destroy sounds
        }

    public void HealthSound() //sound for getting health
    {
        // Pitch and volume are set on the shared source; the next ship-destroy sound sets the pitch
        // back to 1.
        Source.pitch = .5f;
        Source.volume = 1;
        Source.PlayOneShot(Clip2);
    }
}
