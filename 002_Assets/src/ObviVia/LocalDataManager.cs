/*
 * Persists the single GameData instance as XML under the app's persistent data folder.
 * InitLocalDataManagerAndLoad must run first: it installs defaults and then replaces them with the
 * file's contents if the file exists and reads cleanly, so a missing or unreadable file leaves a
 * fresh, account-less state. Save rewrites the whole file from the current gameData, and both
 * directions log failures instead of throwing.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

namespace ObviVia
{
    /// <summary>
    /// 本地数据: gameData 保存在 persistentDataPath 下的文件里, 下次启动时读回
    /// </summary>
    public class LocalDataManager : Singleton<LocalDataManager>
    {
        private const string FILE_NAME = "gameData.xml";

        public GameData gameData = new GameData();

        private string DataFilePath
        {
            get { return Path.Combine(Application.persistentDataPath, FILE_NAME); }
        }

        public void InitLocalDataManagerAndLoad()
        {
            // Reset before loading so a failed read leaves defaults, not whatever a previous
            // account had in memory.
            gameData = new GameData();
            Load();
        }

        private void Load()
        {
            string path = DataFilePath;
            if (!File.Exists(path))
            {
                return;
            }
            try
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(GameData));
                    // A null result is ignored, leaving the defaults set up by the caller.
                    GameData data = serializer.Deserialize(stream) as GameData;
                    if (data != null)
                    {
                        gameData = data;
                    }
                }
            }
            catch (Exception e)
            {
                Debug.LogError("load local data failed: " + e.Message);
            }
            // 旧文件里的已读标记可能比现在的少
            gameData._infoHelpGameItemRead = FitReadFlags(gameData._infoHelpGameItemRead);
            gameData._infoHelpSkillRead = FitReadFlags(gameData._infoHelpSkillRead);
        }

        public void Save()
        {
            try
            {
                // File.Create replaces any existing file, so each save is a full snapshot of
                // gameData.
                using (FileStream stream = File.Create(DataFilePath))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(GameData));
                    serializer.Serialize(stream, gameData);
                }
            }
            catch (Exception e)
            {
                Debug.LogError("save local data failed: " + e.Message);
            }
        }

        /// <summary>
        /// 本地是否已有账号 (有账号就直接登录, 否则注册新账号)
        /// </summary>
        public bool hasLocalData()
        {
            // A user ID above 0 together with a non-empty password counts as an account; either
            // one missing means none.
            return gameData != null && gameData.userID > 0 && !string.IsNullOrEmpty(gameData.password);
        }

        private static bool[] FitReadFlags(bool[] flags)
        {
            if (flags == null)
            {
                return new bool[GameData.HELP_INFO_MAX];
            }
            // Shorter arrays are padded with false up to 64, e.g. 40 saved flags become 64 with
            // the first 40 kept; longer arrays are returned as they are, and null becomes all
            // false.
            if (flags.Length < GameData.HELP_INFO_MAX)
            {
                bool[] fitted = new bool[GameData.HELP_INFO_MAX];
                Array.Copy(flags, fitted, flags.Length);
                return fitted;
            }
            return flags;
        }
    }
}
