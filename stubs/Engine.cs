// Stand-in for Unity: the frame loop, coroutines, time, input, the console and scene loading.
// Engine is the host's part: the program that plays a scene builds it and calls Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static string sceneToLoad;

        /// <summary>
        /// Handed the name of a scene that LoadScene asked for, once the old one is gone, to build it.
        /// </summary>
        public static Action<string> sceneLoader;

        /// <summary>
        /// One frame: Awake, Start, Update, coroutine steps, trigger checks, then the destroys and a
        /// scene load.
        /// </summary>
        public static void Frame()
        {
            Time.frameCount++;
            Input.NextFrame();
            foreach (MonoBehaviour b in Scripts().Where(b => !b.awake))
            {
                b.awake = true;
                b.Send("Awake", null);
            }
            foreach (MonoBehaviour b in Scripts().Where(b => b.enabled && !b.started))
            {
                b.started = true;
                b.Send("Start", null);
            }
            foreach (MonoBehaviour b in Scripts())
            {
                if (b.enabled)
                {
                    b.Send("Update", null);
                }
            }
            foreach (Coroutine c in routines.ToArray())
            {
                if (c.Ready)
                {
                    c.Step();
                }
            }
            routines.RemoveAll(c => c.done);
            Physics.CheckTriggers();
            foreach (Object o in doomed)
            {
                Remove(o);
            }
            doomed.Clear();
            if (sceneToLoad != null)
            {
                string scene = sceneToLoad;
                sceneToLoad = null;
                RemoveAll();
                SceneManager.lastLoaded = scene;
                sceneLoader?.Invoke(scene);
            }
        }

        /// <summary>
        /// Empties the world and the input, for a fresh scene.
        /// </summary>
        public static void Clear()
        {
            RemoveAll();
            doomed.Clear();
            sceneToLoad = null;
            SceneManager.lastLoaded = null;
            Input.Reset();
            Cursor.visible = true;
            AudioSource.started.Clear();
        }

        internal static Coroutine Run(Component owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner };
            c.stack.Push(routine);
            c.Step();
            routines.Add(c);
            return c;
        }

        static MonoBehaviour[] Scripts()
        {
            return components.OfType<MonoBehaviour>().Where(b => !b.destroyed).ToArray();
        }

        static void Remove(Object o)
        {
            GameObject go = o as GameObject;
            List<Component> gone = go != null ? go.components : new List<Component> { (Component)o };
            o.destroyed = true;
            objects.Remove(go);
            foreach (Component c in gone.ToArray())
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                components.Remove(c);
                routines.ForEach(r => r.done |= ReferenceEquals(r.owner, c));
            }
        }

        static void RemoveAll()
        {
            objects.ToList().ForEach(Remove);
            routines.Clear();
            Physics.touching.Clear();
        }
    }

    /// <summary>
    /// A running coroutine: a yielded IEnumerator runs nested, a yielded Coroutine is waited for.
    /// </summary>
    public class Coroutine
    {
        internal Component owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        int nextFrame;
        float resumeAt;
        Coroutine waitFor;

        internal bool Ready
        {
            get { return !done && Time.frameCount >= nextFrame && Time.time + 1e-4f >= resumeAt && (waitFor == null || waitFor.done); }
        }

        internal void Step()
        {
            try
            {
                while (stack.Count > 0)
                {
                    IEnumerator top = stack.Peek();
                    if (!top.MoveNext())
                    {
                        stack.Pop();
                        continue;
                    }
                    if (top.Current is IEnumerator nested)
                    {
                        stack.Push(nested);
                        continue;
                    }
                    nextFrame = Time.frameCount + 1;
                    resumeAt = top.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
                    waitFor = top.Current as Coroutine;
                    return;
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            done = true;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// Every frame lasts a fixed 1/60 s.
    /// </summary>
    public static class Time
    {
        public static int frameCount { get; internal set; }

        public static float time
        {
            get { return frameCount / 60f; }
        }

        public static float deltaTime
        {
            get { return 1f / 60f; }
        }
    }

    /// <summary>
    /// Keys by name ("e") and axes by name; the host presses, releases and sets them for the next frame.
    /// </summary>
    public static class Input
    {
        static readonly HashSet<string> held = new HashSet<string>();
        static HashSet<string> pressed = new HashSet<string>(), released = new HashSet<string>();
        static HashSet<string> down = new HashSet<string>(), up = new HashSet<string>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKey(string name)
        {
            return held.Contains(name);
        }

        public static bool GetKeyDown(string name)
        {
            return down.Contains(name);
        }

        public static bool GetKeyUp(string name)
        {
            return up.Contains(name);
        }

        public static float GetAxis(string axisName)
        {
            float value;
            return axes.TryGetValue(axisName, out value) ? value : 0;
        }

        public static void PressKey(string name)
        {
            held.Add(name);
            pressed.Add(name);
        }

        public static void ReleaseKey(string name)
        {
            held.Remove(name);
            released.Add(name);
        }

        /// <summary>
        /// Holds the axis at value until it is set again.
        /// </summary>
        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        internal static void NextFrame()
        {
            down = pressed;
            up = released;
            pressed = new HashSet<string>();
            released = new HashSet<string>();
        }

        internal static void Reset()
        {
            held.Clear();
            axes.Clear();
            pressed.Clear();
            released.Clear();
            NextFrame();
        }
    }

    /// <summary>
    /// Writes to standard error, as Unity's console would show it.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message ?? "Null");
        }

        public static void LogWarning(object message)
        {
            Console.Error.WriteLine("Warning: " + (message ?? "Null"));
        }

        public static void LogException(Exception exception)
        {
            Console.Error.WriteLine(exception.GetType().Name + ": " + exception.Message);
        }
    }

    public static class Cursor
    {
        public static bool visible = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The name of the scene loaded last, for the host.
        /// </summary>
        public static string lastLoaded;

        /// <summary>
        /// At the end of this frame every object of the scene is destroyed, then the host builds the
        /// named scene.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.sceneToLoad = sceneName;
        }
    }
}
