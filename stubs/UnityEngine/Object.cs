// Stand-in for Unity's engine (not Unity): objects, components and behaviours, driven by Host.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static void Destroy(Object obj, float t = 0f)
        {
            Host.destroys.Add((obj, Host.time + t));
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Host.objects.Add(this);
        }

        public GameObject gameObject => this;

        public bool activeSelf => active;

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (value) foreach (var c in components.ToArray()) Host.Awake(c);
            else Host.coroutines.RemoveAll(co => co.owner.gameObject == this);
        }

        public T GetComponent<T>()
        {
            foreach (var c in components) if (c is T t) return t;
            return default;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            if (active) Host.Awake(c);
            return c;
        }

        public bool CompareTag(string tag) => this.tag == tag;

        public void SendMessage(string methodName) => Host.Send(this, methodName);

        public static GameObject Find(string name) => Host.objects.Find(o => o.active && o.name == name);

        public static GameObject FindGameObjectWithTag(string tag) => Host.objects.Find(o => o.active && o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public bool CompareTag(string tag) => gameObject.CompareTag(tag);

        public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((IEnumerator)Host.Method(GetType(), methodName).Invoke(this, null));
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine { owner = this, routine = routine };
            if (Host.Step(co)) Host.coroutines.Add(co);
            return co;
        }

        public static void print(object message) => Debug.Log(message);
    }

    // No rotation and no hierarchy: up is the world's up and Translate moves by world units.
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public Vector3 up => Vector3.up;

        public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);
    }
}
