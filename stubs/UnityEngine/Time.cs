// Stand-in for Unity's Time: a fixed step per frame, scaled by timeScale.
namespace UnityEngine
{
    public static class Time
    {
        public const float Step = 1f / 30f;
        static float s_levelLoadTime;
        public static float timeScale = 1f;
        public static float deltaTime { get { return Step * timeScale; } }
        public static float fixedDeltaTime { get { return Step * timeScale; } }
        public static float unscaledDeltaTime { get { return Step; } }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float realtimeSinceStartup { get { return unscaledTime; } }
        public static float timeSinceLevelLoad { get { return time - s_levelLoadTime; } }
        public static int frameCount { get { return EngineLoop.FrameCount; } }

        internal static void Advance() { time += deltaTime; unscaledTime += Step; }
        internal static void OnLevelLoaded() { s_levelLoadTime = time; }
        internal static void Reset() { time = unscaledTime = s_levelLoadTime = 0f; timeScale = 1f; }
    }
}
