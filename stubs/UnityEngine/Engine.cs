// A stand-in for the Unity engine, not the engine: the host's part (build list, frames, input) and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public int frame;
            public double due;
        }

        internal static readonly List<(string name, Action build)> scenes = new();
        internal static readonly List<GameObject> objects = new(), destroying = new();
        internal static readonly List<Routine> routines = new();
        internal static readonly Dictionary<KeyCode, int> held = new();
        static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new();
        internal static int active = -1, loading = -1, frame;
        internal static double time, realTime;

        // Appends a scene to the build list; build makes its objects, as the scene file would.
        public static void AddScene(string name, Action build)
        {
            scenes.Add((name, build));
        }

        public static void Hold(KeyCode key)
        {
            held.TryAdd(key, frame + 1);
        }

        public static void Release(KeyCode key)
        {
            held.Remove(key);
        }

        // A GameObject kept out of every scene, for Instantiate to copy.
        public static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name);
            objects.Remove(prefab);
            return prefab;
        }

        // Sets a field, a private [SerializeField] one too, as the inspector does.
        public static void Set(Component component, string field, object value)
        {
            component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, value);
        }

        public static void Reset()
        {
            scenes.Clear();
            objects.Clear();
            destroying.Clear();
            routines.Clear();
            held.Clear();
            touching.Clear();
            PlayerPrefs.DeleteAll();
            Time.timeScale = 1;
            active = loading = -1;
            frame = 0;
            time = realTime = 0;
        }

        public static void Frame(float deltaTime)
        {
            frame++;
            Time.deltaTime = deltaTime * Time.timeScale;
            time += Time.deltaTime;
            realTime += deltaTime;
            List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            // Awake runs here, on the first frame after the component was added, for enabled and
            // disabled behaviours alike; Unity calls Awake as soon as the component is added to an
            // active object.
            foreach (MonoBehaviour b in behaviours.Where(b => !b.awoken))
            {
                b.awoken = true;
                b.Send("Awake");
            }
            foreach (MonoBehaviour b in behaviours.Where(b => b.enabled && !b.started))
            {
                b.started = true;
                b.Send("Start");
            }
            foreach (MonoBehaviour b in behaviours.Where(b => b.enabled))
            {
                b.Send("Update");
            }
            foreach (Routine r in routines.Where(r => r.frame < frame && r.due <= time + 1e-6).ToList())
            {
                Step(r);
            }
            // Triggers here come after Update and coroutines, and fire for any two overlapping
            // enabled boxes on different objects. Unity reports them in its physics step before
            // Update, and only when one of the pair has a Rigidbody2D and a collider set as a
            // trigger.
            Triggers();
            destroying.ForEach(Remove);
            destroying.Clear();
            if (loading >= 0)
            {
                objects.Where(o => o.transform.parent == null && !o.kept).ToList().ForEach(Remove);
                active = loading;
                loading = -1;
                scenes[active].build();
            }
        }

        internal static void Run(Routine routine)
        {
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine r)
        {
            if (!r.steps.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            r.frame = frame;
            r.due = time + ((r.steps.Current as WaitForSeconds)?.seconds ?? 0);
        }

        static void Remove(GameObject o)
        {
            objects.Remove(o);
            routines.RemoveAll(r => r.owner.gameObject == o);
            o.transform.children.ForEach(c => Remove(c.gameObject));
        }

        static void Triggers()
        {
            List<BoxCollider2D> colliders = objects.SelectMany(o => o.components.OfType<BoxCollider2D>()).Where(c => c.enabled).ToList();
            HashSet<(BoxCollider2D, BoxCollider2D)> now = new();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    if (colliders[i].gameObject != colliders[j].gameObject && colliders[i].Overlaps(colliders[j]))
                    {
                        now.Add((colliders[i], colliders[j]));
                    }
                }
            }
            foreach ((BoxCollider2D a, BoxCollider2D b) in now.Except(touching).ToList())
            {
                Tell("OnTriggerEnter2D", a, b);
            }
            foreach ((BoxCollider2D a, BoxCollider2D b) in touching.Except(now).ToList())
            {
                Tell("OnTriggerExit2D", a, b);
            }
            touching = now;
        }

        // Sends the message to each MonoBehaviour of both objects that is still in the scene.
        static void Tell(string message, Collider2D a, Collider2D b)
        {
            foreach ((Collider2D to, Collider2D other) in new[] { (a, b), (b, a) })
            {
                if (objects.Contains(to.gameObject))
                {
                    to.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(m => m.Send(message, other));
                }
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    // Loads at the end of the frame; a scene that is not in the build list prints an error and loads nothing.
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Load(Engine.scenes.FindIndex(s => s.name == sceneName), sceneName);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            Load(sceneBuildIndex, "#" + sceneBuildIndex);
        }

        static void Load(int index, string scene)
        {
            if (index < 0 || index >= Engine.scenes.Count)
            {
                Console.Error.WriteLine($"Scene {scene} is not in the build list; nothing loads.");
                return;
            }
            Engine.loading = index;
        }

        /// <summary>
        /// Before any load this gives an empty name and build index -1; in Unity some scene is
        /// always active.
        /// </summary>
        public static Scene GetActiveScene() =>
            new Scene { name = Engine.active < 0 ? "" : Engine.scenes[Engine.active].name, buildIndex = Engine.active };
    }
}
