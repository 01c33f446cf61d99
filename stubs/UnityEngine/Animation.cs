// Stand-in for the Unity engine's legacy animation (not the engine itself): curves keep their keys,
// clips keep curves and events, and Animation plays clips on the frame clock and fires their events.
// Curves are not sampled onto transforms.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8
    }

    public struct Keyframe
    {
        public float time;
        public float value;

        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
        }
    }

    public class AnimationCurve
    {
        readonly List<Keyframe> list = new List<Keyframe>();

        /// <summary>A null array gives an empty curve, as in the engine.</summary>
        public AnimationCurve(params Keyframe[] keys)
        {
            if (keys != null) list.AddRange(keys.OrderBy(k => k.time));
        }

        public Keyframe[] keys => list.ToArray();
        public int length => list.Count;

        /// <summary>Refuses (returns -1) a key at a time that already has one, as the engine does.</summary>
        public int AddKey(float time, float value) => AddKey(new Keyframe(time, value));

        public int AddKey(Keyframe key)
        {
            if (list.Any(k => k.time == key.time)) return -1;
            int i = list.FindIndex(k => k.time > key.time);
            if (i < 0) i = list.Count;
            list.Insert(i, key);
            return i;
        }
    }

    public class AnimationEvent
    {
        public string functionName;
        public int intParameter;
        public float time;
    }

    public class AnimationClip : Object
    {
        public bool legacy;
        public WrapMode wrapMode;
        public readonly Dictionary<string, AnimationCurve> curves = new Dictionary<string, AnimationCurve>();
        public readonly List<AnimationEvent> events = new List<AnimationEvent>();

        public float length => curves.Values.SelectMany(c => c.keys).Select(k => k.time).DefaultIfEmpty(0f).Max();

        /// <summary>Keeps the curve under "path/type/property"; a null curve removes it.</summary>
        public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
        {
            string key = relativePath + "/" + type.Name + "/" + propertyName;
            if (curve == null) curves.Remove(key);
            else curves[key] = curve;
        }

        public void AddEvent(AnimationEvent evt) => events.Add(evt);
    }

    public class AnimationState
    {
        public AnimationClip clip;
        public string name;
        public float speed = 1f;
        public float time;
        public WrapMode wrapMode;
        public bool enabled;

        public static implicit operator bool(AnimationState s) => !(s is null);
    }

    public class Animation : Behaviour
    {
        readonly List<AnimationState> states = new List<AnimationState>();

        public IEnumerable<AnimationState> States => states;

        public AnimationState this[string name] => states.FirstOrDefault(s => s.name == name);

        public void AddClip(AnimationClip clip, string newName)
        {
            states.RemoveAll(s => s.name == newName);
            states.Add(new AnimationState { clip = clip, name = newName, wrapMode = clip.wrapMode });
        }

        public bool Play(string animation)
        {
            AnimationState st = this[animation];
            if (st == null)
            {
                Debug.LogError("The animation state " + animation + " could not be played because it couldn't be found!");
                return false;
            }
            foreach (AnimationState s in states) s.enabled = false;
            st.enabled = true;
            // Play rewinds even a state that is already playing, while Unity leaves an already
            // playing clip where it is and only stops the others.
            st.time = 0f;
            Fire(st, -1f, 0f);
            return true;
        }

        public void Stop()
        {
            foreach (AnimationState s in states)
            {
                s.enabled = false;
                s.time = 0f;
            }
        }

        public bool IsPlaying(string name) => this[name]?.enabled == true;

        internal void Advance(float dt)
        {
            foreach (AnimationState st in states.ToArray())
            {
                if (!st.enabled || st.clip == null || st.clip.destroyed) continue;
                float len = st.clip.length, from = st.time;
                st.time += dt * st.speed;
                Fire(st, from, st.time);
                if (len <= 0f || st.time < len) continue;
                if (st.wrapMode == WrapMode.Once || st.wrapMode == WrapMode.Default) Stop();
            }
        }

        /// <summary>Calls the events whose time play passes in (from, to], on every looped cycle.</summary>
        void Fire(AnimationState st, float from, float to)
        {
            float len = st.clip.length;
            bool wraps = st.wrapMode == WrapMode.Loop || st.wrapMode == WrapMode.PingPong;
            foreach (AnimationEvent e in st.clip.events.ToArray())
            {
                if (!wraps || len <= 0f)
                {
                    if (e.time > from && e.time <= to) Send(e);
                    continue;
                }
                for (float c = (float)Math.Floor(Math.Max(from, 0f) / len) * len; c <= to; c += len)
                    if (c + e.time > from && c + e.time <= to) Send(e);
            }
        }

        void Send(AnimationEvent e)
        {
            // The loop stops at the first script that has the method, while Unity calls the
            // event's function on every script of the object that has it.
            foreach (Component c in gameObject.components.ToArray())
                if (c is MonoBehaviour mb && Engine.Call(mb, e.functionName, e.intParameter)) return;
            Debug.LogError("AnimationEvent '" + e.functionName + "' has no receiver!");
        }
    }

    /// <summary>
    /// Empty here, while Unity's Animator has parameters, states and playback, none of which this
    /// stub gives.
    /// </summary>
    public class Animator : Behaviour
    {
    }
}
