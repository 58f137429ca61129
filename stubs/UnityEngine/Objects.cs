// A stand-in for the Unity engine, not the engine: its objects, components and behaviours, plainly.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void Destroy(GameObject obj)
        {
            Engine.destroying.Add(obj);
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Copy(original, null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        static GameObject Copy(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(original.name) { tag = original.tag };
            copy.transform.SetParent(parent);
            copy.transform.localPosition = original.transform.localPosition;
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                // MemberwiseClone shares reference fields, such as lists, between original and
                // copy; Unity's Instantiate gives the copy its own copies of serialized fields.
                Component clone = (Component)c.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            foreach (Transform child in original.transform.children)
            {
                Copy(child.gameObject, copy.transform);
            }
            return copy;
        }

        public static void DontDestroyOnLoad(GameObject target)
        {
            target.kept = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool CompareTag(string tag) => this.tag == tag;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T GetComponentInParent<T>() where T : Component =>
            GetComponent<T>() ?? transform.parent?.gameObject.GetComponentInParent<T>();

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public bool CompareTag(string tag) => gameObject.CompareTag(tag);
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Transform : Component
    {
        internal Vector3 localPosition;
        internal Transform parent;
        internal readonly List<Transform> children = new List<Transform>();
        public Quaternion rotation;

        public Vector3 position
        {
            // Only the parent's position is added here; Unity also applies the parent's rotation
            // and scale.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            position = world;
        }

        public Transform Find(string name) => children.FirstOrDefault(c => c.gameObject.name == name);
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        // Calls a message such as Update or OnTriggerEnter2D by name, as the engine does, when the script has it.
        internal void Send(string message, params object[] args)
        {
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
        }

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Run(new Engine.Routine { owner = this, steps = routine });
        }

        // The compiler names an iterator method's class "<Method>d__N".
        public void StopCoroutine(string methodName)
        {
            // This matches coroutines by iterator name however they were started; Unity's
            // StopCoroutine with a string stops only coroutines that were started with that
            // string.
            Engine.routines.RemoveAll(r => r.owner == this && r.steps.GetType().Name.StartsWith("<" + methodName + ">"));
        }

        public void Invoke(string methodName, float time)
        {
            StartCoroutine(Later(methodName, time));
        }

        IEnumerator Later(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            Send(methodName);
        }
    }
}
