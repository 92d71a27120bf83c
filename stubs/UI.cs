// Stand-in for Unity's UI, scene and event modules: only the members that the scripts in src/ call.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Button : Component
    {
        public bool interactable = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    /// <summary>No scene exists here: loading one makes its name the active scene's.</summary>
    public static class SceneManager
    {
        static string active;

        public static void LoadScene(string sceneName)
        {
            active = sceneName;
        }

        public static Scene GetActiveScene() => new Scene { name = active };
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}
