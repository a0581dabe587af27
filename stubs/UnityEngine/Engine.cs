// Stand-in for the Unity engine: only the members that the scripts in src/ call, and the engine's
// own part (objects, scenes, frames, clicks), which the example program drives. No rendering,
// physics or input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static void Destroy(GameObject obj)
        {
            Engine.objects.Remove(obj);
        }

        public static void DontDestroyOnLoad(GameObject target)
        {
            target.kept = true;
        }
    }

    public class GameObject : Object
    {
        public string name;
        public readonly Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;
        internal bool kept;
        internal readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public static GameObject Find(string name)
        {
            return Engine.Objects.FirstOrDefault(o => o.name == name);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // As in Unity, Awake runs at once.
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            component.Call("Awake");
            return component;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class MonoBehaviour : Object
    {
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        internal bool Live => gameObject.activeSelf && Engine.objects.Contains(gameObject);

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        // Runs the routine up to its first yield at once; the frame steps move it on.
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartRoutine(this, routine);
        }

        internal void Call(string method)
        {
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
        }
    }

    public class Transform
    {
        public Vector3 eulerAngles;

        public void Rotate(float x, float y, float z)
        {
            eulerAngles += new Vector3(x, y, z);
        }

        public void Rotate(Vector3 axis, float angle)
        {
            eulerAngles += axis * angle;
        }
    }

    public struct Vector3
    {
        public static readonly Vector3 up = new Vector3(0, 1, 0);
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        // Every frame is a fixed 1/60 s.
        public static float deltaTime => 1f / 60;
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.QuitCalled = true;
        }
    }

    /// <summary>
    /// The engine's own part: the example lays out the scenes, steps frames and clicks buttons.
    /// </summary>
    public static class Engine
    {
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static string Scene { get; private set; }
        public static bool QuitCalled { get; internal set; }
        internal static string pending;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<Routine> routines = new List<Routine>();
        private static double time;

        public static IEnumerable<GameObject> Objects => objects.Where(o => o.activeSelf);

        public static void Reset()
        {
            objects.Clear();
            routines.Clear();
            pending = Scene = null;
            QuitCalled = false;
            time = 0;
        }

        /// <summary>
        /// One frame: a pending scene load, then Start once for each new behaviour, then Update,
        /// then the coroutines whose wait is over.
        /// </summary>
        public static void Step()
        {
            time += Time.deltaTime;
            if (pending != null)
            {
                objects.RemoveAll(o => !o.kept);
                Scene = pending;
                pending = null;
                Scenes[Scene]();
            }
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.Live && !behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
            }
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.Live)
                {
                    behaviour.Call("Update");
                }
            }
            foreach (Routine routine in routines.ToList())
            {
                if (!routine.owner.Live)
                {
                    routines.Remove(routine);
                }
                else if (time >= routine.until)
                {
                    MoveOn(routine);
                }
            }
        }

        /// <summary>
        /// Runs the listeners of the Button on the active object of that name; false if there is none.
        /// </summary>
        public static bool Click(string name)
        {
            UI.Button button = GameObject.Find(name)?.GetComponent<UI.Button>();
            button?.onClick.Invoke();
            return button != null;
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator steps)
        {
            Routine routine = new Routine { owner = owner, steps = steps };
            routines.Add(routine);
            MoveOn(routine);
        }

        // A WaitForSeconds holds the routine until that much frame time has passed.
        private static void MoveOn(Routine routine)
        {
            if (routine.steps.MoveNext())
            {
                routine.until = time + ((routine.steps.Current as WaitForSeconds)?.seconds ?? 0);
            }
            else
            {
                routines.Remove(routine);
            }
        }

        private static List<MonoBehaviour> Behaviours()
        {
            return objects.SelectMany(o => o.components).ToList();
        }

        private sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public double until;
        }
    }
}
