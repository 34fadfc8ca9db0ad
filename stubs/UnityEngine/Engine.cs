// Stand-in for the Unity engine (not the real one): the player loop. The example and the tests
// play the engine's part through Engine.Step(dt), one call per frame, and Engine.Reset().
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float time, deltaTime, fixedDeltaTime = 0.02f;
        public static int frameCount;
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string name;
        internal bool done, stopped;
        internal float resumeAt;
        internal int resumeFrame;
        internal Coroutine waitFor;

        internal void Stop()
        {
            stopped = true;
            owner.routines.Remove(this);
        }
    }

    /// <summary>Something drawn this frame by GUI or Gizmos: the stand-in's screen.</summary>
    public class Drawn
    {
        public string kind, text;
        public Rect rect;
        public Texture texture;
        public Color color;
        public Vector3 from, to;
        public float radius, angle;
        public override string ToString() => kind + " " + (text ?? texture?.name) + " " + rect;
    }

    public static class Engine
    {
        internal class PendingInvoke { public MonoBehaviour target; public string method; public float at; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static object pendingLevel;
        static HashSet<(Collider, Collider)> overlaps = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>What GUI and Gizmos drew in the last frame's OnGUI pass.</summary>
        public static readonly List<Drawn> drawn = new List<Drawn>();

        public static IEnumerable<GameObject> Objects => objects.Where(g => !g.destroyed);

        public static void Reset()
        {
            objects.Clear(); coroutines.Clear(); invokes.Clear(); pendingDestroy.Clear(); drawn.Clear();
            overlaps.Clear();
            pendingLevel = null;
            Time.time = Time.deltaTime = 0; Time.frameCount = 0;
            Screen.width = 1920; Screen.height = 1080;
            Input.Reset();
            GUI.Reset();
            Application.Reset();
            Debug.logs.Clear();
            Network.owned.Clear();
            AudioSource.playedAtPoint.Clear();
            PhotonNetwork.connected = false;
        }

        /// <summary>
        /// One frame: Start and Main, FixedUpdate, rigidbodies, triggers, OnMouseDown, Update,
        /// coroutines and Invokes, OnGUI, then destroys and a pending level load.
        /// </summary>
        public static void Step(float dt)
        {
            Time.frameCount++;
            Time.deltaTime = dt;
            // Here fixedDeltaTime follows each frame's dt and FixedUpdate runs exactly once per
            // Step, unlike Unity, where the fixed step is its own setting and FixedUpdate may run
            // zero or several times a frame.
            Time.fixedDeltaTime = dt;
            Time.time += dt;
            foreach (MonoBehaviour b in Live())
                if (Ready(b) && !b.started)
                {
                    b.started = true;
                    Call(b, "Start", null, false);
                    Call(b, "Main", null, false);
                }
            foreach (MonoBehaviour b in Live()) if (Ready(b) && b.started) Call(b, "FixedUpdate", null, false);
            // Rigidbodies here only move by velocity times dt, with no gravity, drag or
            // collisions, unlike Unity's physics.
            foreach (Rigidbody r in Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Rigidbody>()).ToArray())
                r.transform.position += r.velocity * dt;
            Triggers();
            if (Input.GetMouseButtonDown(0) && Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out RaycastHit hit))
                Send(hit.collider.gameObject, "OnMouseDown", null, false, false);
            foreach (MonoBehaviour b in Live()) if (Ready(b) && b.started) Call(b, "Update", null, false);
            foreach (Coroutine c in coroutines.ToArray())
            {
                // A coroutine on an inactive object is only skipped here and carries on once the
                // object is active again, unlike Unity, which stops an object's coroutines when it
                // is deactivated.
                if (c.done || c.stopped || c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) continue;
                if (c.waitFor != null ? c.waitFor.done : Time.frameCount >= c.resumeFrame && Time.time >= c.resumeAt - 1e-4f) Advance(c);
            }
            coroutines.RemoveAll(c => c.done || c.stopped);
            foreach (PendingInvoke i in invokes.Where(i => Time.time >= i.at - 1e-4f).ToArray())
            {
                invokes.Remove(i);
                if (i.target && i.target.gameObject.activeInHierarchy) Call(i.target, i.method, null, false);
            }
            drawn.Clear();
            GUI.clickUsed = false;
            foreach (MonoBehaviour b in Live())
                if (Ready(b))
                {
                    GUILayout.Begin();
                    GUI.inOnGUI = true;
                    Call(b, "OnGUI", null, false);
                    GUI.inOnGUI = false;
                    Call(b, "OnDrawGizmos", null, false);
                }
            Input.EndFrame();
            Destroys();
            if (pendingLevel != null) LoadPendingLevel();
        }

        static MonoBehaviour[] Live() =>
            objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => !b.destroyed).ToArray();

        /// <summary>Still enabled, alive and active when its turn comes in the frame.</summary>
        static bool Ready(MonoBehaviour b) => b.enabled && !b.destroyed && b.gameObject.activeInHierarchy;

        internal static void Awake(MonoBehaviour b)
        {
            if (b.awoken) return;
            b.awoken = true;
            Call(b, "Awake", null, false);
        }

        static void Triggers()
        {
            Collider[] all = Physics.Colliders().Where(c => c is BoxCollider).ToArray();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Length; i++)
                for (int j = i + 1; j < all.Length; j++)
                {
                    BoxCollider a = (BoxCollider)all[i], b = (BoxCollider)all[j];
                    // Trigger messages here need no Rigidbody and only box colliders take part,
                    // unlike Unity, where one of the pair must have a Rigidbody.
                    if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger) || !a.Overlaps(b)) continue;
                    now.Add((a, b));
                    string message = overlaps.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
                    Send(a.gameObject, message, b, true, false);
                    Send(b.gameObject, message, a, true, false);
                }
            foreach ((Collider a, Collider b) in overlaps.Where(p => !now.Contains(p)))
                if (a && b && a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy)
                {
                    Send(a.gameObject, "OnTriggerExit", b, true, false);
                    Send(b.gameObject, "OnTriggerExit", a, true, false);
                }
            overlaps = now;
        }

        static void Destroys()
        {
            foreach (Object o in pendingDestroy.ToArray())
            {
                if (o is GameObject g)
                    foreach (GameObject x in g.transform.Tree().ToArray()) Kill(x);
                else if (o is Component c && !(c is Transform))
                {
                    c.destroyed = true;
                    c.gameObject.components.Remove(c);
                    (c as MonoBehaviour)?.StopAllCoroutines();
                }
            }
            pendingDestroy.Clear();
        }

        static void Kill(GameObject g)
        {
            g.transform.parent = null;
            foreach (Component c in g.components)
            {
                c.destroyed = true;
                (c as MonoBehaviour)?.StopAllCoroutines();
            }
            g.destroyed = true;
            objects.Remove(g);
        }

        static void LoadPendingLevel()
        {
            // A level loaded by index gets its number as loadedLevelName here, unlike Unity, which
            // gives the scene's name.
            if (pendingLevel is int index) { Application.loadedLevel = index; Application.loadedLevelName = index.ToString(); }
            else Application.loadedLevelName = (string)pendingLevel;
            pendingLevel = null;
            foreach (GameObject g in objects.ToArray())
            {
                GameObject root = g;
                while (root.transform.parent != null) root = root.transform.parent.gameObject;
                if (!root.keepOnLoad) Kill(g);
            }
            Debug.Log("Loaded level " + Application.loadedLevelName);
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine)
        {
            string typeName = routine.GetType().Name;
            Coroutine c = new Coroutine { owner = owner, routine = routine, name = typeName.StartsWith("<") ? typeName.Substring(1, typeName.IndexOf('>') - 1) : typeName };
            owner.routines.Add(c);
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        static void Advance(Coroutine c)
        {
            c.waitFor = null;
            if (!c.routine.MoveNext())
            {
                c.done = true;
                c.owner.routines.Remove(c);
                return;
            }
            c.resumeFrame = Time.frameCount + 1;
            c.resumeAt = 0;
            object current = c.routine.Current;
            if (current is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
            else if (current is Coroutine other) c.waitFor = other;
            else if (current is IEnumerator nested) c.waitFor = c.owner.StartCoroutine(nested);
        }

        static MethodInfo Find(Type type, string name, int args)
        {
            if (methods.TryGetValue((type, name + args), out MethodInfo found)) return found;
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && m.GetParameters().Length <= 1)
                    .OrderBy(m => Math.Abs(m.GetParameters().Length - args)).FirstOrDefault();
            return methods[(type, name + args)] = found;
        }

        /// <summary>
        /// Calls the method of that name with 0 or 1 argument; an IEnumerator result starts as a
        /// coroutine. From the frame step an exception is logged and the frame goes on, as in Unity.
        /// </summary>
        internal static bool Call(MonoBehaviour b, string name, object arg, bool hasArg, bool rethrow = false)
        {
            MethodInfo m = Find(b.GetType(), name, hasArg ? 1 : 0);
            if (m == null) return false;
            try
            {
                object result = m.Invoke(b, m.GetParameters().Length == 1 ? new[] { arg } : null);
                if (result is IEnumerator e) b.StartCoroutine(e);
            }
            catch (TargetInvocationException ex)
            {
                if (rethrow) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                Debug.LogException(ex.InnerException);
            }
            return true;
        }

        internal static bool Send(GameObject g, string name, object arg, bool hasArg, bool requireReceiver)
        {
            if (!g || !g.activeInHierarchy) return false;
            bool received = false;
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray())
                received |= Call(b, name, arg, hasArg, true);
            if (!received && requireReceiver) Debug.LogError("SendMessage " + name + " has no receiver!");
            return received;
        }

        internal static void SendUpwards(GameObject g, string name)
        {
            bool received = false;
            for (Transform t = g.transform; t != null; t = t.parent) received |= Send(t.gameObject, name, null, false, false);
            if (!received) Debug.LogError("SendMessage " + name + " has no receiver!");
        }

        internal static void Broadcast(GameObject g, string name)
        {
            bool received = false;
            foreach (GameObject x in g.transform.Tree().ToArray()) received |= Send(x, name, null, false, false);
            if (!received) Debug.LogError("BroadcastMessage " + name + " has no receiver!");
        }
    }
}
