// Stand-in for the Unity engine (not the engine itself): the scene's objects, the frame clock that
// the console host drives, messages by name, Invoke and coroutines. Only what the scripts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The host's handle on the engine: it ticks frames, presses keys and loads the scene.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> PendingStart = new List<MonoBehaviour>();
        internal static readonly List<Object> PendingDestroy = new List<Object>();
        internal static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
        public static readonly List<string> Log = new List<string>();
        public static readonly List<string> Errors = new List<string>();
        public static Action SceneLoader;
        internal static string SceneToLoad;
        public static float Time;

        public static IEnumerable<GameObject> All => Objects.ToArray();

        public static void Tick(float dt)
        {
            Time += dt;
            foreach (MonoBehaviour mb in PendingStart.ToArray())
            {
                if (mb.destroyed || !mb.isActiveAndEnabled) continue;
                PendingStart.Remove(mb);
                mb.started = true;
                Call(mb, "Start");
            }
            foreach (GameObject go in Objects.ToArray())
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour mb && mb.started && mb.isActiveAndEnabled && !mb.destroyed)
                        Call(mb, "Update");
            foreach (GameObject go in Objects.ToArray())
                foreach (Component c in go.components.ToArray())
                {
                    if (c.destroyed) continue;
                    if (c is MonoBehaviour mb) mb.RunTimers();
                    else if (c is AudioSource a) a.Advance(dt);
                    else if (c is Animation an && go.activeInHierarchy) an.Advance(dt);
                }
            Keys.Clear();
            foreach (Object o in PendingDestroy.ToArray()) o.DestroyNow();
            PendingDestroy.Clear();
            if (SceneToLoad != null)
            {
                SceneToLoad = null;
                foreach (GameObject go in Objects.ToArray()) go.DestroyNow();
                Objects.Clear();
                PendingStart.Clear();
                SceneLoader?.Invoke();
            }
        }

        /// <summary>Runs frames of the given length until the seconds have passed.</summary>
        public static void Run(float seconds, float frame = 0.02f)
        {
            for (float t = 0; t < seconds - 1e-4f; t += frame) Tick(frame);
        }

        public static void PressKey(KeyCode key) => Keys.Add(key);

        /// <summary>Sends an application message (focus, pause, quit) to every active script.</summary>
        public static void Broadcast(string message, params object[] args)
        {
            foreach (GameObject go in Objects.ToArray())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components.ToArray())
                        if (c is MonoBehaviour mb && mb.enabled) Call(mb, message, args);
        }

        /// <summary>Calls a method by name, public or not, as the engine's messages do. Exceptions are logged.</summary>
        internal static bool Call(object target, string name, params object[] args)
        {
            MethodInfo m = Find(target.GetType(), name, args.Length);
            if (m == null) return false;
            try
            {
                object r = m.Invoke(target, m.GetParameters().Length == 0 ? null : args);
                if (r is IEnumerator e && target is MonoBehaviour mb) mb.StartCoroutine(e);
            }
            catch (TargetInvocationException ex)
            {
                Debug.LogException(ex.InnerException ?? ex);
            }
            return true;
        }

        internal static MethodInfo Find(Type t, string name, int argc)
        {
            for (; t != null && t != typeof(object); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length <= argc)
                        return m;
            return null;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Log.Add(message?.ToString());

        public static void LogError(object message)
        {
            Engine.Log.Add("Error: " + message);
            Engine.Errors.Add(message?.ToString());
        }

        public static void LogException(Exception e) => LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
    }

    public class Object
    {
        internal bool destroyed;
        public string name { get; set; }

        public static void Destroy(Object obj)
        {
            if (obj != null && !Engine.PendingDestroy.Contains(obj)) Engine.PendingDestroy.Add(obj);
        }

        /// <summary>
        /// This only marks the object, while Unity also calls OnDisable and OnDestroy on the
        /// scripts it destroys; this stub calls neither, here or on a scene reload.
        /// </summary>
        internal virtual void DestroyNow() => destroyed = true;

        public static bool operator ==(Object a, Object b)
        {
            bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => o != null;
        public override bool Equals(object o) => o is Object other ? this == other : o == null && destroyed;
        public override int GetHashCode() => base.GetHashCode();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.Objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => activeSelfValue;
        public bool activeInHierarchy => activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour mb)
            {
                Engine.PendingStart.Add(mb);
                if (activeInHierarchy) mb.Activate();
            }
            return c;
        }

        public T GetComponent<T>() where T : class => GetComponent(typeof(T)) as T;

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        /// <summary>
        /// Unlike GetComponent, this also returns components already destroyed on an object that is
        /// still alive, while Unity leaves destroyed ones out.
        /// </summary>
        public T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();

        public void SetActive(bool value)
        {
            if (activeSelfValue == value) return;
            bool was = activeInHierarchy;
            activeSelfValue = value;
            if (!was && activeInHierarchy) ForTree(mb => mb.Activate());
            if (was && !activeInHierarchy) ForTree(mb => mb.Deactivate());
        }

        void ForTree(Action<MonoBehaviour> act)
        {
            foreach (GameObject go in Engine.Objects.ToArray())
            {
                if (go != this && !go.transform.IsChildOf(transform)) continue;
                if (go != this && !go.activeSelfValue) continue;
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour mb) act(mb);
            }
        }

        public void SendMessage(string methodName)
        {
            bool received = false;
            if (activeInHierarchy)
                foreach (Component c in components.ToArray())
                    if (c is MonoBehaviour mb && !mb.destroyed) received |= Engine.Call(mb, methodName);
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in Engine.Objects)
                if (go.tag == tag && go.activeInHierarchy && !go.destroyed) return go;
            return null;
        }

        internal override void DestroyNow()
        {
            destroyed = true;
            foreach (Component c in components) c.destroyed = true;
            Engine.Objects.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
        public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public bool IsChildOf(Transform t)
        {
            // The walk starts at the parent, so a transform is not a child of itself here, while
            // Unity's IsChildOf returns true for the transform itself.
            for (Transform p = parent; p != null; p = p.parent)
                if (p == t) return true;
            return false;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        readonly List<(float due, string method)> invokes = new List<(float, string)>();
        readonly List<(float due, IEnumerator routine)> routines = new List<(float, IEnumerator)>();

        internal void Activate()
        {
            if (!awoken)
            {
                awoken = true;
                Engine.Call(this, "Awake");
            }
            if (enabled) Engine.Call(this, "OnEnable");
        }

        internal void Deactivate()
        {
            routines.Clear();
            if (enabled) Engine.Call(this, "OnDisable");
        }

        public void Invoke(string methodName, float time) => invokes.Add((Engine.Time + time, methodName));
        public void CancelInvoke() => invokes.Clear();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Step(routine);
            return new Coroutine();
        }

        public void StopAllCoroutines() => routines.Clear();

        void Step(IEnumerator routine)
        {
            try
            {
                if (!routine.MoveNext()) return;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return;
            }
            // Any yield other than WaitForSeconds waits one frame, while Unity waits for a yielded
            // coroutine or enumerator to finish.
            float wait = routine.Current is WaitForSeconds w ? w.seconds : 0f;
            routines.Add((Engine.Time + wait, routine));
        }

        internal void RunTimers()
        {
            foreach (var inv in invokes.ToArray())
                if (inv.due <= Engine.Time + 1e-5f && invokes.Remove(inv) && !destroyed)
                    Engine.Call(this, inv.method);
            // Coroutines pause while the script is disabled, while in Unity they keep running when
            // only enabled is false and stop when the object is deactivated.
            if (!isActiveAndEnabled) return;
            foreach (var r in routines.ToArray())
                if (r.due <= Engine.Time + 1e-5f && routines.Remove(r) && !destroyed)
                    Step(r.routine);
        }
    }

    public class Coroutine
    {
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.Keys.Contains(key);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Carried out at the end of the frame: every object goes and the host's loader builds the scene again.</summary>
        public static void LoadScene(string sceneName) => Engine.SceneToLoad = sceneName;
    }
}
