// Stand-in for the Unity engine (UnityEngine), not Unity itself: game objects, components,
// behaviours with coroutines, and the frame loop that the host program in example/ runs. There is
// no transform hierarchy, no physics simulation and no rendering.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Keeps the object's game object when another scene is loaded.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).keptOnLoad = true;
        }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// Every object of the loaded scene, and those kept from earlier scenes.
        /// </summary>
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool keptOnLoad;
        public string tag = "Untagged";
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this, name = name };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Calls the method of that name, public or not, on every MonoBehaviour of this object, as
        /// Unity calls Start, Update and the collision, trigger and mouse messages.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                behaviour.Call(methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag
        {
            get => gameObject.tag;
            set => gameObject.tag = value;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;

        /// <summary>
        /// Euler angles in degrees, each in [0, 360). Turns add up per axis, which is exact for
        /// turns about one axis, the only kind these scripts make.
        /// </summary>
        public Vector3 eulerAngles;

        /// <summary>
        /// No transform has a parent here, so the local position is the position.
        /// </summary>
        public Vector3 localPosition
        {
            get => position;
            set => position = value;
        }

        public void Rotate(Vector3 axis, float angle)
        {
            var turned = eulerAngles + axis * angle;
            eulerAngles = new Vector3(Wrap(turned.x), Wrap(turned.y), Wrap(turned.z));
        }

        static float Wrap(float degrees) => (degrees % 360 + 360) % 360;
    }

    public class MonoBehaviour : Component
    {
        class Running
        {
            public IEnumerator routine;
            public float resumeAt;
            public int frame;
        }

        internal bool started;
        readonly List<Running> coroutines = new List<Running>();

        /// <summary>
        /// Runs the routine to its first yield now; Engine.Frame goes on with it in later frames.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Resume(new Running { routine = routine });
        }

        void Resume(Running running)
        {
            coroutines.Remove(running);
            if (!running.routine.MoveNext())
            {
                return;
            }
            running.resumeAt = Time.time + ((running.routine.Current as WaitForSeconds)?.seconds ?? 0);
            running.frame = Time.frameCount;
            coroutines.Add(running);
        }

        /// <summary>
        /// A routine goes on in a later frame, once its wait has passed in scaled game time.
        /// </summary>
        internal void RunCoroutines()
        {
            foreach (var running in coroutines.ToList())
            {
                if (running.frame < Time.frameCount && Time.time >= running.resumeAt)
                {
                    Resume(running);
                }
            }
        }

        internal void Call(string methodName, object value)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// Stand-in only: Unity's player loop, run by the host one frame at a time.
    /// </summary>
    public static class Engine
    {
        /// <summary>
        /// One frame: Start on the behaviours of active objects that have not started, then Update
        /// on all of them, then their coroutines. The host's input lasts this one frame.
        /// </summary>
        public static void Frame(float seconds)
        {
            Time.Advance(seconds);
            var behaviours = GameObject.scene.Where(o => o.activeSelf)
                .SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Call("Start", null);
            }
            foreach (var behaviour in behaviours)
            {
                behaviour.Call("Update", null);
            }
            foreach (var behaviour in behaviours)
            {
                behaviour.RunCoroutines();
            }
            Input.EndFrame();
        }

        /// <summary>
        /// Drops the loaded scene's objects, all but those kept with DontDestroyOnLoad.
        /// </summary>
        public static void UnloadScene()
        {
            GameObject.scene.RemoveAll(o => !o.keptOnLoad);
        }
    }
}
