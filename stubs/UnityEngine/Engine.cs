// The player's handle on the Unity stand-in (not Unity API): it keeps the running objects, prefabs and coroutines,
// runs one frame per Step (FixedUpdate and physics, Start, Update, coroutines, destroys), feeds input, and resets between tests.
// Every call into game code is guarded: an exception is printed, counted in Errors, and only that call ends.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Every frame is a fixed 1/60 s of unscaled time here, unlike Unity, whose frame time
        /// varies from frame to frame.
        /// </summary>
        public const float FrameSeconds = 1f / 60f;

        public static Action<string> Output = Console.WriteLine;
        public static Action<AudioSource> OnPlay;
        // Application.LoadLevel: the player's scene builder, run at the end of the frame it was asked in.
        public static Action OnLoadLevel;
        internal static bool loadLevel;
        public static int Errors;
        // While true, AddComponent does not call Awake; EndLoading calls it on everything, in creation order.
        public static bool Loading;
        public static int Frame { get; private set; }
        public static float Now { get { return (float)now; } }

        static double now;
        static readonly List<GameObject> live = new List<GameObject>();
        static readonly HashSet<GameObject> liveSet = new HashSet<GameObject>(ReferenceEqualityComparer.Instance);
        static readonly List<GameObject> prefabs = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(Object obj, double at)> timedDestroys = new List<(Object, double)>();
        static readonly List<Object> frameDestroys = new List<Object>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void Log(string line) { Output?.Invoke(line); }

        // Live (non-prefab, not destroyed) objects in creation order.
        public static IEnumerable<GameObject> Objects
        {
            get { for (int i = 0; i < live.Count; i++) if (!live[i].destroyed) yield return live[i]; }
        }

        public static void Reset(string prefsPath)
        {
            foreach (var go in live) Kill(go);
            foreach (var go in prefabs) Kill(go);
            live.Clear(); liveSet.Clear(); prefabs.Clear(); coroutines.Clear();
            timedDestroys.Clear(); frameDestroys.Clear();
            Physics2D.Clear(); Input.Clear(); Resources.ClearCache();
            Time.timeScale = 1; Time.scaledTime = 0; now = 0; Frame = 0;
            AudioListener.volume = 1;
            // Each reset seeds Random with 1, so runs repeat exactly, unlike Unity, which does not
            // start from the same seed on every run.
            Random.InitState(1);
            Loading = false; Errors = 0;
            PlayerPrefs.Load(prefsPath);
        }

        public static void EndLoading()
        {
            Loading = false;
            foreach (var go in new List<GameObject>(Objects))
                foreach (var c in go.components.ToArray()) CallAwake(c);
        }

        // The object becomes a template only: no Find, no tags, no Update, no physics, no Awake.
        public static void MakePrefab(GameObject go)
        {
            live.Remove(go); liveSet.Remove(go);
            go.isPrefab = true;
            prefabs.Add(go);
        }

        public static void SetTouches(params Touch[] touches) { Input.touches.Clear(); Input.touches.AddRange(touches); }
        public static void SetMouse(Vector3 pos, bool down, bool held, bool up)
        {
            Input.mousePosition = pos; Input.mouseDown = down; Input.mouseHeld = held; Input.mouseUp = up;
        }

        // One frame of 1/60 s (game time scaled by Time.timeScale).
        public static void Step()
        {
            Frame++;
            now += FrameSeconds;
            Time.scaledTime += Time.deltaTime;
            // FixedUpdate and physics run exactly once per frame here, using that frame's
            // deltaTime. Unity runs them on a separate fixed timestep, zero or more times per
            // frame.
            if (Time.timeScale > 0) {
                foreach (var go in new List<GameObject>(Objects))
                    foreach (var c in go.components.ToArray())
                        if (c is MonoBehaviour mb && mb.enabled && mb.started && Alive(mb)) Run(mb, "FixedUpdate", null);
                Physics2D.Step(Time.deltaTime);
            }

            var objects = new List<GameObject>(Objects);
            foreach (var go in objects)
                foreach (var c in go.components.ToArray())
                    if (c is MonoBehaviour mb && mb.enabled && !mb.started && Alive(mb))
                    {
                        CallAwake(mb);
                        mb.started = true;
                        Run(mb, "Start", null);
                    }
            foreach (var go in objects)
                foreach (var c in go.components.ToArray())
                    if (c is MonoBehaviour mb && mb.enabled && mb.started && Alive(mb)) Run(mb, "Update", null);

            foreach (var co in coroutines.ToArray())
            {
                if (co.done) continue;
                if (!Alive(co.owner)) { co.done = true; continue; }
                if (Ready(co)) Advance(co);
            }
            coroutines.RemoveAll(co => co.done);

            Input.EndFrame();
            var due = new List<Object>();
            timedDestroys.RemoveAll(d => { bool ripe = d.at <= Time.scaledTime + 1e-6; if (ripe) due.Add(d.obj); return ripe; });
            due.AddRange(frameDestroys);
            frameDestroys.Clear();
            foreach (var obj in due) DestroyNow(obj);
            if (loadLevel) { loadLevel = false; OnLoadLevel?.Invoke(); }
        }

        // ---- objects ----

        internal static void Register(GameObject go) { live.Add(go); liveSet.Add(go); }
        internal static bool IsLive(GameObject go) { return (object)go != null && !go.destroyed && liveSet.Contains(go); }
        static bool Alive(Component c) { return (object)c != null && !c.destroyed && IsLive(c.gameObject); }

        static void Kill(GameObject go)
        {
            go.destroyed = true;
            foreach (var c in go.components) c.destroyed = true;
        }

        internal static void DestroyLater(Object obj, float seconds, bool endOfFrame)
        {
            if ((object)obj == null) return;
            if (endOfFrame || seconds <= 0) frameDestroys.Add(obj);
            else timedDestroys.Add((obj, Time.scaledTime + seconds));
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                Kill(go);
                live.Remove(go); liveSet.Remove(go); prefabs.Remove(go);
            }
            else if (obj is Component c)
            {
                // Destroying a Transform is ignored silently here; Unity refuses it too, but it
                // logs an error.
                if (c is Transform) return;
                c.destroyed = true;
                c.gameObject.components.RemoveAll(x => ReferenceEquals(x, c));
            }
            else obj.destroyed = true;
            foreach (var co in coroutines) if (!Alive(co.owner)) co.done = true;
        }

        // A live copy of a GameObject: same tag, a copy of every component (fields copied, references to the
        // original object or its components pointed at the copy's counterparts), then Awake on the copies.
        internal static GameObject Clone(GameObject source, Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(source.name + "(Clone)");
            clone.tag = source.tag;
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            clone.transform.localScale = source.transform.localScale;
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance) { [source] = clone, [source.transform] = clone.transform };
            var copies = new List<Component>();
            foreach (var c in source.components)
            {
                if (c is Transform) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                foreach (var f in Fields(c.GetType())) f.SetValue(copy, f.GetValue(c));
                copy.gameObject = clone;
                copy.destroyed = copy.awoken = copy.started = false;
                clone.components.Add(copy);
                copies.Add(copy);
                map[c] = copy;
            }
            foreach (var copy in copies)
                foreach (var f in Fields(copy.GetType()))
                {
                    object v = f.GetValue(copy);
                    if (v != null && map.TryGetValue(v, out object counterpart)) f.SetValue(copy, counterpart);
                }
            if (!Loading) foreach (var copy in clone.components.ToArray()) CallAwake(copy);
            return clone;
        }

        static IEnumerable<FieldInfo> Fields(Type t)
        {
            for (; t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    yield return f;
        }

        // ---- calling game code ----

        // A method of the game class (public or not, base classes included) with no or one parameter; cached.
        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; found == null && t != null && !IsEngineType(t); t = t.BaseType)
                foreach (var m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    if (m.Name == name && m.GetParameters().Length <= 1) { found = m; break; }
            methods[(type, name)] = found;
            return found;
        }
        static bool IsEngineType(Type t) { return t == typeof(object) || t.Namespace == "UnityEngine" || t.Namespace == "UnityEngine.UI"; }

        internal static void CallAwake(Component c)
        {
            if (c.awoken) return;
            c.awoken = true;
            if (c is MonoBehaviour mb) Run(mb, "Awake", null);
        }

        // Sends a message to every MonoBehaviour of the object that has the method.
        internal static void SendMessage(GameObject go, string method, object arg)
        {
            foreach (var c in go.components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed) Run(mb, method, arg);
        }

        // Calls the method if the class has it; a returned IEnumerator runs as a coroutine of that behaviour.
        static void Run(MonoBehaviour target, string method, object arg)
        {
            MethodInfo m = FindMethod(target.GetType(), method);
            if (m == null) return;
            object result;
            try { result = m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { arg }, null); }
            catch (Exception ex) { Report(target, method, ex); return; }
            if (result is IEnumerator routine) StartCoroutine(target, routine, method);
        }

        static void Report(Component target, string method, Exception ex)
        {
            Errors++;
            Log("Exception in " + target.GetType().Name + "." + method + ": " + ex.GetType().Name + ": " + ex.Message + " at " + GameLine(ex));
        }

        // The first stack line that is not engine or framework code.
        static string GameLine(Exception ex)
        {
            string[] lines = (ex.StackTrace ?? "").Split('\n');
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.StartsWith("at ")) line = line.Substring(3);
                if (line.Length > 0 && !line.StartsWith("UnityEngine.") && !line.StartsWith("System.")) return line;
            }
            return lines[0].Trim();
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            if (routine == null) return null;
            if (name == null)
            {
                // compiler-made iterator classes are named "<Method>d__N"
                string n = routine.GetType().Name;
                int close = n.IndexOf('>');
                name = n.StartsWith("<") && close > 1 ? n.Substring(1, close - 1) : n;
            }
            var co = new Coroutine(owner, routine, name);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (var co in coroutines) if (ReferenceEquals(co.owner, owner)) co.done = true;
        }

        static bool Ready(Coroutine co)
        {
            if (Frame <= co.lastFrame) return false;
            if (co.waitingFor != null) return co.waitingFor.done;
            if (co.resumeAt >= 0) return Time.scaledTime >= co.resumeAt - 1e-6;
            return true;
        }

        // Runs the coroutine up to its next yield and records what it waits for.
        static void Advance(Coroutine co)
        {
            co.lastFrame = Frame; co.resumeAt = -1; co.waitingFor = null;
            bool more;
            try { more = co.routine.MoveNext(); }
            catch (Exception ex) { Report(co.owner, co.methodName, ex); more = false; }
            if (!more) { co.done = true; return; }
            object y = co.routine.Current;
            if (y is WaitForSeconds w) co.resumeAt = Time.scaledTime + w.seconds;
            else if (y is Coroutine other) co.waitingFor = other;
            else if (y is IEnumerator nested) co.waitingFor = StartCoroutine(co.owner, nested, null);
        }
    }
}
