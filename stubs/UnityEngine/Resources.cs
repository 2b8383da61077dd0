// Stand-in for Unity's Resources and TextAsset: Resources.Load reads a text file under the game's Resources/ folder as a
// TextAsset, and a prefab from its .prefab file there (PrefabFile); any other asset (sprite, clip) is a blank placeholder
// named after the path's last part. A prefab with no file is a placeholder carrying the game's MonoBehaviour of that name
// where one exists, and nothing else. Engine scenes are not written.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text { get; internal set; }
        public byte[] bytes { get; internal set; }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> s_loaded = new Dictionary<string, Object>();
        static string s_root;

        // The game's Resources/ folder: OBVIVIA_RESOURCES, else the first Resources/ found above the program.
        public static string RootPath
        {
            get
            {
                if (s_root != null) return s_root;
                s_root = Environment.GetEnvironmentVariable("OBVIVIA_RESOURCES");
                for (var dir = new DirectoryInfo(AppContext.BaseDirectory); s_root == null && dir != null; dir = dir.Parent)
                    if (Directory.Exists(Path.Combine(dir.FullName, "Resources"))) s_root = Path.Combine(dir.FullName, "Resources");
                return s_root ?? (s_root = Path.Combine(Directory.GetCurrentDirectory(), "Resources"));
            }
            set { s_root = value; s_loaded.Clear(); }
        }

        public static Object Load(string path) { return Load(path, null); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type type)
        {
            string key = path + "|" + type;
            if (s_loaded.TryGetValue(key, out Object found)) return found;
            return s_loaded[key] = Make(path, type);
        }

        static Object Make(string path, Type type)
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            string dir = Path.Combine(RootPath, Path.GetDirectoryName(path) ?? "");
            string file = Directory.Exists(dir) ? Directory.GetFiles(dir, name + ".*").FirstOrDefault(f => !f.EndsWith(".meta")) : null;
            if (file != null && file.EndsWith(".prefab") && type != typeof(TextAsset))
            {
                GameObject prefab = PrefabFile.Build(name, File.ReadAllText(file));
                return type == null || type == typeof(GameObject) ? prefab : (Object)prefab.GetComponent(type);
            }
            if (file != null && (type == null || type == typeof(TextAsset)))
                return new TextAsset { name = name, text = File.ReadAllText(file), bytes = File.ReadAllBytes(file) };
            if (type == typeof(TextAsset)) return null;
            return Placeholder(name, type);
        }

        // A blank asset named name: a prefab carrying the game's script of that name, or an empty asset of the type
        internal static Object Placeholder(string name, Type type)
        {
            if (type == null || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                var prefab = new GameObject(name, false);
                if (PrefabFile.ComponentType(name) is Type script && typeof(MonoBehaviour).IsAssignableFrom(script)) prefab.AddComponent(script);
                return type == null || type == typeof(GameObject) ? prefab : (Object)prefab.GetComponent(type);
            }
            var asset = (Object)Activator.CreateInstance(type, true);
            asset.name = name;
            return asset;
        }

        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }
    }
}
