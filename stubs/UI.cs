// Stands in for Unity's UI and SceneManagement: the members the scripts of src/ use.
namespace UnityEngine.UI
{
    public class Image
    {
        public Sprite overrideSprite;
    }

    public class Button : Component
    {
        /// <summary>
        /// This is never null here; Unity gives null without an Image target.
        /// </summary>
        public Image image = new Image();
        public bool interactable = true;
    }

    public class Text : Component
    {
        public string text = "";
    }

    public class ScrollRect : Component
    {
    }
}

namespace UnityEngine.SceneManagement
{
    // The scripts only name this namespace.
    public static class SceneManager
    {
    }
}
