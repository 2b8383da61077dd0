// Stand-in for Unity's drawing side: Sprite, Renderer, SpriteRenderer and TextMesh. Nothing is drawn;
// each keeps what the scripts set.
namespace UnityEngine
{
    public class Sprite : Object { }

    public class Renderer : Component
    {
        /// <summary>
        /// A plain field here; in Unity, setting it shows or hides the drawn object.
        /// </summary>
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class TextMesh : Component
    {
        public string text = "";
        public int fontSize;
        public Color color = Color.white;
    }
}
