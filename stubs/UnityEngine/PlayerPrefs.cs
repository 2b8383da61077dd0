// Stand-in for Unity's PlayerPrefs: ints, floats and strings by key, kept in the file PlayerPrefs.txt under
// Application.persistentDataPath (one "kind key value" line each, key and value escaped), written at each change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> s_values;
        static string s_file;

        static Dictionary<string, object> Values
        {
            get
            {
                string file = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
                if (s_values != null && s_file == file) return s_values;
                s_file = file;
                s_values = new Dictionary<string, object>();
                if (File.Exists(file))
                    foreach (string line in File.ReadAllLines(file))
                    {
                        string[] part = line.Split(' ');
                        if (part.Length != 3) continue;
                        string key = Uri.UnescapeDataString(part[1]), value = Uri.UnescapeDataString(part[2]);
                        if (part[0] == "i") s_values[key] = int.Parse(value, CultureInfo.InvariantCulture);
                        else if (part[0] == "f") s_values[key] = float.Parse(value, CultureInfo.InvariantCulture);
                        else s_values[key] = value;
                    }
                return s_values;
            }
        }

        static void Set(string key, object value) { Values[key] = value; Save(); }
        static T Get<T>(string key, T defaultValue) { return Values.TryGetValue(key, out object v) && v is T t ? t : defaultValue; }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static int GetInt(string key) { return Get(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
        public static string GetString(string key) { return Get(key, ""); }
        public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }

        public static void Save()
        {
            Dictionary<string, object> values = Values;
            File.WriteAllLines(s_file, values.Select(p =>
                (p.Value is int ? "i" : p.Value is float ? "f" : "s") + " " + Uri.EscapeDataString(p.Key) + " "
                + Uri.EscapeDataString(Convert.ToString(p.Value, CultureInfo.InvariantCulture))));
        }
    }
}
