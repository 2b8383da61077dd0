// Stand-in for Unity's Camera and Screen: an orthographic camera (the game is 2D) that maps world points to screen
// pixels and back, and the screen's size and orientation. Camera.main is the enabled camera tagged "MainCamera".
using System.Linq;

namespace UnityEngine
{
    public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation, Landscape = LandscapeLeft }

    public static class Screen
    {
        public static int width { get; } = 1280;
        public static int height { get; } = 720;
        public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
        public static bool autorotateToPortrait, autorotateToPortraitUpsideDown, autorotateToLandscapeLeft = true, autorotateToLandscapeRight = true;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        // The viewport on the screen, 0..1
        public Rect rect = new Rect(0f, 0f, 1f, 1f);

        public static Camera main
        {
            get
            {
                return EngineLoop.SceneObjects().Where(g => g.activeInHierarchy && g.tag == "MainCamera")
                    .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
            }
        }

        public float pixelWidth { get { return rect.width * Screen.width; } }
        public float pixelHeight { get { return rect.height * Screen.height; } }
        float UnitsPerPixel { get { return 2f * orthographicSize / pixelHeight; } }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 d = position - transform.position;
            return new Vector3(rect.x * Screen.width + pixelWidth / 2f + d.x / UnitsPerPixel,
                rect.y * Screen.height + pixelHeight / 2f + d.y / UnitsPerPixel, d.z);
        }

        // z of the screen point is the distance in front of the camera
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (position.x - rect.x * Screen.width - pixelWidth / 2f) * UnitsPerPixel,
                c.y + (position.y - rect.y * Screen.height - pixelHeight / 2f) * UnitsPerPixel, c.z + position.z);
        }
    }
}
