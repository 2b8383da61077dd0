/*
 * Keeps downloadable resource bundles on disk in step with the resource server, and loads assets
 * from them. CheckUpdate requests the server's file list. Update then polls the single WWW request
 * as a small state machine: NONE, CHECKING, WAIT_CONFIRM (a confirm dialog is showing) and
 * DOWNLOADING. FindNeedFiles compares the server list with the saved local list and with the files
 * on disk. DownloadNeedFiles then fetches the needed files one at a time, checking each by MD5
 * before writing it under persistentDataPath; the new list is saved only after every file has
 * arrived, and the caller is then notified by SendMessage.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

namespace ObviVia
{
    /// <summary>
    /// 资源包管理: 登录时对比资源服务器的资源列表检查更新, 下载需要更新的资源包, 从下载的资源包中读取资源
    /// </summary>
    public class AssetBundleManager : MonoSingleton<AssetBundleManager>
    {
        // 资源服务器地址, 由区服列表下发
        public static string SERVER_RES_URL = string.Empty;
        // 资源列表文件, 每行: 资源包名|MD5|字节数
        public const string RES_LIST_FILE = "files.txt";
        // 包内自带的配置, 没有下载过资源包时使用
        public const string LOCAL_RES_PATH = "DesignScripts/JsonScripts/";

        /// <summary>
        /// Update does nothing in WAIT_CONFIRM. Only a new call to DownloadNeedFiles or CheckUpdate
        /// moves the manager out of it.
        /// </summary>
        private enum UpdateState
        {
            NONE,
            CHECKING,
            WAIT_CONFIRM,
            DOWNLOADING
        }

        /// <summary>
        /// One parsed line of the file list. size is 0 when the line gives no size or the size does
        /// not parse.
        /// </summary>
        private class ResInfo
        {
            public string name;
            public string md5;
            public long size;
        }

        private UpdateState m_state = UpdateState.NONE;
        /// <summary>
        /// The one request in flight: the file list while CHECKING, or the current bundle while
        /// DOWNLOADING. It is null when nothing is pending.
        /// </summary>
        private WWW m_www = null;
        /// <summary>
        /// The server list text. It is kept until every download has finished and is then saved as
        /// the new local list.
        /// </summary>
        private string m_remoteResList = string.Empty;
        private List<ResInfo> m_needFiles = new List<ResInfo>();
        /// <summary>
        /// Index into m_needFiles of the bundle currently being downloaded.
        /// </summary>
        private int m_downloadIndex = 0;
        private long m_totalSize = 0;
        private long m_downloadedSize = 0;
        /// <summary>
        /// The target and method name for the SendMessage call made when downloading finishes.
        /// </summary>
        private GameObject m_finishTarget = null;
        private string m_finishMethod = null;

        public override void Awake()
        {
            base.Awake();
        }

        void Start()
        {
            gameObject.name = "AssetBundleManager";
            // The object survives scene loads, so an update keeps running across them.
            DontDestroyOnLoad(gameObject);
        }

        /// <summary>
        /// 各平台的资源包目录
        /// </summary>
        public static string GetPlatformPath()
        {
            // Every platform not listed here uses the Android folder.
            switch (Application.platform)
            {
                case RuntimePlatform.IPhonePlayer:
                    return "IOS/";
                case RuntimePlatform.WindowsPlayer:
                case RuntimePlatform.WindowsEditor:
                    return "Windows/";
                case RuntimePlatform.OSXPlayer:
                case RuntimePlatform.OSXEditor:
                    return "OSX/";
                default:
                    return "Android/";
            }
        }

        static string GetServerResPath()
        {
            string url = SERVER_RES_URL;
            // A base address with or without a trailing slash gives the same path.
            if (!url.EndsWith("/"))
            {
                url += "/";
            }
            return url + GetPlatformPath();
        }

        static string GetLocalResPath()
        {
            // Downloaded bundles and the local file list live in persistentDataPath, under the
            // platform folder.
            return Application.persistentDataPath + "/" + GetPlatformPath();
        }

        /// <summary>
        /// 从下载的资源包中读取资源, 没有下载过时读取包内自带的资源
        /// </summary>
        public UnityEngine.Object CreateFromAssetBundleOnDisk(string path, string assetName, Type type)
        {
            // path is relative to persistentDataPath, so it has to include the platform folder
            // itself.
            string bundlePath = Application.persistentDataPath + "/" + path;
            if (File.Exists(bundlePath))
            {
                AssetBundle bundle = AssetBundle.LoadFromFile(bundlePath);
                if (bundle != null)
                {
                    UnityEngine.Object asset = bundle.LoadAsset(assetName, type);
                    // Unload(false) releases the bundle but keeps the loaded asset. Because the
                    // bundle is reopened on each call, no bundle stays loaded between calls.
                    bundle.Unload(false);
                    if (asset != null)
                    {
                        return asset;
                    }
                }
                Debug.LogWarning("Asset " + assetName + " not found in " + bundlePath);
            }
            // Reached when the bundle file is missing, cannot be opened, or lacks the asset. The
            // built-in copy under LOCAL_RES_PATH is used instead.
            return Resources.Load(LOCAL_RES_PATH + assetName, type);
        }

        /// <summary>
        /// 取资源服务器的资源列表, 和本地的比较
        /// </summary>
        public void CheckUpdate()
        {
            // The counts start from empty so that progress from an earlier run does not carry
            // over.
            m_needFiles.Clear();
            m_totalSize = 0;
            m_downloadedSize = 0;
            if (string.IsNullOrEmpty(SERVER_RES_URL))
            {
                Debug.LogWarning("No resource server, skip updating");
                // With no server, Update sees CHECKING with no request and ends the check on its
                // next frame.
                m_www = null;
                m_state = UpdateState.CHECKING;
                return;
            }
            m_www = new WWW(GetServerResPath() + RES_LIST_FILE);
            m_state = UpdateState.CHECKING;
        }

        /// <summary>
        /// 下载需要更新的资源包, 完成后向 target 发送 method 消息
        /// </summary>
        public void DownloadNeedFiles(GameObject target, string method)
        {
            // Each call restarts at the first needed file, so a retry after a failure downloads
            // the whole set again from the beginning.
            m_finishTarget = target;
            m_finishMethod = method;
            m_downloadIndex = 0;
            m_downloadedSize = 0;
            m_state = UpdateState.DOWNLOADING;
            DownloadNextFile();
        }

        public string GetUpdatingProgressString()
        {
            // Shows downloaded bytes against the total, for example 1.5MB/3.5MB, using FormatSize
            // for both.
            return "正在更新资源 " + FormatSize(m_downloadedSize) + "/" + FormatSize(m_totalSize);
        }

        public float GetUpdatingProgressPercentage()
        {
            // Byte-based when the list gives sizes. The result is clamped because files without a
            // listed size add their real length, so the downloaded count can exceed the listed
            // total.
            if (m_totalSize > 0)
            {
                return Mathf.Clamp01((float)m_downloadedSize / m_totalSize);
            }
            // Without sizes, progress counts files: 1 of 3 done gives 0.33.
            if (m_needFiles.Count > 0)
            {
                return (float)m_downloadIndex / m_needFiles.Count;
            }
            return 0f;
        }

        void Update()
        {
            if (m_state == UpdateState.CHECKING)
            {
                if (m_www == null)
                {
                    // This is the no-server case set up by CheckUpdate.
                    FinishCheckUpdate();
                }
                else if (m_www.isDone)
                {
                    if (m_www.error != null)
                    {
                        // 资源服务器没有应答, 使用现有资源
                        Debug.LogWarning("Check resource update failed: " + m_www.error);
                        m_www = null;
                        FinishCheckUpdate();
                        return;
                    }
                    m_remoteResList = m_www.text;
                    m_www = null;
                    FindNeedFiles();
                    // If nothing changed, the check ends without asking. Otherwise the player is
                    // first asked to confirm the download size.
                    if (m_needFiles.Count == 0)
                    {
                        FinishCheckUpdate();
                    }
                    else
                    {
                        m_state = UpdateState.WAIT_CONFIRM;
                        ShowUpdateConfirmDialog("发现新的资源(" + FormatSize(m_totalSize) + ")\n是否立即更新?");
                    }
                }
            }
            else if (m_state == UpdateState.DOWNLOADING)
            {
                // While DOWNLOADING, a null m_www means no request is pending this frame.
                if (m_www != null && m_www.isDone)
                {
                    if (m_www.error != null)
                    {
                        // 下载失败, 询问是否重新下载
                        Debug.LogError("Download " + m_www.url + " failed: " + m_www.error);
                        m_www = null;
                        m_state = UpdateState.WAIT_CONFIRM;
                        ShowUpdateConfirmDialog("资源更新失败(" + FormatSize(m_totalSize) + ")\n是否重新下载?");
                        return;
                    }
                    ResInfo info = m_needFiles[m_downloadIndex];
                    // The listed hash is compared ignoring case, because GetBytesMD5 returns
                    // upper-case hex.
                    if (!string.Equals(GetBytesMD5(m_www.bytes), info.md5, StringComparison.OrdinalIgnoreCase))
                    {
                        // 校验失败, 询问是否重新下载
                        Debug.LogError("Download " + m_www.url + " failed: md5 mismatch");
                        m_www = null;
                        m_state = UpdateState.WAIT_CONFIRM;
                        ShowUpdateConfirmDialog("资源更新失败(" + FormatSize(m_totalSize) + ")\n是否重新下载?");
                        return;
                    }
                    string localPath = GetLocalResPath() + info.name;
                    // Bundle names may contain subfolders, so the folder is created before
                    // writing.
                    Directory.CreateDirectory(Path.GetDirectoryName(localPath));
                    File.WriteAllBytes(localPath, m_www.bytes);
                    // The listed size is preferred, so progress matches the total shown in the
                    // dialog. Without one, the real byte count is used.
                    m_downloadedSize += info.size > 0 ? info.size : m_www.bytes.Length;
                    m_www = null;
                    // The next request starts in this same Update call.
                    m_downloadIndex++;
                    DownloadNextFile();
                }
            }
        }

        /// <summary>
        /// Clears PrepareNode's IsUpdating flag. It is called only when a check ends without
        /// downloading.
        /// </summary>
        void FinishCheckUpdate()
        {
            m_state = UpdateState.NONE;
            MonoSingleton<PrepareNode>.Instance.IsUpdating = false;
        }

        void DownloadNextFile()
        {
            // Update picks up this request once it is done.
            if (m_downloadIndex < m_needFiles.Count)
            {
                m_www = new WWW(GetServerResPath() + m_needFiles[m_downloadIndex].name);
                return;
            }

            // 全部下载完, 保存新的资源列表
            m_state = UpdateState.NONE;
            // The list is written only after every file has succeeded. After an interrupted update
            // the old list stays, so files are compared against it again next time.
            Directory.CreateDirectory(GetLocalResPath());
            File.WriteAllText(GetLocalResPath() + RES_LIST_FILE, m_remoteResList);
            if (m_finishTarget != null)
            {
                // SendMessage calls the named method on every component of the target that has it.
                m_finishTarget.SendMessage(m_finishMethod);
            }
        }

        void FindNeedFiles()
        {
            m_needFiles.Clear();
            m_totalSize = 0;

            // Local entries are keyed by name. When a name appears twice, the later line wins.
            Dictionary<string, ResInfo> localList = new Dictionary<string, ResInfo>();
            string localListPath = GetLocalResPath() + RES_LIST_FILE;
            if (File.Exists(localListPath))
            {
                foreach (ResInfo info in ParseResList(File.ReadAllText(localListPath)))
                {
                    localList[info.name] = info;
                }
            }

            foreach (ResInfo info in ParseResList(m_remoteResList))
            {
                ResInfo local;
                // A file is skipped only when the local list has the same name with an identical
                // hash (compared case-sensitively) and the file exists on disk. Anything else is
                // queued, and its listed size is added to the total.
                if (localList.TryGetValue(info.name, out local) && local.md5 == info.md5
                    && File.Exists(GetLocalResPath() + info.name))
                {
                    continue;
                }
                m_needFiles.Add(info);
                m_totalSize += info.size;
            }
        }

        static List<ResInfo> ParseResList(string text)
        {
            List<ResInfo> list = new List<ResInfo>();
            // Splitting on '\n' and trimming also handles "\r\n" line endings. Blank lines and
            // lines without a hash field are skipped. A line name|hash|2048 gives size 2048, while
            // name|hash or name|hash|abc gives 0.
            foreach (string line in text.Split('\n'))
            {
                string[] items = line.Trim().Split('|');
                if (items.Length < 2 || items[0] == string.Empty)
                {
                    continue;
                }
                ResInfo info = new ResInfo();
                info.name = items[0];
                info.md5 = items[1];
                long size = 0;
                if (items.Length > 2)
                {
                    long.TryParse(items[2], out size);
                }
                info.size = size;
                list.Add(info);
            }
            return list;
        }

        void ShowUpdateConfirmDialog(string message)
        {
            GameObject layer = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/AlertDialog/UpdateConfirmDialog")) as GameObject;
            layer.GetComponentInChildren<UpdateConfirmDialog>().TextStr = message;
        }

        private static string GetBytesMD5(byte[] data)
        {
            using (MD5 hasher = MD5.Create())
            {
                // BitConverter joins the bytes as dash-separated upper-case hex pairs. Removing
                // the dashes leaves 32 hex digits.
                return BitConverter.ToString(hasher.ComputeHash(data)).Replace("-", "");
            }
        }

        static string FormatSize(long size)
        {
            // From 1048576 bytes up, the size is shown in megabytes with one decimal: 3670016
            // gives "3.5MB". Below that, whole kilobytes are shown, truncated: 1536 gives "1KB"
            // and 500 gives "0KB".
            if (size >= 1024 * 1024)
            {
                return (size / (1024f * 1024f)).ToString("F1") + "MB";
            }
            return (size / 1024) + "KB";
        }
    }
}
