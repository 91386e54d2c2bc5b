// Stand-in for the Unity engine's player loop, not a rebuild: runs the scene in fixed frames, with Start, Update, Invoke and coroutines on scaled time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Every frame advances exactly 1/30 s times timeScale, unlike Unity, where the frame
        /// length varies from frame to frame.
        /// </summary>
        public const float frame = 1f / 30f;
        const double epsilon = 1e-6;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        internal class Pending
        {
            public MonoBehaviour owner;
            public string method;
            public double due;
            public float repeat;
        }

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
        }

        public static IList<GameObject> Objects { get { return objects.AsReadOnly(); } }

        // An empty scene at time 0.
        public static void Reset()
        {
            objects.Clear();
            invokes.Clear();
            routines.Clear();
            Time.now = 0;
            Time.timeScale = 1f;
            Physics.groundHeight = null;
        }

        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds / frame);
            for (int i = 0; i < frames; i++) Frame();
        }

        public static void Frame()
        {
            Time.now += frame * Time.timeScale;
            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.activeSelf) continue;
                foreach (Component c in go.components.ToArray())
                {
                    MonoBehaviour b = c as MonoBehaviour;
                    if (b != null && b.enabled) live.Add(b);
                }
            }
            foreach (MonoBehaviour b in live)
            {
                if (!b.started && !b.gameObject.destroyed)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            foreach (MonoBehaviour b in live)
            {
                if (b.enabled && !b.gameObject.destroyed) Call(b, "Update");
            }
            invokes.RemoveAll(p => p.owner.gameObject.destroyed);
            for (Pending next = NextDue(); next != null; next = NextDue())
            {
                if (next.repeat > 0) next.due += next.repeat;
                else invokes.Remove(next);
                Call(next.owner, next.method);
            }
            foreach (Routine r in routines.ToArray())
            {
                if (r.owner.gameObject.destroyed) routines.Remove(r);
                else if (r.resumeAt <= Time.now + epsilon)
                {
                    routines.Remove(r);
                    Step(r);
                }
            }
        }

        static Pending NextDue()
        {
            Pending next = null;
            foreach (Pending p in invokes)
            {
                if (p.due <= Time.now + epsilon && (next == null || p.due < next.due)) next = p;
            }
            return next;
        }

        // Runs a coroutine to its next yield and, unless it has ended, waits for what it yielded.
        internal static void Step(Routine r)
        {
            if (!r.body.MoveNext()) return;
            WaitForSeconds wait = r.body.Current as WaitForSeconds;
            r.resumeAt = Time.now + (wait != null ? wait.seconds : 0);
            routines.Add(r);
        }

        // Calls a message method with no arguments by name, private ones too; false if the behaviour has none.
        internal static bool Call(MonoBehaviour b, string name)
        {
            string key = b.GetType().FullName + "." + name;
            MethodInfo m;
            if (!methods.TryGetValue(key, out m))
            {
                for (Type t = b.GetType(); m == null && t != null; t = t.BaseType)
                {
                    m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                methods[key] = m;
            }
            if (m == null) return false;
            try
            {
                m.Invoke(b, null);
            }
            catch (TargetInvocationException e)
            {
                // An exception from a message method leaves Frame and skips the rest of that
                // frame, unlike Unity, which logs it and goes on with the next behaviour.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            return true;
        }
    }
}
