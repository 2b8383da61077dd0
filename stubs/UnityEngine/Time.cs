// Stand-in for Unity's Time: a fixed step per frame, scaled by timeScale.
namespace UnityEngine
{
    public static class Time
    {
        public const float Step = 1f / 30f;
        public static float timeScale = 1f;
        /// <summary>
        /// Unlike Unity, where deltaTime is measured frame time, each frame here is a fixed 1/30 s
        /// step.
        /// </summary>
        public static float deltaTime { get { return Step * timeScale; } }
        public static float fixedDeltaTime { get { return Step * timeScale; } }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float realtimeSinceStartup { get { return unscaledTime; } }

        internal static void Advance() { time += deltaTime; unscaledTime += Step; }
        internal static void Reset() { time = unscaledTime = 0f; timeScale = 1f; }
    }
}
