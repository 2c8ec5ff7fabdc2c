// Stand-in for the Unity engine, which cannot run here: its object model (objects, components,
// the hierarchy and coroutines), with only the members that the game's scripts and the other
// stand-ins call. Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal string m_Name;

        // A component's name is its object's name.
        public string name
        {
            get { return this is Component c ? c.gameObject.m_Name : m_Name; }
            set { if (this is Component c) { c.gameObject.m_Name = value; } else { m_Name = value; } }
        }

        public static void Destroy(Object obj)
        {
            if (obj != null) { Engine.Destroy(obj); }
        }

        // The components of type T on active objects, in the order the objects were made.
        public static T[] FindObjectsOfType<T>()
        {
            return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToArray();
        }

        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).persistent = true;
        }

        public override string ToString()
        {
            return name + " (" + GetType().Name + ")";
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool m_Active = true;
        internal bool destroyed;
        internal bool persistent;
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            m_Name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get { return m_Active; } }

        public bool activeInHierarchy
        {
            get { return m_Active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (m_Active == value) { return; }
            bool was = activeInHierarchy;
            m_Active = value;
            Engine.activity++;
            if (!was && activeInHierarchy) { Engine.Enable(this); }
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T t) { return t; }
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            Engine.Added(c);
            return c;
        }

        // Only objects active in the hierarchy are found, as in the engine.
        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.m_Name == name && o.activeInHierarchy);
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour mb) { Engine.Call(mb, methodName, value); }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        // Itself first, then its active descendants.
        public T GetComponentInChildren<T>()
        {
            T t = GetComponent<T>();
            if (t != null) { return t; }
            foreach (Transform child in transform.children)
            {
                if (!child.gameObject.activeInHierarchy) { continue; }
                t = child.GetComponentInChildren<T>();
                if (t != null) { return t; }
            }
            return default(T);
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 position;

        public void SetParent(Transform p)
        {
            if (parent != null) { parent.children.Remove(this); }
            parent = p;
            if (p != null) { p.children.Add(this); }
        }

        // A direct child by name, active or not.
        public Transform FindChild(string n)
        {
            return children.Find(c => c.name == n);
        }

        // Every child, inactive ones too.
        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public static void print(object message)
        {
            Debug.Log(message);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine);
        }

        // Finds the IEnumerator method by name, private ones too.
        public Coroutine StartCoroutine(string methodName, object value = null)
        {
            var m = Engine.FindMethod(GetType(), methodName);
            object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
            return StartCoroutine((IEnumerator)m.Invoke(this, args));
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal int resumeFrame;
        internal double resumeAt;
        internal Coroutine waitFor;
        internal bool done;

        internal bool Ready()
        {
            return Engine.frame >= resumeFrame && Engine.now >= resumeAt - 1e-6 && (waitFor == null || waitFor.done);
        }
    }
}
