/*
 * Drives the result screen after a single-player stage. Awake caches the child widgets and places
 * the player's head icon. Start plays the star animations, writes the score, requests the friend
 * and area rankings and sets up the next-stage button. Update polls the net manager every frame
 * for the settlement, ranking and enter-stage replies: it fills in rank changes, experience and
 * gold, rebuilds the ranking grids and loads the next map. Once retry, next or menu sets
 * isSending, all three return at once.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    public class PVEResultLayer : MonoBehaviour
    {
        /// <summary>
        /// Taken once in Awake from the PVE game layer and used for star-condition lookups; the
        /// next-stage button reads the manager's current stage id instead.
        /// </summary>
        private int _stageID;
        private Animator _star1;
        private Animator _star2;
        private Animator _star3;
        private Text _starText;
        private Text _starTextInfor;
        private Text _scoreText;
        private Text _areaRankInfo;
        private Text _areaOldRank;
        private Text _areaNewRank;
        private Text _friendRankInfo;
        private Text _friendOldRank;
        private Text _friendNewRank;
        private Text _exp;
        private Text _gold;
        private Text _extraGold;
        private Text _extraGoldInfo;
        public GameObject _areaRankPanel;
        public GameObject _friendRankPanel;
        public GameObject _areaScrollGrid;
        public GameObject objRankItem;
        public GameObject _friendScrollGrid;

        public GameObject _nextStageButton;

        public GameObject _retryText;
        public GameObject _menuText;
        public GameObject _nextText;
        public GameObject _nextLockText;
        public GameObject _lastLockText;
        /// <summary>
        /// Local position given to the instantiated head icon under Result/ScoreInfor; it can be
        /// overridden in the inspector.
        /// </summary>
        public Vector3 _headPos = new Vector3(-7f, -9.6f, 0f);

        /// <summary>
        /// Set after retry, next or menu acts; each of those handlers returns at once while it is
        /// true, so a second tap sends no second request.
        /// </summary>
        protected bool isSending;

        private void Awake()
        {
            // Awake assumes the current game layer is a GameLayerPVE; for any other type the
            // as-cast yields null and this line throws.
            _stageID = (Global.g_GameLayer() as GameLayerPVE).StageId;

            _star1 = transform.FindChild("Result/Star1").GetComponent<Animator>();
            _star2 = transform.FindChild("Result/Star2").GetComponent<Animator>();
            _star3 = transform.FindChild("Result/Star3").GetComponent<Animator>();

            _starText = transform.FindChild("Result/StarText").GetComponent<Text>();
            _starTextInfor = transform.FindChild("Result/StarTextInfor").GetComponent<Text>();

            //player head
            GameObject head = Instantiate(Resources.Load("Prefabs/UI/PVEHUD/" + Global.g_GameLayer().GetLocalPlayer().name + "Head") as GameObject);
            // The head prefab is chosen by the local player's object name plus "Head". Assigning
            // transform.parent keeps world scale, so the local scale is reset to 1 before the icon
            // is placed at _headPos.
            head.transform.parent = transform.FindChild("Result/ScoreInfor").transform;
            head.transform.localScale = new Vector3(1, 1, 1);
            head.transform.localPosition = _headPos;

            _scoreText = transform.FindChild("Result/ScoreInfor/ScoreText").GetComponent<Text>();

            //rank infor
            _areaRankInfo = transform.FindChild("Result/Rank/AreaRankInfo").GetComponent<Text>();
            _areaOldRank = transform.FindChild("Result/Rank/AreaOldRank").GetComponent<Text>();
            _areaNewRank = transform.FindChild("Result/Rank/AreaNewRank").GetComponent<Text>();

            _friendRankInfo = transform.FindChild("Result/Rank/FriendRankInfo").GetComponent<Text>();
            _friendOldRank = transform.FindChild("Result/Rank/FriendOldRank").GetComponent<Text>();
            _friendNewRank = transform.FindChild("Result/Rank/FriendNewRank").GetComponent<Text>();

            // All rank texts start hidden; Update shows a group only when the settlement reply
            // reports a smaller new rank.
            _areaRankInfo.enabled = false;
            _areaOldRank.enabled = false;
            _areaNewRank.enabled = false;
            _friendRankInfo.enabled = false;
            _friendOldRank.enabled = false;
            _friendNewRank.enabled = false;

            _exp = transform.FindChild("Result/Reward/ExpText").GetComponent<Text>();
            _gold = transform.FindChild("Result/Reward/GoldText").GetComponent<Text>();

            _extraGold = transform.FindChild("Result/Reward/ExtraGoldText").GetComponent<Text>();
            _extraGoldInfo = transform.FindChild("Result/Reward/ExtraGoldInfo").GetComponent<Text>();
        }

        private void Start()
        {
            // StarResult is expected in 0..3; each case picks which stars play the appear clip and
            // which rest on the normal clip. Three stars hide the hint texts, and 0 to 2 show the
            // next star's threshold. Any other value leaves the stars and hint untouched.
            int starResult = (Global.g_GameLayer() as GameLayerPVE).StarResult;

            switch (starResult)
            {
                case 3:
                    _star1.Play("HUD_PVE_Result_Star_Appear");
                    _star2.Play("HUD_PVE_Result_Star_Appear");
                    _star3.Play("HUD_PVE_Result_Star_Appear");

                    _starText.enabled = false;
                    _starTextInfor.enabled = false;
                    break;
                case 2:
                    _star1.Play("HUD_PVE_Result_Star_Appear");
                    _star2.Play("HUD_PVE_Result_Star_Appear");
                    _star3.Play("HUD_PVE_Result_Star_Normal");
                    _starText.text = getNextScoreString(MonoSingleton<PVEManager>.getInstance().getNextStarCondition(_stageID, starResult));
                    break;
                case 1:
                    _star1.Play("HUD_PVE_Result_Star_Appear");
                    _star2.Play("HUD_PVE_Result_Star_Normal");
                    _star3.Play("HUD_PVE_Result_Star_Normal");
                    _starText.text = getNextScoreString(MonoSingleton<PVEManager>.getInstance().getNextStarCondition(_stageID, starResult));
                    break;
                case 0:
                    _star1.Play("HUD_PVE_Result_Star_Normal");
                    _star2.Play("HUD_PVE_Result_Star_Normal");
                    _star3.Play("HUD_PVE_Result_Star_Normal");
                    _starText.text = getNextScoreString(MonoSingleton<PVEManager>.getInstance().getNextStarCondition(_stageID, starResult));
                    break;
            }

            // The achieved score uses the spaced format of getCurrentScoreString, unlike the hint
            // above.
            _scoreText.text = getCurrentScoreString((Global.g_GameLayer() as GameLayerPVE).ScoreResult);

            // One map carrying the stage id serves both ranking requests; Update routes the
            // replies to setupFriendRank and setupAreaRank.
            ValueMap json2 = new ValueMap();
            json2["stage_id"] = new Value(_stageID);
            Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_FRIEND_RANKING, json2);
            Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_AREA_RANKING, json2);

            _retryText.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Button_PVPResult_Retry");
            _menuText.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Button_PVPResult_BackToMenu");
            // Called again from Update after the settlement reply has been applied, so the button
            // is re-evaluated then.
            setupNextStageButton();
        }

        /// <summary>
        /// Picks one of four button states. Unlocked needs a next stage (id &gt;= 0), an account
        /// level at least the next stage's unlock level, and a star from this run or already
        /// recorded for the current stage. Otherwise a negative id shows the end text, and no stars
        /// at all shows the lose text. The remaining case can only be a level shortfall and shows
        /// the level-lock text with levelLimit. Example: next id 12, limit 8, level 6, two stars
        /// lands in the last branch.
        /// </summary>
        public void setupNextStageButton()
        {
            int starResult = (Global.g_GameLayer() as GameLayerPVE).StarResult;
            int currentStageID = MonoSingleton<PVEManager>.getInstance().getCurrentStageID();
            int nextStageID = MonoSingleton<PVEManager>.getInstance().getNextStageIDByID(currentStageID);
            // Looked up even for a negative next id; it is only shown in the level-lock branch,
            // which a negative id never reaches.
            int levelLimit = MonoSingleton<PVEManager>.getInstance().getStageLevelUnlock(nextStageID);

            if (nextStageID >= 0 && Global.g_PlayerManager().GetAccountLevelByExp() >= levelLimit
                && (starResult > 0 || MonoSingleton<PVEManager>.getInstance().getStarByStageID(currentStageID) > 0))
            {
                _nextStageButton.GetComponent<Button>().interactable = true;
                _nextText.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Button_PVPResult_NextLevel");
                _nextText.SetActive(true);
                _nextLockText.SetActive(false);
                _lastLockText.SetActive(false);
            }
            else if (nextStageID < 0)
            {
                _nextStageButton.GetComponent<Button>().interactable = false;
                _lastLockText.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Button_PVPResult_Lock_End");
                _nextText.SetActive(false);
                _nextLockText.SetActive(false);
                _lastLockText.SetActive(true);
            }
            else if (MonoSingleton<PVEManager>.getInstance().getStarByStageID(currentStageID) <= 0 && starResult <= 0)
            {
                _nextStageButton.GetComponent<Button>().interactable = false;
                _nextLockText.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Button_PVPResult_Lock_Lose");
                _nextText.SetActive(false);
                _nextLockText.SetActive(true);
                _lastLockText.SetActive(false);
            }
            else
            {
                _nextStageButton.GetComponent<Button>().interactable = false;
                _nextLockText.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Button_PVPResult_Lock_Level", levelLimit.ToString());
                _nextText.SetActive(false);
                _nextLockText.SetActive(true);
                _lastLockText.SetActive(false);
            }
        }

        /// <summary>
        /// Formats a star threshold by game mode. Racing and boss treat the value as milliseconds:
        /// for 83456, minutes = 1, seconds = 23 and hundredths = (83456 - 23000 - 60000) / 10 = 45,
        /// giving 1'23''45. Seconds and hundredths are padded to two digits, while minutes are not.
        /// Endurance, treasure and scoring append a suffix to the raw number, and any other mode
        /// returns an empty string.
        /// </summary>
        public string getNextScoreString(int time)
        {
            if (Global.g_GameLayer().IsRacingMode() || Global.g_GameLayer().IsBossMode())
            {
                int minutes = (time / 1000) / 60;
                int seconds = (time / 1000) - minutes * 60;
                int milliSeconds = (time - seconds * 1000 - minutes * 60 * 1000) / 10;

                return (minutes > 9 ? minutes.ToString() : string.Empty + minutes) + "\'" +
                    (seconds > 9 ? seconds.ToString() : "0" + seconds) + "\'\'" +
                    (milliSeconds > 9 ? milliSeconds.ToString() : "0" + milliSeconds);
            }
            else if (Global.g_GameLayer().IsEnduranceMode())
            {
                return time + "米";
            }
            else if (Global.g_GameLayer().IsTreasureMode())
            {
                return time + "宝藏";
            }
            else if (Global.g_GameLayer().IsScoringMode())
            {
                return time + "积分";
            }
            return string.Empty;
        }

        /// <summary>
        /// Same arithmetic as getNextScoreString, but with spaces around the marks and before the
        /// treasure and scoring suffixes, so 83456 becomes 1 ' 23 '' 45.
        /// </summary>
        public string getCurrentScoreString(int time)
        {
            if (Global.g_GameLayer().IsRacingMode() || Global.g_GameLayer().IsBossMode())
            {
                int minutes = (time / 1000) / 60;
                int seconds = (time / 1000) - minutes * 60;
                int milliSeconds = (time - seconds * 1000 - minutes * 60 * 1000) / 10;

                return (minutes > 9 ? minutes.ToString() : string.Empty + minutes) + " ' " +
                    (seconds > 9 ? seconds.ToString() : "0" + seconds) + " \'\' " +
                    (milliSeconds > 9 ? milliSeconds.ToString() : "0" + milliSeconds);
            }
            else if (Global.g_GameLayer().IsEnduranceMode())
            {
                return time + "米";
            }
            else if (Global.g_GameLayer().IsTreasureMode())
            {
                return time + " 宝藏";
            }
            else if (Global.g_GameLayer().IsScoringMode())
            {
                return time + " 积分";
            }
            return string.Empty;
        }

        /// <summary>
        /// A third variant with a single mark between every field, so 83456 becomes 1'23'45.
        /// </summary>
        public string ShowSelfScoreString(int time)
        {
            if (Global.g_GameLayer().IsRacingMode() || Global.g_GameLayer().IsBossMode())
            {
                int minutes = (time / 1000) / 60;
                int seconds = (time / 1000) - minutes * 60;
                int milliSeconds = (time - seconds * 1000 - minutes * 60 * 1000) / 10;

                return (minutes > 9 ? minutes.ToString() : string.Empty + minutes) + "'" +
                    (seconds > 9 ? seconds.ToString() : "0" + seconds) + "'" +
                    (milliSeconds > 9 ? milliSeconds.ToString() : "0" + milliSeconds);
            }
            else if (Global.g_GameLayer().IsEnduranceMode())
            {
                return time + "米";
            }
            else if (Global.g_GameLayer().IsTreasureMode())
            {
                return time + "宝藏";
            }
            else if (Global.g_GameLayer().IsScoringMode())
            {
                return time + "积分";
            }
            return string.Empty;
        }


        /// <summary>
        /// Settlement, area and friend replies share one else-if chain, so at most one of them is
        /// consumed per frame and the rest wait for later frames. The enter-stage reply is checked
        /// separately and can be handled in the same frame.
        /// </summary>
        private void Update()
        {
            if (Singleton<NetManager>.getInstance().newMessage(pb.PROTOCOL.CMD_STAGE_SETTLE))
            {
                var json = Singleton<NetManager>.getInstance().receiveMessage(pb.PROTOCOL.CMD_STAGE_SETTLE);

                // -1 marks a value not yet read; the ranks stay -1 when the reply lacks their
                // keys.
                int oldAreaRank = -1;
                int newAreaRank = -1;
                int oldFriendRank = -1;
                int newFriendRank = -1;
                int newExp = -1;
                int newGold = -1;
                int newToken = -1;
                int newBarrage = -1;
                pb.REWARD_TYPE bonusType = pb.REWARD_TYPE.GOLD;
                int bonusNum = -1;
                int extraGold = -1;

                if (json.ContainsKey("old_area_ranking"))
                {
                    oldAreaRank = json["old_area_ranking"].AsInt();
                    newAreaRank = json["new_area_ranking"].AsInt();

                    // The area texts appear only when the new rank is smaller: old 57 and new 42
                    // show "57— > " then "42". An old rank of 100000000 or more leaves the old
                    // text empty.
                    if (newAreaRank < oldAreaRank)
                    {
                        _areaRankInfo.enabled = true;
                        _areaOldRank.enabled = true;
                        _areaNewRank.enabled = true;

                        if (oldAreaRank < 100000000)
                        {
                            _areaOldRank.text = oldAreaRank + "— > ";
                        }
                        else
                        {
                            _areaOldRank.text = string.Empty;
                        }
                        _areaNewRank.text = newAreaRank.ToString();
                    }
                }

                if (json.ContainsKey("old_friend_ranking"))
                {
                    oldFriendRank = json["old_friend_ranking"].AsInt();
                    newFriendRank = json["new_friend_ranking"].AsInt();

                    // Same rule as for the area rank, applied to the friend ranking keys.
                    if (newFriendRank < oldFriendRank)
                    {
                        _friendRankInfo.enabled = true;
                        _friendOldRank.enabled = true;
                        _friendNewRank.enabled = true;

                        if (oldFriendRank < 100000000)
                        {
                            _friendOldRank.text = oldFriendRank + "— > ";
                        }
                        else
                        {
                            _friendOldRank.text = string.Empty;
                        }
                        _friendNewRank.text = newFriendRank.ToString();
                    }
                }

                // These keys are read without a ContainsKey check, so the settlement reply must
                // carry them.
                newExp = json["exp"].AsInt();
                newGold = json["gold"].AsInt();
                newToken = json["token"].AsInt();
                newBarrage = json["barrage"].AsInt();

                extraGold = json["extra_gold"].AsInt();

                // Order matters: the level-up check and the experience text both need the stored
                // value before newExp replaces it. Writing first would show a gain of 0. Example:
                // stored 300 and reply 420 show 120.
                CheckAccountLevelUp(Global.g_PlayerManager().PlayerInfoList["exp"].AsInt(), newExp);
                _exp.text = (newExp - Global.g_PlayerManager().PlayerInfoList["exp"].AsInt()).ToString();
                Global.g_PlayerManager().PlayerInfoList["exp"] = new Value(newExp);

                // A value of 0 hides both extra-gold texts; any other value is shown with a
                // leading plus.
                if (extraGold == 0)
                {
                    _extraGold.enabled = false;
                    _extraGoldInfo.enabled = false;
                }
                else
                {
                    _extraGold.enabled = true;
                    _extraGoldInfo.enabled = true;
                    _extraGold.text = "+" + extraGold;
                }

                // The reward dialog is spawned only for a non-zero amount; without this key
                // bonusType stays GOLD and bonusNum stays -1.
                if (json.ContainsKey("first_star3_reward_type"))
                {
                    bonusType = (pb.REWARD_TYPE)json["first_star3_reward_type"].AsInt();
                    bonusNum = json["first_star3_reward_num"].AsInt();

                    if (bonusNum != 0)
                    {
                        GameObject resultLayerFirstThreeStarInstance = Instantiate(Resources.Load("Prefabs/UI/PVEHUD/" + "PVEResultLayerFirstThreeStar") as GameObject);

                        resultLayerFirstThreeStarInstance.transform.FindChild("Canvas").GetComponent<PVEResultLayerFirstThreeStar>().SetBonusType(bonusType, bonusNum);
                    }
                }

                // The key is tested again because bonusType defaults to GOLD. The shown gold is
                // the reply total minus the stored total and the extra gold, and also minus the
                // bonus when the bonus is gold. Example: stored 1000, reply 1500, extra 50 and
                // gold bonus 200 show 250.
                if (json.ContainsKey("first_star3_reward_type") && bonusType == pb.REWARD_TYPE.GOLD)
                {
                        _gold.text = (newGold - Global.g_PlayerManager().PlayerInfoList["gold"].AsInt() - bonusNum - extraGold).ToString();
                }
                else
                {
                    _gold.text = (newGold - Global.g_PlayerManager().PlayerInfoList["gold"].AsInt() - extraGold).ToString();
                }

                // Stored gold is overwritten only after the delta above has read the old value.
                Global.g_PlayerManager().PlayerInfoList["gold"] = new Value(newGold);

                setupNextStageButton();
            }
            else if (Singleton<NetManager>.getInstance().newMessage(pb.PROTOCOL.CMD_AREA_RANKING))
            {
                ValueMap json = Singleton<NetManager>.getInstance().receiveMessage(pb.PROTOCOL.CMD_AREA_RANKING);
                setupAreaRank(json);
            }
            else if (Singleton<NetManager>.getInstance().newMessage(pb.PROTOCOL.CMD_FRIEND_RANKING))
            {
                ValueMap json = Singleton<NetManager>.getInstance().receiveMessage(pb.PROTOCOL.CMD_FRIEND_RANKING);
                setupFriendRank(json);
            }

            // This follows the request sent by RetryPress or NextStagePress. The reply is only
            // consumed; the player list is rebuilt before the map loads asynchronously behind the
            // loading overlay.
            if (Singleton<NetManager>.getInstance().newMessage(pb.PROTOCOL.CMD_ENTER_STAGE))
            {
                Singleton<NetManager>.getInstance().receiveMessage(pb.PROTOCOL.CMD_ENTER_STAGE);
                // Generate Random Player
                GenerateNextLevelPlayer();

                // Loading Next Level Map
                Global.g_PlayerManager().LoadingObject.SetActive(true);
                Application.LoadLevelAsync(MonoSingleton<PVEManager>.getInstance().getCurrentStageMapName());
            }
        }

        /// <summary>
        /// Rebuilds PlayerManager.PlayerList: the local player first, then one AI entry per
        /// Character row of the current stage's scene config. The self entry copies role_level from
        /// the old list's first entry, so the list is replaced only at the end. If neither role
        /// flag is set, the self entry gets no role key.
        /// </summary>
        public void GenerateNextLevelPlayer()
        {
            ValueVector playerList = new ValueVector();

            ValueMap playerInfoSelf = new ValueMap();

            playerInfoSelf["userid"] = new Value(Singleton<LocalDataManager>.getInstance().gameData.userID);
            playerInfoSelf["nickname"] = new Value(Singleton<PlayerManager>.getInstance().PlayerInfoList["nickname"].AsString());
            if (Global.g_PlayerManager().SelectedOwnRole)
            {
                playerInfoSelf["role"] = new Value(Singleton<PlayerManager>.getInstance().roleIndex);
            }
            else if (Global.g_PlayerManager().SelectedTryRole)
            {
                playerInfoSelf["role"] = new Value(Singleton<PlayerManager>.getInstance().TryRoleIndex);
            }
            playerInfoSelf["role_level"] = new Value(Singleton<PlayerManager>.getInstance().PlayerList[0].AsValueMap()["role_level"].AsInt());

            playerList.Add(new Value(playerInfoSelf));

            ValueMap _initInfor = Global.g_DataManager().GetSceneConfigByStageID(MonoSingleton<PVEManager>.getInstance().getCurrentStageID());

            ValueVector _vCharacter = _initInfor["Character"].AsValueVector();

            for (int index = 0; index < _vCharacter.Count; ++index)
            {
                ValueMap playerInfoAI = new ValueMap();
                // AI user ids follow config order from 10, so three rows give 10, 11 and 12; each
                // AI records the local user as host.
                playerInfoAI["userid"] = new Value(index + 10);
                int aiRoleId = _vCharacter[index].AsValueMap()["Character"].AsInt();
                // A configured role of -1 picks a random role; the int overload of Random.Range
                // excludes its upper bound, so the result is 1 to 10. The nickname is looked up by
                // the configured id.
                playerInfoAI["role"] = new Value(aiRoleId == -1 ? UnityEngine.Random.Range(1, 11) : aiRoleId);
                playerInfoAI["role_level"] = new Value(_vCharacter[index].AsValueMap()["CharacterLevel"].AsInt());
                playerInfoAI["nickname"] = new Value(Global.g_DataManager().GetPVEModeAIPlayerNameByRoleId(aiRoleId));
                playerInfoAI["host_userid"] = new Value(Singleton<LocalDataManager>.getInstance().gameData.userID);
                playerList.Add(new Value(playerInfoAI));
            }

            Singleton<PlayerManager>.getInstance().PlayerList = playerList;
        }
        /// <summary>
        /// With a try role, each press uses one try_num from the first try_role entry. At 0 or
        /// below the player switches back to cur_own_roleid and the UI scene loads, without a stage
        /// request and with isSending left false. Otherwise UpdateCurrentStageID(true) runs before
        /// the id is read, and Update loads the map when the reply arrives.
        /// </summary>
        public void RetryPress()
        {
            if (isSending)
                return;
            //try role
            BarrageManager.Instance.RemoveSaltFromList();
            if (Global.g_PlayerManager().SelectedTryRole)
            {
                ValueVector _vRoleArray = Global.g_PlayerManager().PlayerRoleList["try_role"].AsValueVector();
                int _iRank = _vRoleArray[0].AsValueMap()["try_num"].AsInt();
                _iRank--;
                _vRoleArray[0].AsValueMap()["try_num"] = new Value(_iRank);

                if (_iRank <= 0)
                {
                    Global.g_PlayerManager().roleIndex = Global.g_PlayerManager().PlayerRoleList["cur_own_roleid"].AsInt();
                    Global.g_PlayerManager().SelectedOwnRole = true;
                    Global.g_PlayerManager().SelectedTryRole = false;
                    Global.g_PlayerManager().LoadingUIObject.SetActive(true);
                    UIScene.LoadUIScene();
                    return;
                }
            }

            (Global.g_GameLayer() as GameLayerPVE).UpdateCurrentStageID(true);
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);

            ValueMap json = new ValueMap();
            json["stage_id"] = new Value(MonoSingleton<PVEManager>.getInstance().getCurrentStageID());
            Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_ENTER_STAGE, json);
            isSending = true;
        }
        /// <summary>
        /// Same flow as RetryPress, including the try-role countdown, but it calls
        /// UpdateCurrentStageID(false) before reading the stage id to request.
        /// </summary>
        public void NextStagePress()
        {
            if (isSending)
                return;
            //try role
            BarrageManager.Instance.RemoveSaltFromList();
            if (Global.g_PlayerManager().SelectedTryRole)
            {
                ValueVector _vRoleArray = Global.g_PlayerManager().PlayerRoleList["try_role"].AsValueVector();
                int _iRank = _vRoleArray[0].AsValueMap()["try_num"].AsInt();
                _iRank--;
                _vRoleArray[0].AsValueMap()["try_num"] = new Value(_iRank);

                if (_iRank <= 0)
                {
                    Global.g_PlayerManager().roleIndex = Global.g_PlayerManager().PlayerRoleList["cur_own_roleid"].AsInt();
                    Global.g_PlayerManager().SelectedOwnRole = true;
                    Global.g_PlayerManager().SelectedTryRole = false;
                    Global.g_PlayerManager().LoadingUIObject.SetActive(true);
                    UIScene.LoadUIScene();
                    return;
                }
            }

            (Global.g_GameLayer() as GameLayerPVE).UpdateCurrentStageID(false);
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);

            ValueMap json = new ValueMap();
            json["stage_id"] = new Value(MonoSingleton<PVEManager>.getInstance().getCurrentStageID());
            Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_ENTER_STAGE, json);
            isSending = true;
        }

        /// <summary>
        /// Loads the UI scene unless singleVersion is set; isSending is set either way, so after
        /// this press all three buttons stop responding.
        /// </summary>
        public void ReturnMenuPress()
        {
            if (isSending)
                return;
            BarrageManager.Instance.RemoveSaltFromList();
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            if (!Global.g_PlayerManager().singleVersion)
            {
                Global.g_PlayerManager().LoadingUIObject.SetActive(true);
                UIScene.LoadUIScene();
            }
            isSending = true;
        }

        /// <summary>
        /// Shows the area panel and hides the friend panel; friendRankPress does the reverse.
        /// </summary>
        public void areaRankPress()
        {
            _areaRankPanel.SetActive(true);
            _friendRankPanel.SetActive(false);
        }

        public void friendRankPress()
        {
            _areaRankPanel.SetActive(false);
            _friendRankPanel.SetActive(true);
        }

        /// <summary>
        /// Rebuilds the area list from the reply's record array. Rows are detached before Destroy
        /// because Destroy takes effect only at the end of the frame; otherwise childCount would
        /// never drop and the loop would not end. The local user's row shows the reply's ranking
        /// field, and every other row shows its index from 0.
        /// </summary>
        public void setupAreaRank(ValueMap rankDesc)
        {
            while (_areaScrollGrid.transform.childCount != 0)
            {
                Transform child = _areaScrollGrid.transform.GetChild(0);
                child.SetParent(null);
                GameObject.Destroy(child.gameObject);
            }
            PVEMode mode = (PVEMode)MonoSingleton<PVEManager>.getInstance().getCurrentStageMode();
            ValueVector rankList = rankDesc["record"].AsValueVector();

            // Set Grid height

            if (rankList.Count >= 5)
            {
                // For five or more records this height is set from cell plus spacing per row; the
                // size computed after the loop replaces it.
                float height = (_areaScrollGrid.GetComponent<GridLayoutGroup>().cellSize.y + _areaScrollGrid.GetComponent<GridLayoutGroup>().spacing.y) * rankList.Count;
                (_areaScrollGrid.transform as RectTransform).sizeDelta = new Vector2((_areaScrollGrid.transform as RectTransform).sizeDelta.x, height);
            }

            for (int i = 0; i < rankList.Count; ++i)
            {
                GameObject rankItem = (GameObject)GameObject.Instantiate(objRankItem);
                rankItem.name = "Item" + i.ToString();
                rankItem.transform.SetParent(_areaScrollGrid.transform, false);

                bool isSelf = (rankList[i].AsValueMap()["userid"].AsInt() == Global.g_LocalDataManager().gameData.userID);
                if (isSelf)
                {
                    rankItem.GetComponent<PVERankItem>().setupWithRank(rankDesc["ranking"].AsInt(), rankList[i].AsValueMap(), mode);
                }
                else
                {
                    rankItem.GetComponent<PVERankItem>().setupWithRank(i, rankList[i].AsValueMap(), mode);
                }
            }

            // The content height is n cells plus n - 1 gaps: 3 rows of 80 with spacing 10 give
            // 260. The centring offset is (panel - content) / 2, which is 70 for a 400 panel. A
            // positive offset means the content is shorter than the panel, so the offset becomes 0
            // and the grid takes the panel size. An empty record gives a height of -spacing and
            // takes the same branch.
            float cellsizeX = _areaScrollGrid.GetComponent<GridLayoutGroup>().cellSize.x;
            float cellsizeY = _areaScrollGrid.GetComponent<GridLayoutGroup>().cellSize.y;
            float spacingy = _areaScrollGrid.GetComponent<GridLayoutGroup>().spacing.y;
            Vector2 parentSize = new Vector2(cellsizeX, (rankList.Count - 1) * spacingy + rankList.Count * cellsizeY);
            _areaScrollGrid.GetComponent<RectTransform>().sizeDelta = parentSize;

            Vector2 panelSize = _areaScrollGrid.transform.parent.GetComponent<RectTransform>().sizeDelta;
            Vector3 gridPos = _areaScrollGrid.GetComponent<RectTransform>().localPosition;
            gridPos.y = (panelSize.y - parentSize.y) / 2f;
            if (gridPos.y > 0)
            {
                gridPos.y = 0;
                _areaScrollGrid.GetComponent<RectTransform>().sizeDelta = panelSize;

            }
            _areaScrollGrid.GetComponent<RectTransform>().localPosition = gridPos;
        }

        /// <summary>
        /// Same rebuild, sizing and centring as setupAreaRank, except that every row, the local
        /// user's included, shows its list index.
        /// </summary>
        public void setupFriendRank(ValueMap rankDesc)
        {
            while (_friendScrollGrid.transform.childCount != 0)
            {
                Transform child = _friendScrollGrid.transform.GetChild(0);
                child.SetParent(null);
                GameObject.Destroy(child.gameObject);
            }

            PVEMode mode = (PVEMode)MonoSingleton<PVEManager>.getInstance().getCurrentStageMode();
            ValueVector rankList = rankDesc["record"].AsValueVector();

            // Set Grid height

            if (rankList.Count >= 5)
            {
                float height = (_friendScrollGrid.GetComponent<GridLayoutGroup>().cellSize.y + _friendScrollGrid.GetComponent<GridLayoutGroup>().spacing.y) * rankList.Count;
                (_friendScrollGrid.transform as RectTransform).sizeDelta = new Vector2((_friendScrollGrid.transform as RectTransform).sizeDelta.x, height);
            }

            for (int i = 0; i < rankList.Count; ++i)
            {
                GameObject rankItem = (GameObject)GameObject.Instantiate(objRankItem);
                rankItem.name = "Item" + i.ToString();
                rankItem.transform.SetParent(_friendScrollGrid.transform, false);

                rankItem.GetComponent<PVERankItem>().setupWithRank(i, rankList[i].AsValueMap(), mode);
            }

            float cellsizeX = _friendScrollGrid.GetComponent<GridLayoutGroup>().cellSize.x;
            float cellsizeY = _friendScrollGrid.GetComponent<GridLayoutGroup>().cellSize.y;
            float spacingy = _friendScrollGrid.GetComponent<GridLayoutGroup>().spacing.y;
            Vector2 parentSize = new Vector2(cellsizeX, (rankList.Count - 1) * spacingy + rankList.Count * cellsizeY);
            _friendScrollGrid.GetComponent<RectTransform>().sizeDelta = parentSize;

            Vector2 panelSize = _friendScrollGrid.transform.parent.GetComponent<RectTransform>().sizeDelta;
            Vector3 gridPos = _friendScrollGrid.GetComponent<RectTransform>().localPosition;
            gridPos.y = (panelSize.y - parentSize.y) / 2f;
            if (gridPos.y > 0)
            {
                gridPos.y = 0;
                _friendScrollGrid.GetComponent<RectTransform>().sizeDelta = panelSize;
            }
            _friendScrollGrid.GetComponent<RectTransform>().localPosition = gridPos;
        }

        /// <summary>
        /// Opens the level-up dialog when the new total reaches the experience needed for the next
        /// level and the old total is below the max-level requirement. It opens once, for level
        /// current + 1, even if the gain spans several levels. Example: level 4 needing 1000, with
        /// old 900 and new 1050, opens level 5. Each unlock flag is set only on exact equality with
        /// current + 1, and local data is saved only in this branch.
        /// </summary>
        protected void CheckAccountLevelUp(int expOld, int expNewTotal)
        {
            int expCurrent = expOld;
            int expForChange = expNewTotal;
            int accountLevelCurrent = Global.g_PlayerManager().GetAccountLevelByExp();
            int expNeedByLevelCurrent = Global.g_PlayerManager().GetNextLevelExpRequiredByCurrentLevel(accountLevelCurrent);

            if (expForChange >= expNeedByLevelCurrent && expCurrent < Global.g_PlayerManager().GetAccountMaxLevelExpRequired())
            {
                Debug.Log("show account level up animator!!!!");
                GameObject alert_dialog = GameObject.Instantiate(Resources.Load("Prefabs/UI/AlertDialog/AccountLevelUpDialogLayer")) as GameObject;
                alert_dialog.GetComponentInChildren<AccountLevelUpDialog>().Level = accountLevelCurrent + 1;
                alert_dialog.GetComponentInChildren<AccountLevelUpDialog>().Key = Global.g_DataManager().GetAccountLevelUpHintByNewLevel(accountLevelCurrent + 1);
                Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_PLAYER_LEVELUP);

                int unlockLevelBarrage = Global.g_DataManager().GetParameterLimit()["UnlockLevelBarrage"].AsInt();
                int unlockLevelLeague = Global.g_DataManager().GetParameterLimit()["UnlockLevelLeague"].AsInt();
                int unlockLevelMultiMode = Global.g_DataManager().GetParameterLimit()["UnlockLevelMultiMode"].AsInt();
                int unlockLevelPigCash = Global.g_DataManager().GetParameterLimit()["UnlockLevelGoldTree"].AsInt();

                if (accountLevelCurrent + 1 == unlockLevelBarrage)
                {
                    Global.g_LocalDataManager().gameData.unlockLevelBarrage = true;
                }

                if (accountLevelCurrent + 1 == unlockLevelLeague)
                {
                    Global.g_LocalDataManager().gameData.unlockLevelLeague = true;
                }

                if (accountLevelCurrent + 1 == unlockLevelMultiMode)
                {
                    Global.g_LocalDataManager().gameData.unlockLevelMultiMode = true;
                }

                if (accountLevelCurrent + 1 == unlockLevelPigCash)
                {
                    Global.g_LocalDataManager().gameData.unlockLevelCashCow = true;
                }

                Global.g_LocalDataManager().Save();
            }
        }
    }
}
