// Stands in for Unity's player loop: the host calls Frame once a frame, and it calls the scripts
// of src/ by name, as Unity would: Start, OnTriggerEnter2D, Update and what Invoke put off.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        static readonly List<GameObject> scene = new List<GameObject>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<(MonoBehaviour script, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        static HashSet<(BoxCollider2D, BoxCollider2D)> contacts = new HashSet<(BoxCollider2D, BoxCollider2D)>();
        static float time;

        public static IReadOnlyList<GameObject> Objects
        {
            get { return scene; }
        }

        // A fresh start: no objects, PlayerPrefs, time, input or ads of before; Random from the seed.
        public static void Reset(int seed)
        {
            scene.Clear();
            started.Clear();
            invokes.Clear();
            contacts.Clear();
            time = 0f;
            Time.timeScale = 1f;
            Time.deltaTime = 0f;
            PlayerPrefs.ints.Clear();
            Input.down = false;
            Random.InitState(seed);
            Advertisement.Reset();
        }

        // A prefab is an asset: out of the scene, there to be cloned.
        public static GameObject Prefab(GameObject gameObject)
        {
            Remove(gameObject);
            return gameObject;
        }

        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            foreach (MonoBehaviour script in Scripts())
            {
                Begin(script);
            }
            Touch();
            foreach (MonoBehaviour script in Scripts())
            {
                if (Live(script.gameObject))
                {
                    Begin(script);
                    Call(script, "Update");
                }
            }
            foreach (var due in invokes.Where(invoke => invoke.due <= time).ToList())
            {
                invokes.Remove(due);
                Call(due.script, due.method);
            }
            Input.down = false;
        }

        internal static void Add(GameObject gameObject)
        {
            scene.Add(gameObject);
        }

        internal static void Remove(GameObject gameObject)
        {
            scene.Remove(gameObject);
        }

        internal static GameObject Find(string name)
        {
            return scene.Find(gameObject => gameObject.name == name && gameObject.activeInHierarchy);
        }

        internal static void Invoke(MonoBehaviour script, string method, float delay)
        {
            invokes.Add((script, method, time + delay));
        }

        static bool Live(GameObject gameObject)
        {
            return gameObject.activeInHierarchy && scene.Contains(gameObject);
        }

        static List<MonoBehaviour> Scripts()
        {
            return scene.SelectMany(gameObject => gameObject.components.OfType<MonoBehaviour>()).ToList();
        }

        static void Begin(MonoBehaviour script)
        {
            if (Live(script.gameObject) && started.Add(script))
            {
                Call(script, "Start");
            }
        }

        static void Call(MonoBehaviour script, string method, params object[] args)
        {
            MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info != null)
            {
                // Unity logs a script's exception and goes on with the other scripts; here it
                // propagates out of Frame and ends the frame.
                info.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }

        // Two boxes (position +- size / 2) that begin to overlap: OnTriggerEnter2D on the scripts of
        // both objects, the newer object's first.
        static void Touch()
        {
            List<BoxCollider2D> boxes = scene.Where(gameObject => gameObject.activeInHierarchy)
                .SelectMany(gameObject => gameObject.components.OfType<BoxCollider2D>()).ToList();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            var begun = new List<(BoxCollider2D first, BoxCollider2D second)>();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    Vector3 distance = boxes[i].transform.position - boxes[j].transform.position;
                    Vector2 reach = new Vector2((boxes[i].size.x + boxes[j].size.x) / 2f, (boxes[i].size.y + boxes[j].size.y) / 2f);
                    // Unity sends trigger messages only with a trigger collider and a Rigidbody2D,
                    // and scales boxes with the transform; here any two boxes overlapping by size
                    // alone count.
                    if (Math.Abs(distance.x) < reach.x && Math.Abs(distance.y) < reach.y)
                    {
                        now.Add((boxes[i], boxes[j]));
                        if (!contacts.Contains((boxes[i], boxes[j])))
                        {
                            begun.Add((boxes[i], boxes[j]));
                        }
                    }
                }
            }
            contacts = now;
            foreach (var contact in begun)
            {
                Tell(contact.second.gameObject, contact.first);
                Tell(contact.first.gameObject, contact.second);
            }
        }

        static void Tell(GameObject gameObject, Collider2D other)
        {
            foreach (MonoBehaviour script in gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                Call(script, "OnTriggerEnter2D", other);
            }
        }
    }
}
