// Stand-in for Unity's Application: scene loading handed to the host's loader (EngineLoop.SceneLoader) at the end of
// the frame, the loaded scene's name, the platform and the folder where the game keeps its data.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, LinuxEditor }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    public static class Application
    {
        static string s_dataPath;
        public static string loadedLevelName { get; internal set; } = "";
        public static int targetFrameRate = -1;
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

        // Where the game's files stay between runs; OBVIVIA_DATA or this setter points it elsewhere.
        public static string persistentDataPath
        {
            get
            {
                if (s_dataPath == null)
                    s_dataPath = Environment.GetEnvironmentVariable("OBVIVIA_DATA")
                        ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "ObviVia");
                Directory.CreateDirectory(s_dataPath);
                return s_dataPath;
            }
            set { s_dataPath = value; }
        }

        public static void LoadLevel(string name) { EngineLoop.RequestScene(name, false); }
        public static AsyncOperation LoadLevelAsync(string name) { return EngineLoop.RequestScene(name, false); }
        public static AsyncOperation LoadLevelAdditiveAsync(string name) { return EngineLoop.RequestScene(name, true); }
        public static void Quit() { EngineLoop.Quit(); }
    }
}
