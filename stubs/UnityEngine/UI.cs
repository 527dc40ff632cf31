// Stand-in for UnityEngine.UI's Graphic, Text and Image: they hold a colour, a text or a sprite for the player to show.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }
}

// Stand-in for the UnityEngine.SceneManagement namespace: empty, so `using` lines compile.
namespace UnityEngine.SceneManagement
{
    internal static class SceneManagementNamespace { }
}
