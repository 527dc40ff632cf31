// Stand-in for UnityEngine's Object, GameObject, Component, Behaviour, MonoBehaviour and Transform:
// named objects with components, Unity's "fake null" for destroyed objects, Instantiate/Destroy, coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        // Unity's "fake null": a destroyed object compares equal to null and is false as a bool.
        static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        // reference identity, so lists and dictionaries never mix up two destroyed objects
        public override bool Equals(object other) { return ReferenceEquals(this, other) || (other == null && IsNull(this)); }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        /// <summary>
        /// Unlike Unity, which can clone any Object, this stub throws ArgumentException unless the
        /// original is a GameObject or a Component. For a Component it clones the whole owning
        /// GameObject and returns the component at the same list index in the clone.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null) throw new ArgumentException("Instantiate: the object to clone is null or not a GameObject/Component");
            GameObject clone = Engine.Clone(source, position, rotation);
            if (original is GameObject) return clone as T;
            return clone.components[source.components.IndexOf(original as Component)] as T;
        }

        public static void Destroy(Object obj) { Engine.DestroyLater(obj, 0f, true); }
        public static void Destroy(Object obj, float seconds) { Engine.DestroyLater(obj, seconds, false); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isPrefab;
        public string tag { get; set; } = "Untagged";
        public Transform transform { get; private set; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            Engine.Register(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (!Engine.Loading && !isPrefab && Engine.IsLive(this)) Engine.CallAwake(c);
            return c;
        }

        public T GetComponent<T>() { return GetComponent(typeof(T)) is T t ? t : default(T); }
        public Component GetComponent(Type type)
        {
            foreach (var c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public Component GetComponent(string className)
        {
            foreach (var c in components) if (!c.destroyed && c.GetType().Name == className) return c;
            return null;
        }
        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (var c in components) if (!c.destroyed && c is T t) list.Add(t);
            return list.ToArray();
        }

        public static GameObject Find(string name)
        {
            foreach (var go in Engine.Objects) if (go.name == name) return go;
            return null;
        }
        /// <summary>
        /// An empty array comes back when no object carries the tag. Unity instead throws a
        /// UnityException if the tag has not been defined in the tag manager.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            var list = new List<GameObject>();
            foreach (var go in Engine.Objects) if (go.tag == tag) list.Add(go);
            return list.ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool awoken, started;

        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public Component GetComponent(string className) { return gameObject.GetComponent(className); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }
        public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = Engine.FindMethod(GetType(), methodName);
            if (m == null) { Engine.Log("Coroutine '" + methodName + "' not found on " + GetType().Name); return null; }
            return Engine.StartCoroutine(this, (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[1]), methodName);
        }
        public void StopAllCoroutines() { Engine.StopCoroutines(this); }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        /// <summary>
        /// There is no parenting in this stub, so local and world values are the same property. In
        /// Unity, localPosition is relative to the parent transform.
        /// </summary>
        public Vector3 localPosition { get { return position; } set { position = value; } }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value.x, value.y, value.z); } }
        public Vector3 localEulerAngles { get { return eulerAngles; } set { eulerAngles = value; } }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Transform root { get { return this; } }
        // Unity's default is Space.Self: the move follows the object's own rotation.
        public void Translate(Vector3 translation) { position += rotation * translation; }
    }
}
