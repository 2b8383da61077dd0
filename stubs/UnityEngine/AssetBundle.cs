// Stand-in for Unity's AssetBundle and WWW. A bundle file here is a zip archive of its assets, each entry named after
// its asset: LoadAsset gives a TextAsset from an entry's bytes, or for other types the same blank placeholder as
// Resources.Load. WWW fetches a URL (http(s) or file://) in the background; the script polls isDone.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        ZipArchive m_archive;

        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path)) { Debug.LogError("Unable to open archive file: " + path); return null; }
            return new AssetBundle { name = Path.GetFileName(path), m_archive = ZipFile.OpenRead(path) };
        }

        public Object LoadAsset(string name, Type type)
        {
            ZipArchiveEntry entry = m_archive?.Entries.FirstOrDefault(e =>
                string.Equals(Path.GetFileNameWithoutExtension(e.FullName), name, StringComparison.OrdinalIgnoreCase));
            if (entry == null) return null;
            if (type == typeof(TextAsset))
            {
                var data = new MemoryStream();
                using (Stream s = entry.Open()) s.CopyTo(data);
                return new TextAsset { name = name, bytes = data.ToArray(), text = WWW.Decode(data.ToArray()) };
            }
            return Resources.Placeholder(name, type);
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            m_archive?.Dispose();
            m_archive = null;
        }
    }

    public class WWW
    {
        static readonly HttpClient s_http = new HttpClient();
        readonly Task<byte[]> m_task;

        public WWW(string url)
        {
            this.url = url;
            // a bad address, like a failed download, ends as an error
            m_task = Task.Run(() => url.StartsWith("file://") ? Task.FromResult(File.ReadAllBytes(new Uri(url).LocalPath)) : s_http.GetByteArrayAsync(url));
        }

        public string url { get; private set; }
        public bool isDone { get { return m_task.IsCompleted; } }
        public string error { get { return m_task.IsFaulted ? m_task.Exception.GetBaseException().Message : m_task.IsCanceled ? "canceled" : null; } }
        public byte[] bytes { get { return m_task.IsCompletedSuccessfully ? m_task.Result : new byte[0]; } }
        public string text { get { return Decode(bytes); } }

        // UTF-8 text, without its byte order mark, as File.ReadAllText reads it
        internal static string Decode(byte[] data) { return new StreamReader(new MemoryStream(data), Encoding.UTF8, true).ReadToEnd(); }
    }
}
