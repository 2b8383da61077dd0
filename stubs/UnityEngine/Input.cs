// Stand-in for Unity's Input, Touch, TouchPhase and TouchScreenKeyboardType. There is no input unless a test gives
// some: a click or touches given between frames are seen through the frame that runs next; the mouse position and
// the acceleration stay as last set.
namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum TouchScreenKeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static Touch[] s_touches = new Touch[0];
        static int s_touchesFrame = -2, s_buttonFrame = -2, s_button;

        // input given at frame n is seen until frame n + 1 has run
        static bool ForNextFrame(int givenAt) { int d = EngineLoop.FrameCount - givenAt; return d == 0 || d == 1; }

        public static Vector3 mousePosition { get; set; }
        public static Vector3 acceleration { get; set; }

        public static Touch[] touches { get { return ForNextFrame(s_touchesFrame) ? (Touch[])s_touches.Clone() : new Touch[0]; } }
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        public static bool GetMouseButtonDown(int button) { return button == s_button && ForNextFrame(s_buttonFrame); }

        // A test's input: a press of a mouse button at a screen point, or touches, for the next frame.
        public static void SetMouseButtonDown(int button, Vector3 position)
        {
            s_button = button;
            mousePosition = position;
            s_buttonFrame = EngineLoop.FrameCount;
        }
        public static void SetTouches(params Touch[] touches)
        {
            s_touches = touches ?? new Touch[0];
            s_touchesFrame = EngineLoop.FrameCount;
        }
    }
}
