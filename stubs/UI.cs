// Stand-in for Unity's UI components (UnityEngine.UI): only the fields that src/ sets and reads.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public Color color;
        public int fontSize;
    }

    public class Button : Component
    {
        public bool interactable = true;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }

    public class GridLayoutGroup : Component
    {
        public RectOffset padding = new RectOffset();
    }
}
