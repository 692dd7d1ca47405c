// Stand-in for the Unity engine: what is drawn and heard. There is no renderer and no sound
// device, so GUI.Box and AudioSource.PlayClipAtPoint do nothing; the rest only holds state.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class GUISkin : Object { }

    public class AudioSource : Behaviour
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public static class GUI
    {
        public static GUISkin skin;

        public static void Box(Rect position, string text, string style) { }
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
    }
}
