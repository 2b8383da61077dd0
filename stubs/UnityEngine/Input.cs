// Stand-in for Unity's Input, Touch, TouchPhase and TouchScreenKeyboardType: the screen presses that the host's player
// gives (Input.Press, from the host), each a mouse button down and a touch begun for one frame; the acceleration stays as last set.
namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum TouchScreenKeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress }

    public struct Touch
    {
        internal Touch(Vector2 position, TouchPhase phase) { this.position = position; this.phase = phase; }
        public Vector2 position { get; }
        public TouchPhase phase { get; }
    }

    public static class Input
    {
        static Vector2 s_pressAt;
        static int s_pressFrame = -1;
        // the host's player: the screen pressed at a screen point in the given frame (the next one by default)
        internal static void Press(Vector2 at, int frame = 0) { s_pressAt = at; s_pressFrame = frame == 0 ? EngineLoop.FrameCount + 1 : frame; }
        static bool pressed { get { return EngineLoop.FrameCount == s_pressFrame; } }

        public static Vector3 mousePosition { get { return s_pressAt; } }
        public static Vector3 acceleration { get; set; }

        public static Touch[] touches { get { return pressed ? new[] { new Touch(s_pressAt, TouchPhase.Began) } : new Touch[0]; } }
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && pressed; }
    }
}
