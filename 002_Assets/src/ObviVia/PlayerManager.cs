/*
 * Keeps one shared store of player state, reached through the Singleton base: server data held as
 * ValueMap and ValueVector fields, role choice, team flags, and UI objects kept across scenes. No
 * method here fills these public fields. The level helpers read the account level table from
 * Global.g_DataManager() on every call and derive the current level, the next threshold and the
 * top threshold. GetNextLevelExpRequiredByCurrentLevel falls back to
 * GetAccountMaxLevelExpRequired. The match and challenge lookups return 0 or an empty vector when
 * their list is null.
 */
using System;
using UnityEngine;

namespace ObviVia
{
    /// <summary>
    /// 玩家数据: 服务器发来的玩家信息和各种列表, 当前选的角色, 组队状态, 跨场景的加载界面
    /// </summary>
    public class PlayerManager : Singleton<PlayerManager>
    {
        // 单机版 (InitScene 启动); 登录版 (LoginScene) 启动时置为 false
        public bool singleVersion = true;
        public bool isLogin = false;
        public string previousScene = string.Empty;
        public string GameSceneName = string.Empty;

        // 当前选择的角色: 自己拥有的 (roleIndex) 或试用的 (TryRoleIndex)
        public int roleIndex = 0;
        public int TryRoleIndex = 0;
        public bool SelectedOwnRole = false;
        public bool SelectedTryRole = false;

        // 游戏状态
        public bool IsPveMode = false;
        public bool IsFromTutorial = false;
        public bool EnableVelocityX = false;
        public int gameRunTime = 0;

        // 组队
        public bool TeamLeader = false;
        public bool TeamMember = false;
        public bool NeedSendDismissTeamToServer = false;
        public bool NeedShowSingLayer = false;

        // 比赛的玩家列表 (userid, nickname, role, role_level, host_userid, sort)
        public ValueVector PlayerList = null;

        // 服务器发来的玩家数据
        public ValueMap PlayerInfoList = null;          // nickname, exp, gold, token, barrage ...
        public ValueMap PlayerRoleList = null;          // own_role, try_role, cur_own_roleid, is_use_try_role
        public ValueMap PlayerSignList = null;
        public ValueMap PlayerCashCowInfo = null;
        public ValueMap PlayerGodOfWealthInfo = null;
        /// <summary>
        /// These vectors start empty, unlike PlayerList and the ValueMap fields, which start null.
        /// </summary>
        public ValueVector PlayerMailList = new ValueVector();
        public ValueVector PlayerActivityList = new ValueVector();
        public ValueVector PlayerFriendsList = new ValueVector();
        public ValueVector PlayerFriendsApplicationList = new ValueVector();
        public string PlayerSearchKey = null;

        // 挑战, 生涯, 每日任务的进度和可领奖提示 (红点)
        public ValueVector PlayerChallengeState = new ValueVector();
        public ValueVector PlayerChallengeNotify = new ValueVector();
        public ValueVector PlayerCareerState = new ValueVector();
        public ValueVector PlayerCareerNotify = new ValueVector();
        public ValueVector PlayerDailyState = new ValueVector();
        public ValueVector PlayerDailyNotify = new ValueVector();

        // 跨场景保留的界面
        public GameObject LoadingObject = null;
        /// <summary>
        /// The class only holds these references and never creates or destroys the objects.
        /// </summary>
        public GameObject LoadingTutorialObject = null;
        public GameObject LoadingUIObject = null;
        public GameObject AchievementObject = null;

        /// <summary>
        /// 按玩家经验算账号等级
        /// </summary>
        public int GetAccountLevelByExp()
        {
            // exp stays 0 when PlayerInfoList is null or has no "exp" key, which gives level 1
            // unless a table row has Exp 0 and a Level above 1.
            int exp = 0;
            if (PlayerInfoList != null && PlayerInfoList.ContainsKey("exp"))
            {
                exp = PlayerInfoList["exp"].AsInt();
            }
            int level = 1;
            // Scans every row without needing the table sorted and keeps the highest Level whose
            // Exp is within exp. For example, with rows (1, 0), (2, 100) and (3, 300) and exp 150,
            // rows 1 and 2 qualify and the result is 2.
            foreach (Value item in Global.g_DataManager().GetAccountLevelList())
            {
                ValueMap levelInfo = item.AsValueMap();
                if (exp >= levelInfo["Exp"].AsInt() && levelInfo["Level"].AsInt() > level)
                {
                    level = levelInfo["Level"].AsInt();
                }
            }
            return level;
        }

