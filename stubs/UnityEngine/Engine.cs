// Stand-in for what the Unity engine does as host: frames, Invoke, messages, prefabs, scene loads
// and the record of what OnGUI drew. No physics solver, renderer or input system: the host hands
// in contacts (SendMessage), taps (tap) and the device's tilt (Input.acceleration).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public struct Mark
        {
            public string kind, text;
            public Rect rect;
        }

        class Pending
        {
            public MonoBehaviour target;
            public string method;
            public float due;
        }

        /// <summary>The loaded scene's objects, active or not.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();

        /// <summary>What the last OnGUI pass drew, in screen pixels, y down.</summary>
        public static readonly List<Mark> drawn = new List<Mark>();

        /// <summary>A point the player taps; the first button of the next pass that holds it takes it.</summary>
        public static Vector2? tap;

        internal static string[] sceneNames;
        internal static Action<int> buildScene;
        static readonly List<Pending> invokes = new List<Pending>();

        /// <summary>The build's scene names in index order, and what builds scene n's objects.</summary>
        public static void SetScenes(string[] names, Action<int> build)
        {
            sceneNames = names;
            buildScene = build;
        }

        /// <summary>An object outside the scene: not updated, not found, only copied by Instantiate.</summary>
        public static GameObject Prefab(string name)
        {
            GameObject g = new GameObject(name);
            objects.Remove(g);
            return g;
        }

        /// <summary>One frame of 1/60 s: Start, Update, bodies, due Invokes, then one OnGUI pass.</summary>
        public static void Frame()
        {
            Time.deltaTime = Time.timeScale / 60;
            Time.time += Time.deltaTime;
            Each(b =>
            {
                if (!b.started)
                {
                    b.started = true;
                    Call(b, "Start", null);
                }
            });
            Started("Update");
            foreach (GameObject g in objects.Where(g => g.activeSelf).ToArray())
            {
                Rigidbody2D body = g.GetComponent<Rigidbody2D>();
                if (body != null)
                    g.transform.position = g.transform.position + new Vector3(body.velocity.x, body.velocity.y, 0) * Time.deltaTime;
            }
            foreach (Pending c in invokes.Where(c => c.due <= Time.time).ToArray())
                if (invokes.Remove(c))
                    Call(c.target, c.method, null);
            GUI.NewPass();
            Started("OnGUI");
        }

        internal static void Schedule(MonoBehaviour target, string method, float delay)
        {
            invokes.Add(new Pending { target = target, method = method, due = Time.time + delay });
        }

        internal static void Drop(GameObject g)
        {
            g.destroyed = true;
            objects.Remove(g);
            invokes.RemoveAll(c => c.target.gameObject == g);
        }

        /// <summary>Calls a message by name, as Unity does: private methods too, with or without its argument.</summary>
        internal static void Call(MonoBehaviour b, string name, object arg)
        {
            MethodInfo m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null)
                m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg });
        }

        static void Started(string message)
        {
            Each(b =>
            {
                if (b.started)
                    Call(b, message, null);
            });
        }

        /// <summary>Each enabled behaviour of an active object, checked as it comes up.</summary>
        static void Each(Action<MonoBehaviour> act)
        {
            foreach (GameObject g in objects.ToArray())
                foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray())
                    if (!g.destroyed && g.activeSelf && b.enabled)
                        act(b);
        }
    }
}
