/*
 * Drives the PVP result screen. Update polls the network each frame and handles at most one
 * message, in a fixed chain: a settle notice fills the rank rows and the player's own stats and,
 * the first time, sends the career report. The reply to that report triggers the challenge report,
 * and the reply to the challenge report sets canExit, which BackToPrepareLayer waits for before
 * leaving. Rank rows, their positions and their rank icons live in lists built in Awake and
 * indexed by the player's place in the settle list. A separate challenge notice records reached
 * challenges and queues their localized names as achievements.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace ObviVia
{
    public class PVPAccountsLayer : MonoSingleton<PVPAccountsLayer>
    {
        public GameObject _objIdelAnimationPreview;
        public GameObject _objIdelAnimation;
        public GameObject _objTextKnockedDown;
        public GameObject _objTextHitCount;
        public GameObject _objTextGoldGain;
        public GameObject _objTextScoreTotal;
        public GameObject _objTextRank;

        public GameObject _objItem1st;
        /// <summary>
        /// Row reserved for the local player; Awake uses its starting position as the second-place
        /// slot.
        /// </summary>
        public GameObject _objItemSelfPlayer;

        public GameObject _objItem3rd;
        public GameObject _objItem4th;
		
		/// <summary>
		/// Starting positions captured in Awake; each row moves to the position that matches its
		/// rank.
		/// </summary>
		private Vector3 _objItem1stPos;
        private Vector3 _objItem2ndPos;
        private Vector3 _objItem3rdPos;
        private Vector3 _objItem4thPos;

        public GameObject m_icon1st;
        public GameObject m_icon2nd;
        public GameObject m_icon3rd;
        public GameObject m_icon4th;
        private Sprite m_icon1stSprite;
        private Sprite m_icon2ndSprite;
        private Sprite m_icon3rdSprite;
        private Sprite m_icon4thSprite;

        /// <summary>
        /// currentExp, expTotal, currenAccountLevel and accountLevelUpExpRequired are written by
        /// CheckNeedShowAccountLevelUpTipsLayer.
        /// </summary>
        private int expGain;
        private int currentExp;
        private int currenAccountLevel;
        private int accountLevelUpExpRequired;
        private int expTotal;
        private int expAddNumFinal;

        /// <summary>
        /// Rows available to other players; the self row is kept out of this list so they never
        /// take it.
        /// </summary>
        protected List<GameObject> m_rankItemList = new List<GameObject>();
        /// <summary>
        /// In both lists, indices 0 to 3 stand for the finishing places, so a rank above 3 has no
        /// entry and indexing it is out of range.
        /// </summary>
        protected List<Vector3> m_rankItemPositonList = new List<Vector3>();
        protected List<Sprite> m_rankItemRankIconSpriteList = new List<Sprite>();

        private ValueMap m_playerInfoOld;

        /// <summary>
        /// Player info read in Start; SetSelfRankInfo adds this round's score gain to its "score".
        /// </summary>
        public ValueMap PlayerInfoOld
        {
            get { return m_playerInfoOld; }
            set { m_playerInfoOld = value; }
        }

        protected GameObject _objResultLayerCharacterEffect;


        /// <summary>
        /// Set once the local player's result is shown; later settle notices then treat every new
        /// entry as another player.
        /// </summary>
        private bool m_refreshedResultInfo = false;
        /// <summary>
        /// Number of settle entries already drawn, so a repeated notice with a longer list draws
        /// only the new tail.
        /// </summary>
        private int m_currentNumOfPlayerFinished = 0;
        /// <summary>
        /// Guards the one-time challenge check and the career report.
        /// </summary>
        protected bool isResultNotified = false;

        /// <summary>
        /// Becomes true only after the challenge report is acknowledged; until then the back button
        /// does nothing.
        /// </summary>
        protected bool canExit = false;

        private ValueVector _resultInfoList;

        public ValueVector ResultInfoList
        {
            get { return _resultInfoList; }
            set { _resultInfoList = value; }
        }

        public override void Awake()
        {
            base.Awake();

            // Every row starts hidden and is shown only when a result entry is assigned to it.
            _objIdelAnimationPreview.SetActive(false);
            _objItem1st.SetActive(false);
            _objItemSelfPlayer.SetActive(false);
            _objItem3rd.SetActive(false);
            _objItem4th.SetActive(false);

            // These lists are built in the same order, so one index selects a row slot, its
            // position and its rank icon; Awake runs before Update, so the lists are ready when
            // the first settle notice arrives.
            m_rankItemList.Add(_objItem1st);
            m_rankItemList.Add(_objItem3rd);
            m_rankItemList.Add(_objItem4th);

            _objItem1stPos = _objItem1st.transform.localPosition;
            _objItem2ndPos = _objItemSelfPlayer.transform.localPosition;
            _objItem3rdPos = _objItem3rd.transform.localPosition;
            _objItem4thPos = _objItem4th.transform.localPosition;

            m_rankItemPositonList.Add(_objItem1stPos);
            m_rankItemPositonList.Add(_objItem2ndPos);
            m_rankItemPositonList.Add(_objItem3rdPos);
            m_rankItemPositonList.Add(_objItem4thPos);

            m_icon1stSprite = m_icon1st.GetComponent<Image>().sprite;
            m_icon2ndSprite = m_icon2nd.GetComponent<Image>().sprite;
            m_icon3rdSprite = m_icon3rd.GetComponent<Image>().sprite;
            m_icon4thSprite = m_icon4th.GetComponent<Image>().sprite;

            m_rankItemRankIconSpriteList.Add(m_icon1stSprite);
            m_rankItemRankIconSpriteList.Add(m_icon2ndSprite);
            m_rankItemRankIconSpriteList.Add(m_icon3rdSprite);
            m_rankItemRankIconSpriteList.Add(m_icon4thSprite);
        }

        // Use this for initialization
        void Start()
        {
            PlayerInfoOld = Global.g_PlayerManager().PlayerInfoList;
        }

        // Update is called once per frame
        void Update()
        {
            // The else-if chain handles one message type per frame, so a pending settle notice
            // delays the other messages by at least a frame.
            if (Singleton<NetManager>.getInstance().newMessage(pb.PROTOCOL.NOTIFY_SETTLE))
            {
                ValueMap message = Singleton<NetManager>.getInstance().receiveMessage(pb.PROTOCOL.NOTIFY_SETTLE);
                // Each notice replaces ResultInfoList with its full person list.
                ResultInfoList = message["person"].AsValueVector();
                if (!m_refreshedResultInfo)
                {
                    // Starts after the entries already drawn; the list index is the finishing
                    // place, with 0 for first.
                    for (int playerIndex = m_currentNumOfPlayerFinished; playerIndex < ResultInfoList.Count; playerIndex++)
                    {
                        Value info = ResultInfoList[playerIndex];
                        int userId = info.AsValueMap()["userid"].AsInt();
                        if (userId == Singleton<LocalDataManager>.getInstance().gameData.userID)
                        {
                            // A local player at index 0 earns one champion challenge count.
                            if (playerIndex == 0)
                            {
                                Global.g_GameLayer().GetLocalPlayer().AddChallengeNumber(ChallengeNumber.GET_CHAMPION, 1);
                            }
                            SetSelfRankInfo(info.AsValueMap());
                            GetRoleAndNameInfo(userId, playerIndex, info.AsValueMap(), true);
                        }
                        else
                        {
                            GetRoleAndNameInfo(userId, playerIndex, info.AsValueMap(), false);
                        }
                    }
                }
                else
                {
                    // Once the local row has been set, every new entry is drawn as another player.
                    for (int i = m_currentNumOfPlayerFinished; i < ResultInfoList.Count; i++)
                    {
                        int userId = ResultInfoList[i].AsValueMap()["userid"].AsInt();
                        GetRoleAndNameInfo(userId, i, ResultInfoList[i].AsValueMap(), false);
                    }
                }
                m_currentNumOfPlayerFinished = ResultInfoList.Count;
                // Only the first settle notice starts the career report, so the report chain runs
                // once.
                if (!isResultNotified)
                {
                    isResultNotified = true;
                    Global.g_GameLayer().GetLocalPlayer().CheckChallenge();
                    sendCareer();
                }
            }
            else if (Singleton<NetManager>.getInstance().newMessage(pb.PROTOCOL.CMD_REACH_CAREER))
            {
                // The career report has been acknowledged, so the challenge report follows.
                Singleton<NetManager>.getInstance().receiveMessage(pb.PROTOCOL.CMD_REACH_CAREER);
                sendChallenge();
            }
            else if (Singleton<NetManager>.getInstance().newMessage(pb.PROTOCOL.CMD_REACH_CHALLENGE))
            {
                Singleton<NetManager>.getInstance().receiveMessage(pb.PROTOCOL.CMD_REACH_CHALLENGE);
                canExit = true;
            }
            else if (Singleton<NetManager>.getInstance().newMessage(pb.PROTOCOL.NOTIFY_REACH_CHALLENGE))
            {
                ValueMap message = Singleton<NetManager>.getInstance().receiveMessage(pb.PROTOCOL.NOTIFY_REACH_CHALLENGE);
                int roleId = Global.g_GameLayer().GetLocalPlayer().RoleID;
                ValueVector playerEventCacheList = Singleton<PlayerManager>.getInstance().PlayerChallengeNotify;
                ValueVector challengeNotifyList = Singleton<PlayerManager>.getInstance().GetChallengeNotifyByRoleId(roleId);
                // An event type already cached for this role is not added again;
                // PlayerChallengeNotify is assigned back even when nothing changed.
                bool cached = false;
                foreach (Value vector in challengeNotifyList)
                {
                    if (vector.AsValueMap()["event_type"].AsInt() == message["event_type"].AsInt())
                    {
                        cached = true;
                        break;
                    }
                }
                if (!cached)
                {
						ValueMap map = new ValueMap();
                        map["roleId"] = new Value(roleId);
                        map["event_type"] = new Value(message["event_type"].AsInt());
                        playerEventCacheList.Add(new Value(map));
                }
                Singleton<PlayerManager>.getInstance().PlayerChallengeNotify = playerEventCacheList;
                ValueVector challenge = Singleton<DataManager>.getInstance().GetChallengeInfo();
                for (int i = 0; i < challenge.Count; i++)
                {
                    ValueMap data = challenge[i].AsValueMap();
                    // Every challenge table entry for this role adds a name: its ChallengeList is
                    // indexed by event_type, then by step, and the ChallengeName key is localized
                    // before it joins the achievement list.
                    if (roleId == data["RoleId"].AsInt())
                    {
                        ValueVector challengeList = data["ChallengeList"].AsValueVector();
                        string name = MonoSingleton<LocalizationManager>.Instance.GetValueByKey(challengeList[message["event_type"].AsInt()].AsValueVector()[message["step"].AsInt()].AsValueMap()["ChallengeName"].AsString());
                        ValueVector achievementList = MonoSingleton<AchievementManager>.Instance.AchievementList;
                        achievementList.Add(new Value(name));
                        MonoSingleton<AchievementManager>.Instance.AchievementList = achievementList;
                    }
                }
            }
        }

        
        
        /// <summary>
        /// Reports one entry for each event type from 0 to 22, carrying the local player's count at
        /// that index; PlayerMissionNumber must hold at least 23 values, or the indexer throws.
        /// Update waits for a CMD_REACH_CAREER message before it sends the challenge report.
        /// </summary>
        protected void sendCareer()
        {
			ValueMap info = new ValueMap();
            List<int> playerMissionNumberList = Global.g_GameLayer().GetLocalPlayer().PlayerMissionNumber;
            ValueVector career_event_list = new ValueVector();
            for (int i = 0; i < 23; i++)
            {
                int career_event_num = playerMissionNumberList[i];
                ValueMap careerMap = new ValueMap();
                careerMap["career_event_type"] = new Value(i);
                careerMap["career_event_num"] = new Value(career_event_num);
                career_event_list.Add(new Value(careerMap));
            }
            info["career_event_list"] = new Value(career_event_list);
            Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_REACH_CAREER, info);
 
        }

        /// <summary>
        /// Lists only the indices whose result is true, together with the role id; a null result
        /// list sends an empty list. The reply to this message is what makes Update set canExit.
        /// </summary>
        protected void sendChallenge()
        {
			ValueMap info = new ValueMap();
            List<bool> playerChallengeResultList = Global.g_GameLayer().GetLocalPlayer().PlayerChallengeResult;
            ValueVector challenge_event_list = new ValueVector();
            for (int i = 0; playerChallengeResultList != null && i < playerChallengeResultList.Count; i++)
            {
                if (playerChallengeResultList[i])
                {
                    ValueMap challengeMap = new ValueMap();
                    challengeMap["challenge_event_type"] = new Value(i);
                    challenge_event_list.Add(new Value(challengeMap));
                }
            }
            info["challenge_event_list"] = new Value(challenge_event_list);
            info["roleid"] = new Value(Global.g_GameLayer().GetLocalPlayer().RoleID);
            Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_REACH_CHALLENGE, info);
        }

        /// <summary>
        /// Finds each entry in PlayerList with the given userid and shows its role and nickname;
        /// when nothing matches, nothing is shown.
        /// </summary>
        protected void GetRoleAndNameInfo(int id, int rank, ValueMap resultInfo, bool localPlayer)
        {
            foreach (Value person in Singleton<PlayerManager>.getInstance().PlayerList)
            {
                ValueMap mapPerson = person.AsValueMap();
                int userId = mapPerson["userid"].AsInt();
                if (userId == id)
                {
                    int roleIndex = mapPerson["role"].AsInt();
                    string nickName = mapPerson["nickname"].AsString();
                    ShowAnimationAndItemBarInfo(roleIndex, nickName, rank, resultInfo, localPlayer);
                }
            }
        }

        /// <summary>
        /// The local result always goes to the self row, placed at its rank's position. Another
        /// player's result takes the first row whose NickName is still empty, so each row is used
        /// once; when all three rows are already named, the entry is not shown. Rows are activated
        /// before their properties are set, but the assignments follow in the same call, so they
        /// are in place before PVPAccountItem.Start runs.
        /// </summary>
        protected void ShowAnimationAndItemBarInfo(int roleIndex, string nickName, int rank, ValueMap resultInfo, bool localPlayer)
        {
            string prefabName = Global.g_DataManager().GetPrefabByIndex("RolePrefab", roleIndex);
            if (localPlayer)
            {
                SetIdelAnimation(roleIndex);
                _objItemSelfPlayer.SetActive(true);
                _objItemSelfPlayer.GetComponent<PVPAccountItem>().LocalPlayer = localPlayer;
                _objItemSelfPlayer.GetComponent<PVPAccountItem>().IconRankSprite = m_rankItemRankIconSpriteList[rank];
                _objItemSelfPlayer.GetComponent<PVPAccountItem>().NickName = nickName;
                _objItemSelfPlayer.GetComponent<PVPAccountItem>().RoleName = prefabName;
                _objItemSelfPlayer.transform.localPosition = m_rankItemPositonList[rank];
                _objItemSelfPlayer.GetComponent<PVPAccountItem>().PalayerInfo = resultInfo;
            }
            else
            {
                foreach (GameObject singleRankItem in m_rankItemList)
                {
                    if (string.IsNullOrEmpty(singleRankItem.GetComponent<PVPAccountItem>().NickName))
                    {
                        singleRankItem.SetActive(true);
                        singleRankItem.GetComponent<PVPAccountItem>().LocalPlayer = localPlayer;
                        singleRankItem.GetComponent<PVPAccountItem>().IconRankSprite = m_rankItemRankIconSpriteList[rank];
                        singleRankItem.GetComponent<PVPAccountItem>().NickName = nickName;
                        singleRankItem.GetComponent<PVPAccountItem>().RoleName = prefabName;
                        singleRankItem.transform.localPosition = m_rankItemPositonList[rank];
                        singleRankItem.GetComponent<PVPAccountItem>().PalayerInfo = resultInfo;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Marks the local row as shown, then fills the summary: the total score is the old score
        /// plus this round's gain, so 1200 plus 50 gives 1250, and the rank text wraps info["rank"]
        /// in fixed text.
        /// </summary>
        protected void SetSelfRankInfo(ValueMap info)
        {
            m_refreshedResultInfo = true;
            int scoreTotal = PlayerInfoOld["score"].AsInt();
            int scoreGain = info["score"].AsInt();
            scoreTotal = scoreTotal + scoreGain;

            _objTextScoreTotal.GetComponent<Text>().text = scoreTotal.ToString();
            _objTextRank.GetComponent<Text>().text = "第" + info["rank"].AsInt() + "名";
            _objTextHitCount.GetComponent<Text>().text = info["hit_count"].AsInt().ToString();
            // The knocked-down text shows the local player's challenge count at index 6.
            int monsterNumber = MonoSingleton<GameLayer>.instance.GetLocalPlayer().PlayerChallengeNumber[6];
            _objTextKnockedDown.GetComponent<Text>().text = monsterNumber.ToString();

            CheckNeedShowAccountLevelUpTipsLayer(info["exp"].AsInt());



        }

        protected void SetIdelAnimation(int roleID)
        {
            _objIdelAnimation.GetComponent<UIIdleAnimation>().setupWithRoleID(roleID, true);
        }

        /// <summary>
        /// Shows the level-up dialog when current exp plus the gain reaches the next level's
        /// requirement while current exp is still below the max-level requirement; for example, 900
        /// plus 150 against a requirement of 1000 shows level current+1. Each unlock threshold
        /// equal to that new level sets its flag in local data, and the data is saved only on this
        /// path.
        /// </summary>
        protected void CheckNeedShowAccountLevelUpTipsLayer(int expDelta)
        {            
            currentExp = Global.g_PlayerManager().PlayerInfoList["exp"].AsInt();
            expTotal = currentExp + expDelta;
            currenAccountLevel = Global.g_PlayerManager().GetAccountLevelByExp();
            accountLevelUpExpRequired = Global.g_PlayerManager().GetNextLevelExpRequiredByCurrentLevel(currenAccountLevel);
            if (expTotal >= accountLevelUpExpRequired 
                && currentExp < Global.g_PlayerManager().GetAccountMaxLevelExpRequired())
            {
                Debug.Log("show account level up animator!!!!");
                GameObject accountLevelUpDialogLayer = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/AccountLevelUpDialogLayer")) as GameObject;
                accountLevelUpDialogLayer.GetComponentInChildren<AccountLevelUpDialog>().Level = currenAccountLevel + 1;
                accountLevelUpDialogLayer.GetComponentInChildren<AccountLevelUpDialog>().Key = Global.g_DataManager().GetAccountLevelUpHintByNewLevel(currenAccountLevel + 1);
                Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_PLAYER_LEVELUP);
                int unlockLevelBarrage = Global.g_DataManager().GetParameterLimit()["UnlockLevelBarrage"].AsInt();
                int unlockLevelLeague = Global.g_DataManager().GetParameterLimit()["UnlockLevelLeague"].AsInt();
                int unlockLevelMultiMode = Global.g_DataManager().GetParameterLimit()["UnlockLevelMultiMode"].AsInt();
                int unlockLevelGoldTree = Global.g_DataManager().GetParameterLimit()["UnlockLevelGoldTree"].AsInt();
                if ((currenAccountLevel + 1) == unlockLevelBarrage)
                {
                    Global.g_LocalDataManager().gameData.unlockLevelBarrage = true;
                }
                if ((currenAccountLevel + 1) == unlockLevelLeague)
                {
                    Global.g_LocalDataManager().gameData.unlockLevelLeague = true;
                }
                if ((currenAccountLevel + 1) == unlockLevelMultiMode)
                {
                    Global.g_LocalDataManager().gameData.unlockLevelMultiMode = true;
                }
                if ((currenAccountLevel + 1) == unlockLevelGoldTree)
                {
                    Global.g_LocalDataManager().gameData.unlockLevelCashCow = true;
                }
                Global.g_LocalDataManager().Save();
            }
        }

        /// <summary>
        /// Only plays the click sound.
        /// </summary>
        public void ShareButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
        }

        /// <summary>
        /// The click sound plays on every press, but leaving waits for canExit; after that the
        /// loading UI shows, the exit message is sent and the UI scene loads.
        /// </summary>
        public void BackToPrepareLayer()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            if (!canExit)
            {
                return;
            }
            Global.g_PlayerManager().LoadingUIObject.SetActive(true);
            MonoSingleton<BarrageManager>.Instance.RemoveSaltFromList();
            Destroy(_objResultLayerCharacterEffect);
	
			Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_EXIT_RUN, null);
			UIScene.LoadUIScene();
        }

    }
}