        /// <summary>
        /// 从当前等级升到下一级需要的总经验; 已是最高级时为最高级的经验
        /// </summary>
        public int GetNextLevelExpRequiredByCurrentLevel(int level)
        {
            // -1 marks "no row for level + 1". If several rows share that level, the last one
            // wins.
            int nextExp = -1;
            foreach (Value item in Global.g_DataManager().GetAccountLevelList())
            {
                ValueMap levelInfo = item.AsValueMap();
                if (levelInfo["Level"].AsInt() == level + 1)
                {
                    nextExp = levelInfo["Exp"].AsInt();
                }
            }
            // At the top level there is no row for level + 1, so the top level's own Exp is
            // returned instead.
            return nextExp >= 0 ? nextExp : GetAccountMaxLevelExpRequired();
        }

        /// <summary>
        /// 最高等级需要的总经验
        /// </summary>
        public int GetAccountMaxLevelExpRequired()
        {
            // The strict > keeps the first row among ties for the highest Level. An empty table
            // returns 0.
            int maxLevel = 0;
            int maxExp = 0;
            foreach (Value item in Global.g_DataManager().GetAccountLevelList())
            {
                ValueMap levelInfo = item.AsValueMap();
                if (levelInfo["Level"].AsInt() > maxLevel)
                {
                    maxLevel = levelInfo["Level"].AsInt();
                    maxExp = levelInfo["Exp"].AsInt();
                }
            }
            return maxExp;
        }

        /// <summary>
        /// 比赛中玩家的位置序号 (1 开始), 对应 HUD 上的 Character1, Character2 ...
        /// </summary>
        public int GetPlayerSort(int userID)
        {
            // 0 means "not found", since real positions start at 1.
            if (PlayerList == null)
            {
                return 0;
            }
            for (int i = 0; i < PlayerList.Count; i++)
            {
                ValueMap player = PlayerList[i].AsValueMap();
                if (player["userid"].AsInt() == userID)
                {
                    // A "sort" key wins when present. Otherwise the position is the list order, so
                    // a player stored third without "sort" gets 3.
                    return player.ContainsKey("sort") ? player["sort"].AsInt() : i + 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// 某个角色的挑战进度 (roleid, event_type, event_count, step)
        /// </summary>
        public ValueVector GetChallengeStateByRoleId(int roleId)
        {
            // Always returns a new vector, never null, so callers can iterate it directly.
            ValueVector result = new ValueVector();
            if (PlayerChallengeState == null)
            {
                return result;
            }
            foreach (Value item in PlayerChallengeState)
            {
                if (item.AsValueMap()["roleid"].AsInt() == roleId)
                {
                    result.Add(item);
                }
            }
            return result;
        }

        /// <summary>
        /// 某个角色可领奖的挑战提示 (roleId, event_type)
        /// </summary>
        public ValueVector GetChallengeNotifyByRoleId(int roleId)
        {
            ValueVector result = new ValueVector();
            if (PlayerChallengeNotify == null)
            {
                return result;
            }
            foreach (Value item in PlayerChallengeNotify)
            {
                // Notify entries are matched on the key "roleId", while state entries above use
                // "roleid".
                if (item.AsValueMap()["roleId"].AsInt() == roleId)
                {
                    result.Add(item);
                }
            }
            return result;
        }

        /// <summary>
        /// 可领奖的生涯个数 (红点数字)
        /// </summary>
        public int GetCareerNotifyCount()
        {
            // The badge count is simply the number of notify entries, or 0 when the list is null.
            return PlayerCareerNotify == null ? 0 : PlayerCareerNotify.Count;
        }

        /// <summary>
        /// 时间戳 (秒) 转为本地时间
        /// </summary>
        public DateTime StampToDateTime(string timeStamp)
        {
            // The argument is whole seconds since the Unix epoch in UTC. long.Parse throws on null
            // or non-numeric text. For example, "0" gives midnight on 1 January 1970 UTC, shown in
            // local time.
            DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return startTime.AddSeconds(long.Parse(timeStamp)).ToLocalTime();
        }
    }
}
