// Stand-in for Unity's Debug: writes the scripts' log lines to the console.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static event Action<string> LogWritten;
        static void Write(string kind, object message)
        {
            string line = kind + message;
            Console.WriteLine(line);
            LogWritten?.Invoke(line);
        }
        public static void Log(object message) { Write("", message); }
        public static void LogWarning(object message) { Write("Warning: ", message); }
        public static void LogError(object message) { Write("Error: ", message); }
        public static void LogException(Exception e) { Write("Exception: ", e); }
        /// <summary>
        /// Does nothing here, whereas Unity pauses the editor.
        /// </summary>
        public static void Break() { }
    }
}
