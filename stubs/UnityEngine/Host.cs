// Stand-in for the Unity engine, not the engine: the host's side that the start drives, with the
// scene's objects, scene loading and the frame loop (messages, rigidbody motion and box contacts).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        //the scene builders by scene name, for SceneManager.LoadScene
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        //set by Application.Quit
        public static bool Quitting { get; internal set; }
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        internal static string sceneToLoad;
        static readonly HashSet<MonoBehaviour> awake = new HashSet<MonoBehaviour>(), started = new HashSet<MonoBehaviour>();
        static readonly HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
        static KeyCode? pressed;

        //removes every object and builds the scene of that name afresh
        public static void Load(string scene)
        {
            objects.Clear();
            touching.Clear();
            awake.Clear();
            started.Clear();
            Scenes[scene]();
            objects.Where(o => o.activeSelf).ToList().ForEach(Awake);
        }

        //the key is down in the next frame
        public static void Press(KeyCode key)
        {
            pressed = key;
        }

        public static void Frame()
        {
            Time.deltaTime = Time.timeScale / 60f;
            Time.time += Time.deltaTime;
            Input.down = pressed;
            pressed = null;
            List<GameObject> active = objects.Where(o => o.activeSelf).ToList();
            active.ForEach(Awake);
            List<MonoBehaviour> scripts = active.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour script in scripts.Where(started.Add)) Send(script, "Start");

            foreach (Rigidbody2D body in active.SelectMany(o => o.components).OfType<Rigidbody2D>())
            {
                body.transform.Translate(new Vector3(body.velocity.x, body.velocity.y, 0) * Time.deltaTime);
            }
            List<BoxCollider2D> boxes = active.SelectMany(o => o.components).OfType<BoxCollider2D>().ToList();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    GameObject a = boxes[i].gameObject, b = boxes[j].gameObject;
                    // Any two overlapping boxes count as a contact here, even when neither object
                    // has a Rigidbody2D, unlike Unity, which sends OnCollisionEnter2D only when at
                    // least one of them has a body.
                    if (!Overlap(boxes[i], boxes[j]) || Physics2D.Ignored(a.layer, b.layer)) touching.Remove((a, b));
                    else if (touching.Add((a, b)))
                    {
                        //both sides hear of the contact
                        Tell(a, b);
                        Tell(b, a);
                    }
                }
            }

            foreach (MonoBehaviour script in scripts) Send(script, "Update");

            objects.RemoveAll(destroyed.Contains);
            destroyed.Clear();
            Input.down = null;
            if (sceneToLoad != null)
            {
                string scene = sceneToLoad;
                sceneToLoad = null;
                Load(scene);
            }
        }

        internal static void Awake(GameObject obj)
        {
            foreach (MonoBehaviour script in obj.components.OfType<MonoBehaviour>().Where(awake.Add).ToList()) Send(script, "Awake");
        }

        static bool Overlap(BoxCollider2D a, BoxCollider2D b)
        {
            Vector3 p = a.transform.position, q = b.transform.position;
            return Math.Abs(p.x - q.x) < (a.size.x + b.size.x) / 2 && Math.Abs(p.y - q.y) < (a.size.y + b.size.y) / 2;
        }

        static void Tell(GameObject obj, GameObject other)
        {
            foreach (MonoBehaviour script in obj.components.OfType<MonoBehaviour>().ToList())
            {
                Send(script, "OnCollisionEnter2D", new Collision2D { gameObject = other });
            }
        }

        //messages are found by name, private or public
        static void Send(MonoBehaviour script, string message, params object[] args)
        {
            // An exception in a message leaves Frame at once and stops the rest of that frame,
            // unlike Unity, which logs the exception and goes on with the other scripts.
            script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
