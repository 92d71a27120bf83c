// Stand-in for the Unity engine (namespace UnityEngine): not the engine, only the members that the
// scripts in src/ call, doing their work in plain C# so the scripts can run outside the editor.
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            var copies = new Dictionary<Object, Object>();
            Copy(source, null, copies);
            // A field of a copy that points into the original now points into the copy.
            foreach (Component copy in copies.Values.OfType<Component>())
            {
                for (System.Type type = copy.GetType(); type != typeof(Component); type = type.BaseType)
                {
                    foreach (var field in type.GetFields(Engine.Members))
                    {
                        if (field.GetValue(copy) is Object target && copies.TryGetValue(target, out Object mapped))
                        {
                            field.SetValue(copy, mapped);
                        }
                    }
                }
            }
            return (T)copies[original];
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = Instantiate(original);
            Transform root = (copy as GameObject ?? (copy as Component).gameObject).transform;
            root.position = position;
            root.rotation = rotation;
            return copy;
        }

        static void Copy(GameObject source, Transform parent, Dictionary<Object, Object> copies)
        {
            // The copy keeps the source's name, whereas Unity appends "(Clone)" to an instantiated
            // object's name.
            var copy = new GameObject(source.name) { tag = source.tag };
            copy.SetActive(source.activeSelf);
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            copy.transform.parent = parent;
            copies[source] = copy;
            copies[source.transform] = copy.transform;
            foreach (Component component in source.components.Where(c => !(c is Transform)))
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour script)
                {
                    script.started = false;
                }
                copy.components.Add(clone);
                copies[component] = clone;
            }
            foreach (Transform child in source.transform.children)
            {
                Copy(child.gameObject, copy.transform, copies);
            }
        }

        public static void Destroy(Object obj)
        {
            // The object leaves the scene at once, so a FindObjectOfType in the same frame misses
            // it. Unity delays destruction until after the current Update loop.
            Engine.Remove(obj as GameObject);
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.Live<T>().FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        /// <summary>
        /// Any string is accepted as a tag, whereas Unity throws when a tag not defined in the
        /// project is assigned.
        /// </summary>
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            this.transform = this.AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public bool activeInHierarchy => this.activeSelf && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            // Only the flag changes here, whereas Unity calls OnEnable or OnDisable on the
            // object's scripts.
            this.activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // No callback runs here, whereas Unity calls Awake and OnEnable inside AddComponent. A
            // script here waits for Start in Engine.Frame.
            var component = new T { gameObject = this };
            this.components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return this.components.OfType<T>().FirstOrDefault();
        }

        /// <summary>Calls the method on every script of this object; one without parameters is called without the value.</summary>
        public void SendMessage(string methodName, object value)
        {
            // Nothing happens when no script has the method, whereas Unity's default SendMessage
            // logs an error.
            foreach (MonoBehaviour script in this.components.OfType<MonoBehaviour>().ToList())
            {
                Engine.Call(script, methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => this.gameObject.transform;
        public string tag { get => this.gameObject.tag; set => this.gameObject.tag = value; }

        public T GetComponent<T>()
        {
            return this.gameObject.GetComponent<T>();
        }

        /// <summary>
        /// Inactive objects are searched too, self first and then each child's subtree in order.
        /// Unity skips inactive objects by default.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            T found = this.GetComponent<T>();
            foreach (Transform child in this.transform.children)
            {
                if (found == null)
                {
                    found = child.GetComponentInChildren<T>();
                }
            }
            return found;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public static void print(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent
        {
            get => this.parentTransform;
            // Only the hierarchy is relinked here, and position never follows the parent, whereas
            // Unity's world position moves with its parent.
            set
            {
                this.parentTransform?.children.Remove(this);
                this.parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Transform root => this.parent == null ? this : this.parent.root;
        public Vector3 eulerAngles => this.rotation.eulerAngles;

        public Vector3 TransformDirection(Vector3 direction)
        {
            return this.rotation * direction;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        /// <summary>Turns z degrees around Z, then x around X, then y around Y.</summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            return Around(y, new Vector3(0, 1, 0)) * Around(x, new Vector3(1, 0, 0)) * Around(z, new Vector3(0, 0, 1));
        }

        static Quaternion Around(float degrees, Vector3 axis)
        {
            double half = degrees * System.Math.PI / 360;
            float sin = (float)System.Math.Sin(half);
            return new Quaternion(axis.x * sin, axis.y * sin, axis.z * sin, (float)System.Math.Cos(half));
        }

        public Vector3 eulerAngles => new Vector3(
            Degrees(System.Math.Asin(System.Math.Clamp(2 * (this.w * this.x - this.y * this.z), -1, 1))),
            Degrees(System.Math.Atan2(2 * (this.x * this.z + this.w * this.y), 1 - 2 * (this.x * this.x + this.y * this.y))),
            Degrees(System.Math.Atan2(2 * (this.x * this.y + this.w * this.z), 1 - 2 * (this.x * this.x + this.z * this.z))));

        static float Degrees(double radians)
        {
            double degrees = radians * 180 / System.Math.PI;
            return (float)(degrees < 0 ? degrees + 360 : degrees);
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion rotation, Vector3 point)
        {
            Quaternion turned = rotation * new Quaternion(point.x, point.y, point.z, 0) * new Quaternion(-rotation.x, -rotation.y, -rotation.z, rotation.w);
            return new Vector3(turned.x, turned.y, turned.z);
        }
    }

    /// <summary>Keys and mouse buttons ("mouse 0", "mouse 1") that the host holds; Down and Up last one frame.</summary>
    public static class Input
    {
        internal static readonly HashSet<string> held = new HashSet<string>();
        static readonly HashSet<string> down = new HashSet<string>();
        static readonly HashSet<string> up = new HashSet<string>();

        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKeyDown(string name) => down.Contains(name);
        public static bool GetKeyUp(string name) => up.Contains(name);
        public static bool GetMouseButton(int button) => GetKey("mouse " + button);
        public static bool GetMouseButtonDown(int button) => GetKeyDown("mouse " + button);
        public static bool GetMouseButtonUp(int button) => GetKeyUp("mouse " + button);

        // Host side.
        public static void Press(string name)
        {
            held.Add(name);
            down.Add(name);
            up.Remove(name);
        }

        public static void Release(string name)
        {
            held.Remove(name);
            up.Add(name);
            down.Remove(name);
        }

        internal static void EndFrame()
        {
            down.Clear();
            up.Clear();
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        public static int Range(int minInclusive, int maxExclusive)
        {
            return generator.Next(minInclusive, maxExclusive);
        }

        public static float Range(float minInclusive, float maxInclusive)
        {
            // Seeded sequences differ from Unity's generator, and float results come in steps of a
            // millionth of the range.
            return minInclusive + (maxInclusive - minInclusive) * generator.Next(0, 1000001) / 1000000f;
        }
    }

    public static class Time
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();
        public static float realtimeSinceStartup => (float)clock.Elapsed.TotalSeconds;
    }

    public static class Mathf
    {
        public static float Sin(float f) => (float)System.Math.Sin(f);
    }

    public enum CursorLockMode
    {
        None,
        Locked
    }

    public static class Cursor
    {
        public static CursorLockMode lockState;
    }

    public static class QualitySettings
    {
        static int level;

        public static void SetQualityLevel(int index)
        {
            level = index;
        }

        public static int GetQualityLevel() => level;
    }

    public class Collider : Component
    {
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public static class Physics
    {
        /// <summary>No physics runs here, so there are no collisions to ignore.</summary>
        public static void IgnoreCollision(Collider collider1, Collider collider2)
        {
        }
    }

    public class Camera : Component
    {
        public float fieldOfView = 60;
    }

    public sealed class ExecuteInEditMode : System.Attribute
    {
    }
}
