/*
 * Holds the design tables as parsed values and answers lookups on them for the rest of the game.
 * loadDefaultConfigFiles pulls every table through the JsonAnalysis singleton into the protected
 * fields, and every getter reads those fields, so it must run before any lookup and run again to
 * pick up replaced files. Tables kept as lists are scanned linearly, mostly through FindItemById
 * matching one integer field, while tables kept as maps are indexed by key. Getters that return a
 * whole table hand back the stored object itself, so a change made by one caller is seen by every
 * later caller until the next load.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ObviVia
{
    /// <summary>
    /// 配置表管理: 读取 DesignScripts/JsonScripts 下的策划配置(经JsonAnalysis解析), 供各模块按需查询
    /// </summary>
    public class DataManager : Singleton<DataManager>
    {
        protected ValueMap m_characterPropConfig;      // 角色属性, key为角色对象名(如WuWaCharacter)
        protected ValueMap m_playerPropConfig;         // 玩家属性, key为角色prefab名(如WuWa)
        protected ValueVector m_itemClientConfig;      // 道具参数, 按ItemType
        protected ValueMap m_prefabConfig;             // prefab名与索引: RolePrefab(角色ID), SkillItemPrefab(SkillType)
        protected ValueVector m_roleSkillConfig;       // 角色各等级的技能属性ID
        protected ValueVector m_attributeConfig;       // 技能属性
        protected ValueVector m_challengeConfig;       // 角色挑战成就
        protected ValueVector m_careerConfig;          // 生涯成就
        protected ValueVector m_dailyTaskConfig;       // 每日任务
        protected ValueVector m_activityConfig;        // 活动
        protected ValueVector m_leagueRankingConfig;   // 联赛排名奖励
        protected ValueVector m_stageConfig;           // PVE关卡
        protected ValueVector m_pveModeConfig;         // PVE模式参数
        protected ValueVector m_pveAINameConfig;       // PVE关卡AI的昵称
        protected ValueVector m_mapConfig;             // PVP地图
        protected ValueMap m_bossAIConfig;             // BOSS AI执行序列, key为BossAI编号
        protected ValueMap m_parameterLimitConfig;     // 解锁等级等参数限制
        protected ValueVector m_accountLevelConfig;    // 账户等级经验
        protected ValueMap m_barrageConfig;            // 比赛中的弹幕参数
        protected ValueMap m_barragePriceConfig;       // 弹幕颜色、字号、特效、字数的价格
        protected ValueVector m_saltBarrageConfig;     // 盐的弹幕
        protected ValueVector m_chineseStringConfig;   // 中文文本
        protected ValueVector m_randomNickNameConfig;  // 随机昵称
        protected ValueVector m_sensitiveWordConfig;   // 敏感词
        protected ValueVector m_loadingTipsConfig;     // 加载界面的提示
        protected ValueMap m_helpInfoConfig;           // 帮助: 道具和技能
        protected ValueMap m_characterDisplayConfig;   // 角色HUD各状态的头像、背景、图案
        protected ValueMap m_signTimeConfig;           // 角色HUD图案的显示时间
        protected ValueMap m_characterSoundConfig;     // 角色音效

        /// <summary>
        /// 读取所有配置表(资源更新后再次调用以重新读取)
        /// </summary>
        public void loadDefaultConfigFiles()
        {
            // Each field is reassigned rather than merged, so a row that disappears from a
            // reloaded table disappears here too; whether a file is read as a map or a vector
            // decides how its getters below can look it up.
            JsonAnalysis json = Singleton<JsonAnalysis>.getInstance();

            m_characterPropConfig = json.getValueMapFromFile("CharacterProp");
            m_playerPropConfig = json.getValueMapFromFile("PlayerProp");
            m_itemClientConfig = json.getValueVectorFromFile("ItemClient");
            m_prefabConfig = json.getValueMapFromFile("Prefab");
            m_roleSkillConfig = json.getValueVectorFromFile("RoleSkill");
            m_attributeConfig = json.getValueVectorFromFile("Attribute");
            m_challengeConfig = json.getValueVectorFromFile("Challenge");
            m_careerConfig = json.getValueVectorFromFile("Career");
            m_dailyTaskConfig = json.getValueVectorFromFile("DailyTask");
            m_activityConfig = json.getValueVectorFromFile("Activity");
            m_leagueRankingConfig = json.getValueVectorFromFile("LeagueRanking");
            m_stageConfig = json.getValueVectorFromFile("Stage");
            m_pveModeConfig = json.getValueVectorFromFile("PVEMode");
            m_pveAINameConfig = json.getValueVectorFromFile("PVEAIName");
            m_mapConfig = json.getValueVectorFromFile("Map");
            m_bossAIConfig = json.getValueMapFromFile("BossAI");
            m_parameterLimitConfig = json.getValueMapFromFile("ParameterLimit");
            m_accountLevelConfig = json.getValueVectorFromFile("AccountLevel");
            m_barrageConfig = json.getValueMapFromFile("Barrage");
            m_barragePriceConfig = json.getValueMapFromFile("BarragePrice");
            m_saltBarrageConfig = json.getValueVectorFromFile("SaltBarrage");
            m_chineseStringConfig = json.getValueVectorFromFile("ChineseString");
            m_randomNickNameConfig = json.getValueVectorFromFile("RandomNickName");
            m_sensitiveWordConfig = json.getValueVectorFromFile("SensitiveWord");
            m_loadingTipsConfig = json.getValueVectorFromFile("LoadingTips");
            m_helpInfoConfig = json.getValueMapFromFile("HelpInfo");
            m_characterDisplayConfig = json.getValueMapFromFile("CharacterDisplay");
            m_signTimeConfig = json.getValueMapFromFile("SignTime");
            m_characterSoundConfig = json.getValueMapFromFile("CharacterSound");
        }

        // 在列表里找 key 字段等于 id 的一项
        protected ValueMap FindItemById(ValueVector list, string key, int id)
        {
            // Scans in list order and returns the first row whose field equals id, so a duplicate
            // id further down is never returned; no match or an empty list gives null, which some
            // callers test and others pass straight on.
            foreach (Value item in list)
            {
                ValueMap itemMap = item.AsValueMap();
                if (itemMap[key].AsInt() == id)
                {
                    return itemMap;
                }
            }
            return null;
        }

        /* 角色 */

        public ValueMap getCharacterProp(string characterName)
        {
            // An unknown name gives null instead of reaching the indexer, so callers must test the
            // result.
            if (!m_characterPropConfig.ContainsKey(characterName))
            {
                return null;
            }
            return m_characterPropConfig[characterName].AsValueMap();
        }

        public ValueMap getPlayerProp(string playerName)
        {
            if (!m_playerPropConfig.ContainsKey(playerName))
            {
                return null;
            }
            return m_playerPropConfig[playerName].AsValueMap();
        }

        /// <summary>
        /// Row whose ItemType equals itemType, or null.
        /// </summary>
        public ValueMap getItemClientInfo(int itemType)
        {
            return FindItemById(m_itemClientConfig, "ItemType", itemType);
        }

        // 角色prefab名 -> 角色ID
        public ValueMap GetRolePrefabList()
        {
            // The returned map goes from prefab name to role ID; GetPrefabByIndex walks the same
            // kind of map in the other direction.
            return m_prefabConfig["RolePrefab"].AsValueMap();
        }

        public string GetPrefabByIndex(string prefabType, int index)
        {
            // Reverse lookup over the name-to-index map of prefabType: an entry Name -> 2 gives
            // Name for index 2, and when two names share an index the first one enumerated wins;
            // no match logs an error and returns an empty string, not null.
            foreach (KeyValuePair<string, Value> entry in m_prefabConfig[prefabType].AsValueMap())
            {
                if (entry.Value.AsInt() == index)
                {
                    return entry.Key;
                }
            }
            Debug.LogError("prefab not found: " + prefabType + " " + index);
            return string.Empty;
        }

        // 角色在该等级拥有的技能属性ID: 取不超过该等级的最高一档
        public ValueVector getCharacterAttrIdList(int roleID, int level)
        {
            ValueMap found = null;
            foreach (Value item in m_roleSkillConfig)
            {
                ValueMap levelInfo = item.AsValueMap();
                // E.g. rows for the role at levels 1, 5 and 10 with level 7 end on the level-5 row
                // whatever order they come in; of two rows with equal Level the first stays,
                // because the comparison is strict.
                if (levelInfo["RoleId"].AsInt() == roleID && levelInfo["Level"].AsInt() <= level
                    && (found == null || levelInfo["Level"].AsInt() > found["Level"].AsInt()))
                {
                    found = levelInfo;
                }
            }
            // No row for the role at or below this level gives an empty list rather than null, so
            // callers can iterate the result directly.
            if (found == null)
            {
                return new ValueVector();
            }
            return found["AttrIdList"].AsValueVector();
        }

        public ValueMap getAttributeInfo(int attributeId)
        {
            return FindItemById(m_attributeConfig, "Id", attributeId);
        }

        public ValueMap GetCharacterDisplayInfo(string characterName, string conditionName)
        {
            // 角色没有单独配置的状态, 用所有角色通用的Player
            if (m_characterDisplayConfig.ContainsKey(characterName))
            {
                ValueMap characterDisplay = m_characterDisplayConfig[characterName].AsValueMap();
                if (characterDisplay.ContainsKey(conditionName))
                {
                    return characterDisplay[conditionName].AsValueMap();
                }
            }
            // Reached both when the character has no entry and when its entry lacks this
            // condition, so the Player entry has to hold every condition asked for here.
            return m_characterDisplayConfig["Player"].AsValueMap()[conditionName].AsValueMap();
        }

        public ValueMap GetTempSignTimeForDebug()
        {
            // Gives the whole sign time map, not a single entry.
            return m_signTimeConfig;
        }

        public ValueMap GetSoundNameByCharacter(string characterName)
        {
            if (!m_characterSoundConfig.ContainsKey(characterName))
            {
                return null;
            }
            return m_characterSoundConfig[characterName].AsValueMap();
        }

        /* 成就、任务、活动 */

        public ValueVector GetChallengeInfo()
        {
            return m_challengeConfig;
        }

        // 角色的挑战列表: 每个挑战事件一组星级
        public ValueVector GetChallengeInfoByRoleId(int roleId)
        {
            // Reads the same role row as GetRoleChallengeDetect, taking ChallengeList where that
            // method takes DetectList; a role with no row gives null, unlike
            // getCharacterAttrIdList which gives an empty list.
            ValueMap roleChallenge = FindItemById(m_challengeConfig, "RoleId", roleId);
            if (roleChallenge == null)
            {
                return null;
            }
            return roleChallenge["ChallengeList"].AsValueVector();
        }

        // 比赛结束时检测的条件: 每个挑战事件一组条件
        public ValueVector GetRoleChallengeDetect(int roleId)
        {
            ValueMap roleChallenge = FindItemById(m_challengeConfig, "RoleId", roleId);
            if (roleChallenge == null)
            {
                return null;
            }
            return roleChallenge["DetectList"].AsValueVector();
        }

        public ValueVector GetCareerList()
        {
            return m_careerConfig;
        }

        public ValueVector GetDailyTask()
        {
            return m_dailyTaskConfig;
        }

        public ValueVector GetActivityList()
        {
            return m_activityConfig;
        }

        public ValueVector GetRewardList()
        {
            return m_leagueRankingConfig;
        }

        public ValueVector GetAccountLevelList()
        {
            return m_accountLevelConfig;
        }

        public string GetAccountLevelUpHintByNewLevel(int level)
        {
            // Matches on the Level field; a level with no row gives an empty string, so callers
            // can treat empty as no hint.
            ValueMap levelInfo = FindItemById(m_accountLevelConfig, "Level", level);
            if (levelInfo == null)
            {
                return string.Empty;
            }
            return levelInfo["LevelUpHint"].AsString();
        }

        public ValueMap GetParameterLimit()
        {
            return m_parameterLimitConfig;
        }

        /* PVE、地图 */

        public ValueVector GetStageConfig()
        {
            return m_stageConfig;
        }

        public ValueMap GetSceneConfigByStageID(int stageID)
        {
            return FindItemById(m_stageConfig, "StageId", stageID);
        }

        public ValueMap GetPVEModeConfig(string modeName)
        {
            // String match on ModeName, first match wins, null if none; GetPVEModeNameByIndex goes
            // the other way through the numeric Mode field.
            foreach (Value item in m_pveModeConfig)
            {
                if (item.AsValueMap()["ModeName"].AsString() == modeName)
                {
                    return item.AsValueMap();
                }
            }
            return null;
        }

        public string GetPVEModeNameByIndex(int mode)
        {
            ValueMap modeConfig = FindItemById(m_pveModeConfig, "Mode", mode);
            if (modeConfig == null)
            {
                return string.Empty;
            }
            return modeConfig["ModeName"].AsString();
        }

        // 关卡AI的昵称, roleId为-1时是随机角色
        public string GetPVEModeAIPlayerNameByRoleId(int roleId)
        {
            // Exact match on RoleId, so the name for -1 is found only if a row with RoleId -1
            // exists; an unknown role gives an empty string.
            ValueMap aiName = FindItemById(m_pveAINameConfig, "RoleId", roleId);
            if (aiName == null)
            {
                return string.Empty;
            }
            return aiName["Name"].AsString();
        }

        public string GetMapByID(int mapId)
        {
            // Unlike most lookups here, a missing map is logged as an error before the empty name
            // is returned.
            ValueMap map = FindItemById(m_mapConfig, "MapId", mapId);
            if (map == null)
            {
                Debug.LogError("map not found: " + mapId);
                return string.Empty;
            }
            return map["MapName"].AsString();
        }

        public ValueVector GetBossAIConfig(string bossAI)
        {
            // Indexes the map directly with no ContainsKey check, unlike getCharacterProp.
            return m_bossAIConfig[bossAI].AsValueVector();
        }

        /* 弹幕 */

        public Value GetBarrageConfig(string key)
        {
            // Returns the raw Value, so the caller converts it to whatever type that key holds.
            return m_barrageConfig[key];
        }

        // FontColor, FontSize, FontEffect, FontLength
        public ValueVector GetBarragePriceInfoByType(string type)
        {
            return m_barragePriceConfig[type].AsValueVector();
        }

        public int GetBarragePriceOfOneWord(string key)
        {
            // Same map as GetBarragePriceInfoByType: the type keys hold lists, while keys read
            // here hold a plain integer price.
            return m_barragePriceConfig[key].AsInt();
        }

        public int GetBarrageFontSize(int index)
        {
            // index picks a row of the FontSize list, whose Size field is the font size.
            return GetBarragePriceInfoByType("FontSize")[index].AsValueMap()["Size"].AsInt();
        }

        public Color GetBarrageFontColor(int index)
        {
            ValueMap colorInfo = GetBarragePriceInfoByType("FontColor")[index].AsValueMap();
            // Table channels are 0 to 255 and Unity colors use 0 to 1, e.g. R 255, G 128, B 0
            // becomes (1, 0.502, 0); the three-argument constructor sets alpha to 1.
            return new Color(colorInfo["R"].AsInt() / 255.0f, colorInfo["G"].AsInt() / 255.0f, colorInfo["B"].AsInt() / 255.0f);
        }

        public ValueMap GetRandomSaltBarrage()
        {
            // The integer overload of Random.Range excludes its upper bound, so any index from 0
            // to Count - 1 can come back; the table needs at least one row.
            return m_saltBarrageConfig[Random.Range(0, m_saltBarrageConfig.Count)].AsValueMap();
        }

        /* 文本 */

        public string GetChineseString(string key)
        {
            // Linear scan on Key reading the CHS column; an unknown key comes back unchanged, so
            // missing text shows as its key.
            foreach (Value item in m_chineseStringConfig)
            {
                if (item.AsValueMap()["Key"].AsString() == key)
                {
                    return item.AsValueMap()["CHS"].AsString();
                }
            }
            return key;
        }

        // 随机昵称的姓(_SecondName_)与名(_FirstName_)
        public ValueVector GetRandomNickName()
        {
            return m_randomNickNameConfig;
        }

        public ValueVector GetSensitiveWordList()
        {
            return m_sensitiveWordConfig;
        }

        public ValueVector GetLoadingLayerTipsList()
        {
            return m_loadingTipsConfig;
        }

        public ValueVector GetGameItemListFromHelpConfig()
        {
            // Both help lists come from one map, under GameItem here and Skill in the next method.
            return m_helpInfoConfig["GameItem"].AsValueVector();
        }

        public ValueVector GetSkillListFromHelpConfig()
        {
            return m_helpInfoConfig["Skill"].AsValueVector();
        }
    }
}
