/*
 * Loads a resource file of key=text lines into a dictionary once and serves lookups with numbered
 * placeholders filled from arguments. Awake loads it when the component starts, and GetValueByKey
 * loads lazily if it runs first; a missing file leaves an empty dictionary, so every lookup then
 * returns its key.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ObviVia
{
    /// <summary>
    /// 多语言文本: 按 key 取 Resources/Localization/Localization 里的文字, {0} {1} ... 换成参数
    /// </summary>
    public class LocalizationManager : MonoSingleton<LocalizationManager>
    {
        private const string STRINGS_PATH = "Localization/Localization";

        private Dictionary<string, string> m_strings = null;

        public override void Awake()
        {
            base.Awake();
            LoadStrings();
        }

        /// <summary>
        /// 取 key 对应的文字; 没有这个 key 时返回 key 本身
        /// </summary>
        public string GetValueByKey(string key, params string[] args)
        {
            if (m_strings == null)
            {
                LoadStrings();
            }
            string value;
            if (string.IsNullOrEmpty(key) || !m_strings.TryGetValue(key, out value))
            {
                return key;
            }
            if (args != null)
            {
                // Placeholders are replaced in index order, e.g. "Hi {0}" with "Tom" gives "Hi
                // Tom"; text inserted by args[0] that itself contains {1} is then replaced by
                // args[1].
                for (int i = 0; i < args.Length; i++)
                {
                    value = value.Replace("{" + i + "}", args[i]);
                }
            }
            return value;
        }

        // 每行 "key=文字", 以 # 开头的是注释, 文字里的 \n 是换行
        private void LoadStrings()
        {
            // The dictionary is created before the resource check, so a missing file still counts
            // as loaded and is not retried on every lookup.
            m_strings = new Dictionary<string, string>();
            TextAsset asset = Resources.Load(STRINGS_PATH, typeof(TextAsset)) as TextAsset;
            if (asset == null)
            {
                Debug.LogError("localization file not found: " + STRINGS_PATH);
                return;
            }
            foreach (string rawLine in asset.text.Split('\n'))
            {
                string line = rawLine.TrimEnd('\r');
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                int split = line.IndexOf('=');
                // split <= 0 skips lines with no '=' and lines that start with '=', so every key
                // is non-empty; splitting at the first '=' lets the text itself contain '='.
                if (split <= 0)
                {
                    continue;
                }
                // The key is trimmed but the text is not, and a repeated key keeps the text from
                // its last line.
                m_strings[line.Substring(0, split).Trim()] = line.Substring(split + 1).Replace("\\n", "\n");
            }
        }
    }
}
