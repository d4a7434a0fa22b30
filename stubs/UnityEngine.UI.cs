// Stand-in for Unity's UI (namespace UnityEngine.UI): the fields that the game sets; nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color32 color;
    }

    public class Text : Component
    {
        public string text;
    }
}
