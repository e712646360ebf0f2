// Stand-in for the Unity player loop. Each call to Player.Frame() is one frame: Start for the
// scripts that have not started, Update, coroutines and Invoke calls that are due, OnGUI, the
// coroutines waiting for the end of the frame, then the objects destroyed during the frame.
// An exception thrown by a script is logged, as Unity logs it, and the loop goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<Delayed> delayed = new List<Delayed>();
        private static readonly List<Object> doomed = new List<Object>();
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        private static int frameCount;

        private class Delayed
        {
            public MonoBehaviour owner;
            public string method;
            public float due;
            public int frame;
        }

        /// <summary>Runs one frame of 1/60 s times Time.timeScale.</summary>
        public static void Frame()
        {
            // No FixedUpdate or LateUpdate is ever called, though Unity calls them as part of its
            // frame.
            frameCount++;
            Time.Advance();
            foreach (MonoBehaviour script in Scripts())
            {
                if (Running(script) && !script.started)
                {
                    script.started = true;
                    Call(script, "Start");
                }
            }
            foreach (MonoBehaviour script in Scripts())
            {
                if (Running(script) && script.started) Call(script, "Update");
            }
            Resume(false);
            foreach (Delayed call in delayed.ToArray())
            {
                if (call.frame >= frameCount || Time.time < call.due) continue;
                delayed.Remove(call);
                if (call.owner) Call(call.owner, call.method);
            }
            foreach (MonoBehaviour script in Scripts())
            {
                if (Running(script)) Call(script, "OnGUI");
            }
            Resume(true);
            foreach (Object obj in doomed.ToArray()) Remove(obj);
            doomed.Clear();
        }

        /// <summary>Runs the given number of frames.</summary>
        public static void Run(int frames)
        {
            for (int i = 0; i < frames; i++) Frame();
        }

        /// <summary>Empties the scene and sets time back to its start, as a fresh launch of the player.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects)
            {
                go.destroyed = true;
                foreach (Component c in go.components) c.destroyed = true;
            }
            objects.Clear();
            coroutines.Clear();
            delayed.Clear();
            doomed.Clear();
            frameCount = 0;
            Time.Reset();
            Resources.Unload();
        }

        private static List<MonoBehaviour> Scripts()
        {
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
            {
                foreach (Component c in go.components)
                {
                    if (c is MonoBehaviour script) scripts.Add(script);
                }
            }
            return scripts;
        }

        private static bool Running(MonoBehaviour script)
        {
            return !script.destroyed && script.awoken && script.enabled && script.gameObject.activeInHierarchy;
        }

        internal static void Added(MonoBehaviour script)
        {
            if (script.gameObject.activeInHierarchy) Wake(script);
        }

        private static void Wake(MonoBehaviour script)
        {
            if (!script.awoken)
            {
                script.awoken = true;
                Call(script, "Awake");
            }
            if (script.enabled && !script.enabledCalled && !script.destroyed && script.gameObject.activeInHierarchy)
            {
                script.enabledCalled = true;
                Call(script, "OnEnable");
            }
        }

        private static void Sleep(MonoBehaviour script)
        {
            coroutines.RemoveAll(c => c.owner == (object)script);
            if (script.enabledCalled)
            {
                script.enabledCalled = false;
                Call(script, "OnDisable");
            }
        }

        internal static void ActiveChanged(GameObject go, bool was)
        {
            if (go.activeInHierarchy != was) Toggle(go, !was);
        }

        private static void Toggle(GameObject go, bool active)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour script && !script.destroyed)
                {
                    if (active) Wake(script);
                    else Sleep(script);
                }
            }
            for (int i = 0; i < go.transform.childCount; i++)
            {
                GameObject child = go.transform.GetChild(i).gameObject;
                if (child.activeSelf) Toggle(child, active);
            }
        }

        internal static void EnabledChanged(MonoBehaviour script)
        {
            if (!script.awoken || !script.gameObject.activeInHierarchy) return;
            if (script.enabled) Wake(script);
            else if (script.enabledCalled)
            {
                script.enabledCalled = false;
                Call(script, "OnDisable");
            }
        }

        internal static void Destroy(Object obj)
        {
            if (obj && !doomed.Contains(obj)) doomed.Add(obj);
        }

        private static void Remove(Object obj)
        {
            // A Transform falls to the last branch and is only marked destroyed, staying in its
            // object's component list, while Unity refuses to destroy a Transform and logs an
            // error.
            if (obj is GameObject go)
            {
                if (go.destroyed) return;
                for (int i = go.transform.childCount - 1; i >= 0; i--) Remove(go.transform.GetChild(i).gameObject);
                foreach (Component c in go.components.ToArray()) RemoveComponent(c);
                go.transform.SetParent(null);
                go.destroyed = true;
                objects.Remove(go);
            }
            else if (obj is Component c && !(c is Transform) && !c.destroyed)
            {
                RemoveComponent(c);
                c.gameObject.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        private static void RemoveComponent(Component c)
        {
            if (c is MonoBehaviour script)
            {
                Sleep(script);
                if (script.awoken) Call(script, "OnDestroy");
                delayed.RemoveAll(d => d.owner == (object)script);
            }
            c.destroyed = true;
        }

        private static MethodInfo Method(Type type, string name, int parameters)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length == parameters) return m;
                }
            }
            return null;
        }

        /// <summary>Calls the script's method of that name, of any access, logging what it throws.</summary>
        internal static bool Call(MonoBehaviour script, string name)
        {
            MethodInfo method;
            if (!methods.TryGetValue((script.GetType(), name), out method))
            {
                method = Method(script.GetType(), name, 0);
                methods[(script.GetType(), name)] = method;
            }
            if (method == null) return false;
            object result = Run(script, method, null);
            // Any method called this way that returns an IEnumerator, Update and OnGUI included,
            // runs as a coroutine, whereas Unity accepts coroutines only for some messages such as
            // Start.
            if (result is IEnumerator routine) StartCoroutine(script, routine);
            return true;
        }

        /// <summary>Calls a method of that name that takes the value, or else one that takes nothing.</summary>
        internal static bool Call(MonoBehaviour script, string name, object value)
        {
            MethodInfo method = Method(script.GetType(), name, 1);
            if (method == null) return Call(script, name);
            Run(script, method, new object[] { value });
            return true;
        }

        internal static object Invoke(MonoBehaviour script, string name, params object[] args)
        {
            MethodInfo method = Method(script.GetType(), name, args.Length);
            if (method == null)
            {
                Debug.LogError("Coroutine '" + name + "' couldn't be started!");
                return null;
            }
            return Run(script, method, args);
        }

        private static object Run(MonoBehaviour script, MethodInfo method, object[] args)
        {
            try
            {
                return method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return null;
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour script, IEnumerator routine)
        {
            if (routine == null) return null;
            if (!script.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + script.name + "' is inactive!");
                return null;
            }
            Coroutine coroutine = new Coroutine { owner = script, routine = routine };
            if (Step(coroutine)) coroutines.Add(coroutine);
            return coroutine;
        }

        private static bool Step(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return false;
            }
            c.frame = frameCount;
            // Only WaitForSeconds and WaitForEndOfFrame are honoured; any other yielded value, a
            // nested Coroutine included, waits one frame, whereas Unity waits for a nested
            // coroutine to finish.
            c.wait = c.routine.Current;
            if (c.wait is WaitForSeconds seconds) c.due = Time.time + seconds.seconds;
            return true;
        }

        private static void Resume(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (!coroutines.Contains(c)) continue;
                bool ready = endOfFrame ? c.wait is WaitForEndOfFrame
                    : !(c.wait is WaitForEndOfFrame) && c.frame < frameCount && (!(c.wait is WaitForSeconds) || Time.time >= c.due);
                if (!ready) continue;
                if (!c.owner || !Step(c)) coroutines.Remove(c);
            }
        }

        internal static void Later(MonoBehaviour script, string method, float time)
        {
            delayed.Add(new Delayed { owner = script, method = method, due = Time.time + time, frame = frameCount });
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object wait;
        internal float due;
        internal int frame;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame
    {
    }

    public static class Time
    {
        internal static float time;
        private static float scale = 1;

        public static float deltaTime { get; private set; }

        public static float timeScale
        {
            get { return scale; }
            set { scale = value; }
        }

        internal static void Advance()
        {
            deltaTime = 1f / 60f * scale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            time = 0;
            scale = 1;
            deltaTime = 0;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            // A null message writes an empty line here, where Unity prints "Null".
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }

        internal static void LogException(Exception e)
        {
            // The first frame outside the runtime's own code says where the script failed.
            string where = "";
            foreach (string frame in (e.StackTrace ?? "").Split('\n'))
            {
                where = frame.Trim();
                if (!where.StartsWith("at System.")) break;
            }
            LogError(e.GetType().Name + ": " + e.Message + (where.Length > 0 ? "\n  " + where : ""));
        }
    }
}
