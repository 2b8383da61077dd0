/*
 * Drives the main navigation bar. Start fills in the player's name, level and level-progress fill,
 * and counts unread help entries. It also shows or hides feature buttons by comparing the account
 * level with configured unlock levels, adding a new label where a saved flag asks for it. Update
 * runs every frame: it refreshes gold and token, recomputes the mail, activity and task badges,
 * polls the network manager for self-info, role-list and wealth-activity replies, and keeps the
 * activity chicken and cash-cow texts in step. Button handlers play the click sound, remove any
 * new label and its saved flag, and open the matching layer through the UI scene, with team and
 * matchmaking checks in front of the career, activity and shop layers.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    /// <summary>
    /// Every badge here is a dot object paired with a number-text object, and the code always shows
    /// or hides the two together.
    /// </summary>
    public class NavigationLayer : MonoBehaviour
    {
        public GameObject _roleLevel;
        public GameObject _roleName;
        public GameObject _gold;
        public GameObject _token;
        /// <summary>
        /// Task badge dot and count; Update recomputes both every frame from daily-task, career and
        /// sign-in state.
        /// </summary>
        public GameObject _objRedPoint;
        public GameObject _objRedPointNum;
        public GameObject _objRedPointMail;
        public GameObject _objRedPointNumMail;
        public GameObject _objButtonActivity;
        public GameObject _objPosChickenActivity;
        public GameObject _objRedPointActivity;
        public GameObject _objRedPointNumActivity;
        public GameObject _objRedPointHelp;
        public GameObject _objRedPointNumHelp;

        /// <summary>
        /// Image whose fillAmount is set once in Start to the player's progress toward the next
        /// account level.
        /// </summary>
        public GameObject _objIconLevelCover;
        //战局信息：排行榜
        public GameObject _objButtonRanking;
        public GameObject _objUnlockButtonRankIconPos;
        /// <summary>
        /// Non-null only while the ranking new label spawned in Start exists; RankingButtonPressed
        /// checks it to decide whether to remove the label and clear the saved flag.
        /// </summary>
        private GameObject m_objRankUnlockAnimator;
        //弹幕
        public GameObject _objButtonBarrage;
        public GameObject _objUnlockButtonBarrageIconPos;
        /// <summary>
        /// Same role as the ranking label reference, for the barrage button.
        /// </summary>
        private GameObject m_objBarrageUnlockAnimator;

        public GameObject _objButtonCashCow;
        public GameObject _objUnlockButtonCashCowIconPos;
        private GameObject m_objCashCowUnlockAnimator;
        /// <summary>
        /// Shows "x" followed by the activity multiplier while the cash-cow activity still has time
        /// left.
        /// </summary>
        public GameObject _objTextCashCowAcitivityRate;
        /// <summary>
        /// Visible while the player has free shakes left.
        /// </summary>
        public GameObject _objTextCashCowFree;
        //财神活动
        public GameObject _objButtonGodOfWealth;

        /// <summary>
        /// The activity chicken instance, made by ShowActivityChicken and destroyed in Update. Null
        /// checks on it use Unity's overloaded equality, so once the destroyed object is gone it
        /// compares as null and can be created again.
        /// </summary>
        private GameObject m_objChicknwing = null;

        /// <summary>
        /// The first instance to run Awake is kept; later instances do not replace it.
        /// </summary>
        protected static NavigationLayer instance = null;
        public static NavigationLayer Instance
        {
            get
            {
                return instance;
            }
        }

        public void Awake()
        {
            if (instance == null)
            {
                instance = this;
            }
        }

        /// <summary>
        /// Clears the shared reference, so Instance returns null once the bar is destroyed.
        /// </summary>
        public void OnDestroy()
        {
            instance = null;
        }

        // Use this for initialization
        void Start()
        {
            if (Global.g_PlayerManager().PlayerInfoList != null)
            {
                // Name and level are only written when player info has already arrived; otherwise
                // the inspector defaults remain.
                _roleName.GetComponent<Text>().text = Global.g_PlayerManager().PlayerInfoList["nickname"].AsString();
                _roleLevel.GetComponent<Text>().text = Global.g_PlayerManager().GetAccountLevelByExp().ToString();
            }
            /////////////////////////////账户等级底纹进度/////////////////////////////
            if (Global.g_PlayerManager().PlayerInfoList != null)
            {
                int exp = Global.g_PlayerManager().PlayerInfoList["exp"].AsInt();
                int nextLevelExp = Global.g_PlayerManager().GetNextLevelExpRequiredByCurrentLevel(Global.g_PlayerManager().GetAccountLevelByExp());
                // Fill ratio is the exp value divided by the exp required for the next level. For
                // example, exp 150 with a requirement of 300 gives 0.5.
                _objIconLevelCover.GetComponent<Image>().fillAmount = (float)exp / (float)nextLevelExp;
            }
            /////////////////////////////账户等级底纹进度/////////////////////////////

            /////////////////////////////辅助光的红点规则/////////////////////////////
            ValueVector valueGameItemList = Global.g_DataManager().GetGameItemListFromHelpConfig();
            ValueVector valueSkillList = Global.g_DataManager().GetSkillListFromHelpConfig();
            // An entry counts as unread when the read flag at the same position in local data is
            // false. For example, 5 items with 3 read plus 2 unread skills give num = 4.
            int num = 0;
            
            int i = 0;
            foreach(Value v in valueGameItemList)
            {
                if(!Global.g_LocalDataManager().gameData._infoHelpGameItemRead[i])
                {
                    num++;
                }
                i++;
            }
            // The index restarts because skills use their own read-flag array.
            i = 0;
            foreach(Value v in valueSkillList)
            {
                if(!Global.g_LocalDataManager().gameData._infoHelpSkillRead[i])
                {
                    num++;
                }
                i++;
            }
            SetRedpointHelp(num);
            /////////////////////////////辅助光的红点规则/////////////////////////////


            //Button Rank Icon
            int barrageUnlockLevel = Global.g_DataManager().GetParameterLimit()["UnlockLevelBarrage"].AsInt();
            // A button stays hidden until the account level reaches its unlock value. For example,
            // level 4 against an UnlockLevelLeague of 5 hides ranking, while level 5 shows it.
            int rankUnlockLevel = Global.g_DataManager().GetParameterLimit()["UnlockLevelLeague"].AsInt();
            int cashCowUnlockLevel = Global.g_DataManager().GetParameterLimit()["UnlockLevelGoldTree"].AsInt();
            if (Global.g_PlayerManager().GetAccountLevelByExp() < barrageUnlockLevel)
            {
                _objButtonBarrage.SetActive(false);
            }
            else
            {
                _objButtonBarrage.SetActive(true);               
                //动画效果
                if (Global.g_LocalDataManager().gameData.unlockLevelBarrage)
                {
                    // The new label is spawned on every Start while the saved flag is set.
                    // Pressing the button destroys it and clears the flag, so it stops appearing
                    // after the first press.
                    m_objBarrageUnlockAnimator = Instantiate(Resources.Load("Prefabs/VFX/UI/NewLabel")) as GameObject;
                    m_objBarrageUnlockAnimator.transform.SetParent(_objUnlockButtonBarrageIconPos.transform, false);
                }

            }
            //Button Ranking
            if (Global.g_PlayerManager().GetAccountLevelByExp() < rankUnlockLevel)
            {
                _objButtonRanking.SetActive(false);
            }
            else
            {
                _objButtonRanking.SetActive(true);
                
                if (Global.g_LocalDataManager().gameData.unlockLevelLeague)
                {
                    m_objRankUnlockAnimator = Instantiate(Resources.Load("Prefabs/VFX/UI/NewLabel")) as GameObject;
                    m_objRankUnlockAnimator.transform.SetParent(_objUnlockButtonRankIconPos.transform, false);
                }
            }
            if (Global.g_PlayerManager().GetAccountLevelByExp() < cashCowUnlockLevel)
            {
                _objButtonCashCow.SetActive(false);
            }
            else
            {
                _objButtonCashCow.SetActive(true);
                if (Global.g_LocalDataManager().gameData.unlockLevelCashCow)
                {
                    // Same new-label rule as barrage and ranking, cleared by CashCowButtonPressed.
                    m_objCashCowUnlockAnimator = Instantiate(Resources.Load("Prefabs/VFX/UI/NewLabel")) as GameObject;
                    m_objCashCowUnlockAnimator.transform.SetParent(_objUnlockButtonCashCowIconPos.transform, false);

                }
            }
            
            // Uses the wealth-activity info already cached on the player manager; with no time
            // left the button is hidden at start.
            if(Global.g_PlayerManager().PlayerGodOfWealthInfo["activity_left_time"].AsInt() <= 0 && _objButtonGodOfWealth.activeSelf)
            {
                _objButtonGodOfWealth.SetActive(false);
            }
        }

        // Update is called once per frame
        void Update()
        {
            if (Global.g_PlayerManager().PlayerInfoList != null)
            {
                // Re-read every frame, so a PlayerInfoList replaced by the self-info poll further
                // down shows here on the next frame.
                _gold.GetComponent<Text>().text = Global.g_PlayerManager().PlayerInfoList["gold"].AsInt().ToString();
                _token.GetComponent<Text>().text = Global.g_PlayerManager().PlayerInfoList["token"].AsInt().ToString();
            }

            /////////////////////////////邮件红点/////////////////////////////
            if (MailManager.Instance.MailNotDealNum + Global.g_PlayerManager().PlayerFriendsApplicationList.Count > 0)
            {
                _objRedPointMail.SetActive(true);
                _objRedPointNumMail.SetActive(true);
                // The mail badge counts unhandled mail plus pending friend applications, capped at
                // "99+". For example, 80 mail and 25 requests display "99+".
                int mailTotalNum = MailManager.Instance.MailNotDealNum + Global.g_PlayerManager().PlayerFriendsApplicationList.Count;
                if (mailTotalNum > 99)
                {
                    _objRedPointNumMail.GetComponent<Text>().text = "99+";
                }
                else
                {
                    _objRedPointNumMail.GetComponent<Text>().text = mailTotalNum.ToString();
                }

            }
            else
            {
                _objRedPointMail.SetActive(false);
                _objRedPointNumMail.SetActive(false);
            }
            //活动红点，数值为活动未阅读数
            if(ActivityManager.Instance.NumNotReadAndCanGet > 0)
            {
                _objRedPointActivity.SetActive(true);
                _objRedPointNumActivity.SetActive(true);

                // Uses the same 99+ cap as the mail badge, applied to activities not yet read or
                // with rewards to claim.
                if(ActivityManager.Instance.NumNotReadAndCanGet > 99)
                {
                    _objRedPointNumActivity.GetComponent<Text>().text = "99+";
                }
                else
                {
                    _objRedPointNumActivity.GetComponent<Text>().text = ActivityManager.Instance.NumNotReadAndCanGet.ToString();
                }
            }
            else
            {
                _objRedPointActivity.SetActive(false);
                _objRedPointNumActivity.SetActive(false);
            }
            //任务红点，红点总数=日常任务可领取数目+成就可领取的总数+已签到（没有签到未+1）
            int careerNotifyCount = Singleton<PlayerManager>.getInstance().GetCareerNotifyCount();
            // The task total is claimable daily tasks plus claimable career entries, plus 1 while
            // today's sign-in is still open. For example, 2 career, 3 daily and no sign-in show
            // "6". This count is written without a 99+ cap.
            int dailyNotifyCount = Singleton<PlayerManager>.getInstance().PlayerDailyNotify.Count;
            bool isSignIn = Global.g_PlayerManager().PlayerSignList["is_sign_in_today"].AsBool();
            //set the number exactly
            if (careerNotifyCount > 0 || dailyNotifyCount >0)
            {
                _objRedPoint.SetActive(true);
                _objRedPointNum.SetActive(true);
                if (!isSignIn)
                {
                    _objRedPointNum.GetComponent<Text>().text =  (careerNotifyCount +dailyNotifyCount+ 1).ToString();
                }
                else
                {
                    _objRedPointNum.GetComponent<Text>().text = (careerNotifyCount + dailyNotifyCount).ToString();
                }
            }
            else
            {
                if (!isSignIn)
                {
                    // With nothing to claim, the badge still shows "1" on a day without sign-in
                    // and is hidden only after signing in.
                    _objRedPoint.SetActive(true);
                    _objRedPointNum.SetActive(true);
                    _objRedPointNum.GetComponent<Text>().text = "1";

                }
                else
                {
                    _objRedPoint.SetActive(false);
                    _objRedPointNum.SetActive(false);
                }
            }

            if (Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_SELF_INFO))
            {
                // Each poll takes a pending reply off the network manager and stores it on the
                // player manager, where Start and Update read it.
                ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_SELF_INFO);
                Global.g_PlayerManager().PlayerInfoList = vm;
            }

            if (Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_ROLE_LIST))
            {
                ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_ROLE_LIST);
                Global.g_PlayerManager().PlayerRoleList = vm;
            }

            // Chicken rules in order: a running tutorial removes it. Otherwise it is created when
            // the new-player activity exists and no chicken is present, and removed when the
            // activity is gone.
            if (TutorialManager.Instance.IsRunningTutorial())
            {
                //Delete chicken when tutorial begins.
                if (null != m_objChicknwing)
                {
                    Destroy(m_objChicknwing);
                }
            }
            else if (ActivityManager.Instance.IsNewManActivityExist && null == m_objChicknwing)
            {
                //Tutorial has completed and new man activity exists. Need to show chicken.
                ShowActivityChicken();
            }
            else if (!ActivityManager.Instance.IsNewManActivityExist && null != m_objChicknwing)
            {
                Debug.Log("delete chicken!");
                Destroy(m_objChicknwing);
            }

            // Cash-cow texts are only maintained while its button is visible, and SetActive is
            // called only when the state actually changes.
            if(_objButtonCashCow.activeSelf)
            {
                
                // Missing cash-cow info is treated the same as having no free shakes.
                if(Global.g_PlayerManager().PlayerCashCowInfo != null && Global.g_PlayerManager().PlayerCashCowInfo["free_shake_times"].AsInt() > 0)
                {
                    if(!_objTextCashCowFree.activeSelf)
                    {
                        _objTextCashCowFree.SetActive(true);
                    }
                }
                else if(_objTextCashCowFree.activeSelf)
                {
                    _objTextCashCowFree.SetActive(false);
                }

                if(Global.g_PlayerManager().PlayerCashCowInfo != null && Global.g_PlayerManager().PlayerCashCowInfo["activity_left_time"].AsInt() > 0)
                {
                    // For example, activity_times 3 displays "x3".
                    _objTextCashCowAcitivityRate.GetComponent<Text>().text = "x" + Global.g_PlayerManager().PlayerCashCowInfo["activity_times"].AsInt().ToString();
                    if(!_objTextCashCowAcitivityRate.activeSelf)
                    {
                        _objTextCashCowAcitivityRate.SetActive(true);
                    }                    
                }
                else if(_objTextCashCowAcitivityRate.activeSelf)
                {
                    _objTextCashCowAcitivityRate.SetActive(false);
                }

            }


            if (Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_GET_RIVER_GOD))
            {
                // Reply to the request sent by GodOfWealthButtonPressed. With no time left, the
                // button is hidden and a single-line tips dialog with a fixed message is spawned;
                // otherwise the wealth layer opens.
                Global.g_PlayerManager().PlayerGodOfWealthInfo = Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_GET_RIVER_GOD);
                if(Global.g_PlayerManager().PlayerGodOfWealthInfo["activity_left_time"].AsInt() <= 0)
                {
                    if(_objButtonGodOfWealth.activeSelf)
                    {
                        _objButtonGodOfWealth.SetActive(false);
                    }
                    GameObject obj = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;
                    obj.GetComponentInChildren<SingleLineTipsDialog>().TextTips = "活动已结束";

                }
                else
                {
                    Global.g_UIScene().ShowgGodOfWealthLayer();
                }
            }

        }

        //帮助按钮上的红点，数值为未阅读数目
        public void SetRedpointHelp(int num)
        {
            // Positive counts show the dot and number, capped at "99+" (100 shows "99+"); zero or
            // less hides both. Start passes in the unread help count.
            if(num > 0)
            {
                _objRedPointHelp.SetActive(true);
                _objRedPointNumHelp.SetActive(true);

                if(num > 99)
                {
                    _objRedPointNumHelp.GetComponent<Text>().text = "99+";
                }
                else
                {
                    _objRedPointNumHelp.GetComponent<Text>().text = num.ToString();
                }

            }
            else
            {
                _objRedPointHelp.SetActive(false);
                _objRedPointNumHelp.SetActive(false);
            }
            
        }

        public void ShowActivityChicken()
        {
            // Keeps the reference so Update can tell a chicken already exists and does not spawn a
            // second one.
            m_objChicknwing = Instantiate(Resources.Load("Prefabs/UI/Tutorial/Chickenwing")) as GameObject;
            m_objChicknwing.transform.SetParent(_objPosChickenActivity.transform, false);
        }

        public void BulletScreenButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);

            // The label is removed only once: the flag is cleared and saved so the next Start does
            // not spawn it again.
            if(null != m_objBarrageUnlockAnimator)
            {
                Destroy(m_objBarrageUnlockAnimator);
                Global.g_LocalDataManager().gameData.unlockLevelBarrage = false;
                Global.g_LocalDataManager().Save();
            }
            Global.g_UIScene().ShowBarrageEditLayer();
        }

        public void RankingButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);

            if (null != m_objRankUnlockAnimator)
            {
                Destroy(m_objRankUnlockAnimator);
                Global.g_LocalDataManager().gameData.unlockLevelLeague = false;
                Global.g_LocalDataManager().Save();
            }
            Global.g_UIScene().ShowRankingLayer();
        }

        // 生涯
        public void CareerPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);

            // Team leader: shows the dismiss prompt, combined with stopping matchmaking if it is
            // running. Team member: does nothing while matching, otherwise asks to leave the team.
            // Solo: asks to stop matching if needed, else opens the daily layer. The LayerPVPEnum
            // value names the target layer handed to each prompt.
            if (Global.g_PlayerManager().TeamLeader)
            {
                if (PrepareNode.Instance.IsMatching)
                {
                    Global.g_UIScene().ShowStopMatchingAndDismissLayer(LayerPVPEnum.LAYER_DAILY_TASK);
                }
                else
                {
                    Global.g_UIScene().ShowDismissLayer(LayerPVPEnum.LAYER_DAILY_TASK);
                }
            }
            else if (Global.g_PlayerManager().TeamMember)
            {
                if (PrepareNode.Instance.IsMatching)
                {
                    return;
                }
                Global.g_UIScene().ShowExitTeamLayer(LayerPVPEnum.LAYER_DAILY_TASK);
            }
            else
            {
                if (PrepareNode.Instance.IsMatching)
                {
                    Global.g_UIScene().ShowStopMatchingLayer(LayerPVPEnum.LAYER_DAILY_TASK);
                }
                else
                {
                    Global.g_UIScene().ShowDailyLayer();
                }                
            }
        }

        public void ActivityPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);

            // Follows the same team and matchmaking rules as CareerPressed, aimed at the activity
            // layer; a solo player opens it with argument 0.
            if (Global.g_PlayerManager().TeamLeader)
            {
                if (PrepareNode.Instance.IsMatching)
                {
                    Global.g_UIScene().ShowStopMatchingAndDismissLayer(LayerPVPEnum.LAYER_ACTIVITY);
                }
                else
                {
                    Global.g_UIScene().ShowDismissLayer(LayerPVPEnum.LAYER_ACTIVITY);
                }
            }
            else if (Global.g_PlayerManager().TeamMember)
            {
                if (PrepareNode.Instance.IsMatching)
                {
                    return;
                }
                Global.g_UIScene().ShowExitTeamLayer(LayerPVPEnum.LAYER_ACTIVITY);
            }
            else
            {
                if (PrepareNode.Instance.IsMatching)
                {
                    Global.g_UIScene().ShowStopMatchingLayer(LayerPVPEnum.LAYER_ACTIVITY);
                }
                else
                {
                    Global.g_UIScene().ShowActivityLayer(0);
                }
            }
        }

        public void SocialButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            // This layer is reached from the same button that carries the mail badge, which counts
            // friend applications as well as mail.
            Global.g_UIScene().ShowMailListLayer();
        }

        public void OptionButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            Global.g_UIScene().ShowOptionLayer();
        }

        // 帮助
        public void HelpButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            Global.g_UIScene().ShowHelpGameItemDemonLayer();
        }

        // 读冷笑话:废弃
        public void AddColdJokeButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
        }

        //金旺子
        public void CashCowButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            // Uses the same one-time new-label clearing as the barrage and ranking buttons.
            if (null != m_objCashCowUnlockAnimator)
            {
                Destroy(m_objCashCowUnlockAnimator);
                Global.g_LocalDataManager().gameData.unlockLevelCashCow = false;
                Global.g_LocalDataManager().Save();
            }
            Global.g_UIScene().ShowCashCowLayer();
        }

        // 财神活动
        public void GodOfWealthButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            // Only sends the request with no payload. Update handles the reply and chooses between
            // opening the layer and showing the ended tip.
            Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_GET_RIVER_GOD, null);

        }

        //商店
        public void ShopPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);

            // Follows the same team and matchmaking rules as CareerPressed, aimed at the shop
            // layer.
            if (Global.g_PlayerManager().TeamLeader)
            {
                if (PrepareNode.Instance.IsMatching)
                {
                    Global.g_UIScene().ShowStopMatchingAndDismissLayer(LayerPVPEnum.LAYER_SHOP);
                }
                else
                {
                    Global.g_UIScene().ShowDismissLayer(LayerPVPEnum.LAYER_SHOP);
                }
            }
            else if (Global.g_PlayerManager().TeamMember)
            {
                if (PrepareNode.Instance.IsMatching)
                {
                    return;
                }
                Global.g_UIScene().ShowExitTeamLayer(LayerPVPEnum.LAYER_SHOP);
            }
            else
            {
                if (PrepareNode.Instance.IsMatching)
                {
                    Global.g_UIScene().ShowStopMatchingLayer(LayerPVPEnum.LAYER_SHOP);
                }
                else
                {
                    Global.g_UIScene().ShowShopLayer();
                }                
            }
        }
    }
}
