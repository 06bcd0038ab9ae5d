// Stand-in of the Unity engine: UnityEngine.UI, the three UI components the scripts use. Nothing is
// drawn. Not Unity's code.
namespace UnityEngine.UI
{
    public class Button : Component
    {
        public bool interactable { get; set; } = true;
    }

    public class Image : Component
    {
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Text : Component
    {
        public string text { get; set; }
    }
}
