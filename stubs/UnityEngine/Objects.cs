// Stand-in for the Unity engine (not the real one): the object model. Objects, GameObjects,
// components, transforms and behaviours with Unity's semantics, kept plain: a destroyed object
// is false and equals null, Instantiate copies an object with its components and field values,
// messages reach every MonoBehaviour of an object by method name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName = "";

        public string name { get => GetName(); set => SetName(value); }
        internal virtual string GetName() => objectName;
        internal virtual void SetName(string value) => objectName = value;

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static implicit operator bool(Object o) => !IsNull(o);
        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object other ? this == other : o == null && IsNull(this);
        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        /// <summary>
        /// This stub gives the short type name, unlike Unity, which gives the full one, as in "Cube
        /// (UnityEngine.GameObject)".
        /// </summary>
        public override string ToString() => name + " (" + GetType().Name + ")";

        internal Object CloneRaw() => (Object)MemberwiseClone();

        /// <summary>
        /// Copies the GameObject (or the component's GameObject) with its children, components and
        /// field values; references inside the copied tree point at the copies. Awake runs at once.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only GameObjects and Components can be copied here; any other Object fails the cast
            // and throws, unlike Unity, which can instantiate any Object.
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            // The copy keeps the source's name in this stub, unlike Unity, which appends "(Clone)"
            // to the name of the copied root.
            GameObject copy = CloneTree(source, map);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Object made in map.Values)
            {
                if (!(made is Component c)) continue;
                for (Type t = c.GetType(); t != null && t != typeof(Object); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(c, mapped);
            }
            foreach (Object made in map.Values)
                if (made is MonoBehaviour b) Engine.Awake(b);
            return map[original];
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name) { tag = source.tag };
            copy.activeSelfValue = source.activeSelf;
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                Component k = (Component)c.CloneRaw();
                k.go = copy;
                k.OnCloned();
                copy.components.Add(k);
                map[c] = k;
            }
            foreach (Transform child in source.transform.children.ToArray())
                CloneTree(child.gameObject, map).transform.parent = copy.transform;
            return copy;
        }

        public static void Destroy(Object obj) { if (obj) Engine.pendingDestroy.Add(obj); }
        public static void DestroyObject(Object obj) => Destroy(obj);
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject g = target as GameObject ?? (target as Component)?.gameObject;
            if (g) g.keepOnLoad = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true, keepOnLoad;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { go = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public bool activeSelf => activeSelfValue;
        public bool activeInHierarchy => !destroyed && activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public bool active { get => activeSelfValue; set => SetActive(value); }

        /// <summary>
        /// Deactivating stops the coroutines of this object and its children; activating runs a
        /// pending Awake.
        /// </summary>
        public void SetActive(bool value)
        {
            if (activeSelfValue == value) return;
            activeSelfValue = value;
            foreach (GameObject g in transform.Tree())
                foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray())
                    if (!value) b.StopAllCoroutines();
                    else if (g.activeInHierarchy) Engine.Awake(b);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.m_Type) == null) AddComponent(r.m_Type);
            Component c = (Component)Activator.CreateInstance(type);
            c.go = this;
            Serializer.FillFields(c);
            components.Add(c);
            if (c is MonoBehaviour b && activeInHierarchy) Engine.Awake(b);
            return c;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponentInParent(Type type)
        {
            // Inactive objects are searched too in this stub, unlike Unity, which by default
            // returns components on active GameObjects only.
            for (Transform t = transform; t != null; t = t.parent)
            {
                Component c = t.gameObject.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }
        public Component[] GetComponentsInChildren(Type type) =>
            transform.Tree().Where(g => g.activeInHierarchy).SelectMany(g => g.components).Where(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray();

        public bool CompareTag(string t) => tag == t;
        public void SendMessage(string methodName) => Engine.Send(this, methodName, null, false, true);
        public void SendMessage(string methodName, object value) => Engine.Send(this, methodName, value, true, true);
        public void SendMessageUpwards(string methodName) => Engine.SendUpwards(this, methodName);
        public void BroadcastMessage(string methodName) => Engine.Broadcast(this, methodName);

        /// <summary>
        /// Only an exact name matches in this stub, unlike Unity, which also takes a path of parent
        /// and child names joined by slashes.
        /// </summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.activeInHierarchy && g.name == name);
        /// <summary>
        /// A tag that was never defined just gives null here, unlike Unity, which throws for it.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public string tag { get => go.tag; set => go.tag = value; }
        internal override string GetName() => go.name;
        internal override void SetName(string value) => go.name = value;
        internal virtual void OnCloned() { }

        public Component GetComponent(Type type) => go.GetComponent(type);
        public T GetComponent<T>() => go.GetComponent<T>();
        public Component GetComponentInParent(Type type) => go.GetComponentInParent(type);
        public Component[] GetComponentsInChildren(Type type) => go.GetComponentsInChildren(type);
        public bool CompareTag(string t) => go.tag == t;
        public void SendMessage(string methodName) => go.SendMessage(methodName);
        public void SendMessage(string methodName, object value) => go.SendMessage(methodName, value);
        public void SendMessageUpwards(string methodName) => go.SendMessageUpwards(methodName);
        public void BroadcastMessage(string methodName) => go.BroadcastMessage(methodName);
    }

    public enum Space { World, Self }

    /// <summary>
    /// Position and rotation are world values; parent only shapes the hierarchy that messages and
    /// component searches walk.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        Transform parentValue;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get => parentValue;
            set
            {
                parentValue?.children.Remove(this);
                parentValue = value;
                value?.children.Add(this);
            }
        }
        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

        public void Translate(float x, float y, float z, Space relativeTo)
        {
            Vector3 v = new Vector3(x, y, z);
            position += relativeTo == Space.World ? v : rotation * v;
        }

        public void DetachChildren()
        {
            foreach (Transform child in children.ToArray()) child.parent = null;
        }

        internal IEnumerable<GameObject> Tree()
        {
            yield return gameObject;
            foreach (Transform child in children.ToArray())
                foreach (GameObject g in child.Tree()) yield return g;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal List<Coroutine> routines = new List<Coroutine>();

        internal override void OnCloned()
        {
            awoken = started = false;
            routines = new List<Coroutine>();
        }

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);
        public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in routines.Where(c => c.name == methodName).ToArray()) c.Stop();
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in routines.ToArray()) c.Stop();
        }

        public void Invoke(string methodName, float time) => Engine.invokes.Add(new Engine.PendingInvoke { target = this, method = methodName, at = Time.time + time });

        public static void print(object message) => Debug.Log(message);
    }

    /// <summary>
    /// Like Unity's serializer on a new component: a null public field of a [Serializable] class
    /// that has a public parameterless constructor gets a new instance, and so do its own fields.
    /// </summary>
    static class Serializer
    {
        internal static void FillFields(object target)
        {
            foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                Type t = f.FieldType;
                if (f.GetValue(target) != null || !t.IsClass || t.IsArray || typeof(Object).IsAssignableFrom(t)) continue;
                if (!t.IsDefined(typeof(SerializableAttribute), false) || t.GetConstructor(Type.EmptyTypes) == null) continue;
                object value = Activator.CreateInstance(t);
                FillFields(value);
                f.SetValue(target, value);
            }
        }
    }
}
