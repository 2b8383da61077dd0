/*
 * Plain data object that LocalDataManager writes to and reads from a local XML file, so every
 * saved value is a public field with a default initializer. Fields absent from an older file keep
 * these defaults after reading, which is why the initial values matter. ResetGameData brings the
 * per-account fields back to those same defaults while leaving versionID, lastPlayServerNum and
 * the three play switches untouched.
 */
using System;

namespace ObviVia
{
    /// <summary>
    /// 本地保存的游戏数据 (账号, 设置, 解锁提示, 帮助已读标记)
    /// </summary>
    [Serializable]
    public class GameData
    {
        // 帮助界面(道具/技能)已读标记的个数上限
        public const int HELP_INFO_MAX = 64;

        // 账号
        public int userID = 0;
        public string password = string.Empty;
        public string nickName = string.Empty;

        // 版本与服务器
        public string versionID = Global.GameVersion;
        public string lastPlayServerNum = string.Empty;

        // 单人模式 / 多人模式
        public bool isPVEMode = true;
        public int recentPVEStageID = 0;

        // 声音与弹幕开关
        public bool bgmPlay = true;
        public bool sfxPlay = true;
        public bool bulletPlay = true;

        // 弹幕设置
        public int barragecolor = 0;
        public int barrgaefontSize = 0;
        public bool effectBold = false;
        public bool effectStroke = false;
        public bool effectItalic = false;
        public bool effectBlind = false;
        public bool effectBonus = false;
        public bool effectRapid = false;
        public bool effectSwing = false;
        public bool effectMultiple = false;

        // 等级解锁功能的提示 (升级时置为 true, 播放解锁动画后置为 false)
        public bool unlockLevelBarrage = false;
        public bool unlockLevelLeague = false;
        public bool unlockLevelMultiMode = false;
        public bool unlockLevelCashCow = false;

        // 帮助界面已读
        public bool[] _infoHelpGameItemRead = new bool[HELP_INFO_MAX];
        /// <summary>
        /// Index i marks help entry i as read, so entry indices must stay below HELP_INFO_MAX.
        /// </summary>
        public bool[] _infoHelpSkillRead = new bool[HELP_INFO_MAX];

        /// <summary>
        /// 换账号时清除上一个账号的数据, 保留本机的设置 (声音, 版本, 服务器)
        /// </summary>
        public void ResetGameData()
        {
            userID = 0;
            password = string.Empty;
            nickName = string.Empty;
            // isPVEMode goes back to true, matching its initializer, so the next account starts in
            // single player mode.
            isPVEMode = true;
            recentPVEStageID = 0;

            barragecolor = 0;
            barrgaefontSize = 0;
            effectBold = false;
            effectStroke = false;
            effectItalic = false;
            effectBlind = false;
            effectBonus = false;
            effectRapid = false;
            effectSwing = false;
            effectMultiple = false;

            // Unlock hints are cleared too, so a new account does not replay unlock animations
            // earned by the previous one.
            unlockLevelBarrage = false;
            unlockLevelLeague = false;
            unlockLevelMultiMode = false;
            unlockLevelCashCow = false;

            // New arrays are allocated rather than cleared in place, so any holder of the old
            // array keeps its old flags.
            _infoHelpGameItemRead = new bool[HELP_INFO_MAX];
            _infoHelpSkillRead = new bool[HELP_INFO_MAX];
        }
    }
}
