// Stand-in for the Unity engine's host side: the scene and its frames, which the editor or player
// would run. src/ never calls it; the example and the tests play the engine's part through it.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        internal static readonly List<GameObject> scene = new List<GameObject>();
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        /// <summary>Empties the scene, the prefabs, the held input, the loaded scene's name and Photon.</summary>
        public static void Reset()
        {
            scene.Clear();
            SceneManagement.SceneManager.LoadScene(null);
            prefabs.Clear();
            Input.held.Clear();
            Input.EndFrame();
            Photon.Pun.PhotonNetwork.Reset();
        }

        /// <summary>Runs frames: Start once where a script has not started, then FixedUpdate, then Update.</summary>
        public static void Frame(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                List<MonoBehaviour> scripts = scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
                foreach (MonoBehaviour script in scripts.Where(s => !s.started && s.gameObject.activeInHierarchy))
                {
                    script.started = true;
                    Call(script, "Start", null);
                }
                foreach (string step in new[] { "FixedUpdate", "Update" })
                {
                    foreach (MonoBehaviour script in scripts.Where(s => s.started && s.gameObject.activeInHierarchy))
                    {
                        Call(script, step, null);
                    }
                }
                Input.EndFrame();
            }
        }

        /// <summary>Makes the object a prefab: it leaves the scene and PhotonNetwork.Instantiate finds it by name.</summary>
        public static void MakePrefab(GameObject original)
        {
            Remove(original);
            prefabs[original.name] = original;
        }

        internal static GameObject Prefab(string name)
        {
            prefabs.TryGetValue(name, out GameObject prefab);
            return prefab;
        }

        internal static void Remove(GameObject gameObject)
        {
            scene.Remove(gameObject);
            foreach (Transform child in gameObject.transform.children)
            {
                Remove(child.gameObject);
            }
        }

        internal static IEnumerable<T> Live<T>()
        {
            return scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToList();
        }

        internal static void Call(MonoBehaviour script, string methodName, object value)
        {
            for (System.Type type = script.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(methodName, Members);
                if (method != null)
                {
                    object[] arguments = method.GetParameters().Length == 0 ? null : new[] { value };
                    method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, arguments, null);
                    return;
                }
            }
        }
    }
}
