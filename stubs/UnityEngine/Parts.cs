// Stand-in for the Unity engine, not the engine: the components that the scripts in src/ and the
// start use, with no physics engine, renderer or sound device behind them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    //the host moves its object by velocity times deltaTime each frame
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    //a box of this size around the object's position, for contacts
    public class BoxCollider2D : Component
    {
        public Vector2 size;
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    public static class Physics2D
    {
        static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();

        public static void IgnoreLayerCollision(int layer1, int layer2)
        {
            ignored.Add((Math.Min(layer1, layer2), Math.Max(layer1, layer2)));
        }

        internal static bool Ignored(int layer1, int layer2)
        {
            return ignored.Contains((Math.Min(layer1, layer2), Math.Max(layer1, layer2)));
        }
    }

    //a blank placeholder with a name
    public class AudioClip : Object
    {
    }

    //there is no sound device: a sound played is printed
    public class AudioSource : Component
    {
        public AudioClip clip;
        public float pitch = 1, volume = 1;

        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("sound: " + clip.name + " at pitch " + pitch);
        }
    }

    public class Material : Object
    {
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        public Material material { get; } = new Material();
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Slider : Component
    {
        public float value;
    }

    public class Button : Component
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        //every object of the scene goes at the end of the frame, and the scene is built afresh
        public static void LoadScene(string sceneName)
        {
            Host.sceneToLoad = sceneName;
        }
    }
}
