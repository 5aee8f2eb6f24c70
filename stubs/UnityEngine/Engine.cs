// Stand-in for the Unity engine: the frame loop that Unity's player runs, and the scenes it loads.
// The host (player/) registers a builder for each scene and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float step = 0.02f;
        public static TextWriter Out = Console.Out;
        public static List<GameObject> objects = new List<GameObject>();
        public static KeyCode key;
        public static bool quit;
        internal static string next;
        static int frame;
        static Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static List<Routine> routines = new List<Routine>();
        static List<(GameObject target, int due)> destroys = new List<(GameObject target, int due)>();

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int due;
        }

        public static int Frames(float seconds)
        {
            return (int)Math.Ceiling(seconds / step - 0.001);
        }

        public static void Register(string scene, Action build)
        {
            builders[scene] = build;
        }

        public static void Load(string scene)
        {
            objects.Clear();
            routines.Clear();
            destroys.Clear();
            next = null;
            builders[scene]();
        }

        /// <summary>
        /// Each frame advances exactly step seconds with one FixedUpdate, unlike Unity, whose frame
        /// time varies and which may run FixedUpdate zero or several times a frame. Only Start,
        /// FixedUpdate and Update are sent, never Awake, OnEnable or LateUpdate.
        /// </summary>
        public static void Frame(Action input = null)
        {
            frame++;
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            List<Animator> animators = new List<Animator>();
            foreach (GameObject o in objects)
            {
                behaviours.AddRange(o.GetComponents<MonoBehaviour>());
                animators.AddRange(o.GetComponents<Animator>());
            }
            foreach (MonoBehaviour b in behaviours)
            {
                if (!b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            if (input != null)
            {
                input();
            }
            foreach (MonoBehaviour b in behaviours)
            {
                Call(b, "FixedUpdate");
            }
            foreach (MonoBehaviour b in behaviours)
            {
                Call(b, "Update");
            }
            foreach (Routine r in routines.ToArray())
            {
                if (r.due <= frame && routines.Remove(r))
                {
                    Step(r);
                }
            }
            foreach (Animator a in animators)
            {
                a.time += step;
            }
            foreach ((GameObject target, int due) d in destroys.ToArray())
            {
                if (d.due <= frame)
                {
                    destroys.Remove(d);
                    Remove(d.target);
                }
            }
            key = KeyCode.None;
            if (next != null && !quit)
            {
                Out.WriteLine("scene " + next);
                Load(next);
            }
        }

        static void Call(MonoBehaviour b, string name)
        {
            MethodInfo method = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                method.Invoke(b, null);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Step(new Routine { owner = owner, body = body });
        }

        static void Step(Routine r)
        {
            if (!r.body.MoveNext())
            {
                return;
            }
            WaitForSeconds wait = r.body.Current as WaitForSeconds;
            // Any yielded value other than WaitForSeconds, including a nested coroutine, resumes
            // on the next frame, whereas Unity waits for a nested coroutine to finish.
            r.due = frame + (wait == null ? 1 : Frames(wait.seconds));
            routines.Add(r);
        }

        internal static void Destroy(GameObject target, float seconds)
        {
            destroys.Add((target, frame + Frames(seconds)));
        }

        static void Remove(GameObject target)
        {
            objects.RemoveAll(o => o.IsInside(target));
            routines.RemoveAll(r => r.owner.gameObject.IsInside(target));
        }
    }
}
