/*
 * Builds and swaps the menu scene's UI in three stacked tiers: a base layer, a current layer on
 * top of it, and a dialog layer on top of that. Each Show method loads a prefab from Resources,
 * instantiates it, and stores it in one tier's field after a Prepare helper has destroyed that
 * tier and every tier above it. ShowPrepareLayer also sets up the navigation bar, the barrage
 * firing overlay and several persistent manager singletons. SwitchLayerByID maps an integer to one
 * of these Show calls, checking the account's unlock levels first. Scene changes always load
 * "empty_loading" and then add the target scene on top of it.
 */
using UnityEngine;
using pb;
using System;

namespace ObviVia
{
    public class UIScene : MonoBehaviour
    {
        /// <summary>
        /// Barrage overlay, created once by ShowPrepareLayer and then only shown or hidden; it is
        /// not part of the base/current/dialog teardown chain.
        /// </summary>
        private GameObject m_barrageFiringLayer;
        /// <summary>
        /// Navigation bar, instantiated once by ShowPrepareLayer and kept until this component is
        /// destroyed.
        /// </summary>
        private GameObject m_Navigation;
        /// <summary>
        /// Bottom tier, holding the prepare or role choose screen; PrepareShowBaseLayer clears it
        /// together with both tiers above it.
        /// </summary>
        private GameObject m_BaseLayer;
        /// <summary>
        /// Middle tier for full panels such as shop, mail or ranking; only one exists at a time
        /// because each Show call destroys the previous one.
        /// </summary>
        private GameObject m_CurrentLayer;
        /// <summary>
        /// Top tier for confirmation and info dialogs; every dialog Show method replaces whatever
        /// dialog is open.
        /// </summary>
        private GameObject m_DialogLayer;
        private AchievementManager m_AchievementManager;
        private BarrageManager m_barrageManager;
        private MailManager m_mailManager;
        private ActivityManager m_activityManager;
        private FriendManager m_fiendManager;
        private PVPManager m_pvpManager;
        
        static AdsManager.AdsOverDelegate fb;
        /// <summary>
        /// Stored only through the IDForMatching property; nothing in this class reads it.
        /// </summary>
        private int m_IDForMatching = 1;
        /// <summary>
        /// Scene that EnterGameScene loads, "playground" unless NextScene is set before the call.
        /// </summary>
        protected string _nextScene = "playground";

        public int IDForMatching
        {
            get { return m_IDForMatching; }
            set { m_IDForMatching = value; }
        }

        public GameObject CurrentBaseLayer
        {
            get { return m_BaseLayer; }
        }

        public GameObject CurrentCurrentLayer
        {
            get { return m_CurrentLayer;}
        }

        public GameObject CurrentNaviLayer
        {
            get { return m_Navigation; }
        }

        public string NextScene 
        { 
            get { return _nextScene;} 
            set { _nextScene = value; } 
        }

        /// <summary>
        /// Runs when the UI scene object is created, after LoadUIScene or a direct scene load.
        /// </summary>
        public virtual void Awake()
        {
            // Records the scene name at creation time, so the player manager can tell which scene
            // the player came from.
            Singleton<PlayerManager>.getInstance().previousScene = Application.loadedLevelName;
            if (m_AchievementManager == null)
            {
                m_AchievementManager = AchievementManager.Instance;
            }
            Global.g_SoundManager().SetUIBgm();
            // LoadUIScene sets this flag to false before reloading; setting it back to true here
            // marks the point where the UI scene has finished creating its object.
            PrepareNode.Instance.IsUISceneCreated = true;
            Singleton<SoundManager>.getInstance().ClearSFX();
        }

        public void ShowRegisterLayer()
        {
        }

        /// <summary>
        /// Leaves the menu for the scene named by _nextScene, with a loading screen in between.
        /// </summary>
        public void EnterGameScene()
        {
            Global.g_PlayerManager().LoadingObject.SetActive(true);
            Global.g_SoundManager().StopUIBgm();
            // Stored before either load starts, so the loading scene can find the name of the game
            // scene.
            EmptyScene.NextGameSceneName = _nextScene;

            // The non-additive load replaces every open scene, including this one, so this object
            // and its layers are destroyed and OnDestroy runs.
            Application.LoadLevelAsync("empty_loading");

            // Added on top of "empty_loading" so the loading scene stays visible while the game
            // scene streams in.
            Application.LoadLevelAdditiveAsync(_nextScene);
        }

        /// <summary>
        /// Clears all three tiers before a new base layer is built. Unity's Destroy is deferred to
        /// the end of the frame, so the old objects stay alive until then, while the fields still
        /// refer to them until they are reassigned.
        /// </summary>
        protected void PrepareShowBaseLayer()
        {
            Destroy(m_CurrentLayer);
            Destroy(m_DialogLayer);
            Destroy(m_BaseLayer);
        }

        /// <summary>
        /// Clears the current and dialog tiers and leaves the base layer in place, so a new panel
        /// opens over the same base screen.
        /// </summary>
        protected void PrepareShowCurrentLayer()
        {
            Destroy(m_CurrentLayer);
            Destroy(m_DialogLayer);
        }

        /// <summary>
        /// Clears only the dialog tier; the panels underneath are not touched.
        /// </summary>
        protected void PrepareShowDialogLayer()
        {
            Destroy(m_DialogLayer);
        }

        

        /// <summary>
        /// Closes the current panel with a click sound and shows the base layer again; m_BaseLayer
        /// must exist, because SetActive is called on it without a check.
        /// </summary>
        public void BackFromCurrentLayer()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            Destroy(m_CurrentLayer);
            m_BaseLayer.SetActive(true);
        }

        /// <summary>
        /// Closes the open dialog without a sound and without touching the lower tiers.
        /// </summary>
        public void BackFromDialogLayer()
        {
            Destroy(m_DialogLayer);
        }

        /// <summary>
        /// Main entry to the prepare (lobby) screen. It creates any missing persistent pieces, then
        /// rebuilds the base layer, which also clears any open panel or dialog. It is safe to call
        /// repeatedly because every creation step is guarded by a null check.
        /// </summary>
        public void ShowPrepareLayer()
        {
            if (null == m_Navigation)
            {
                // Loaded only when the field is null, so later calls reuse the same navigation
                // bar.
                m_Navigation = Instantiate(Resources.Load("Prefabs/UI/Navigation/Navigation")) as GameObject;
            }

            //extra check for local barrage object load
            if (null == m_barrageManager)
            {
                // Each manager is cached on first use and marked DontDestroyOnLoad, so its
                // GameObject survives the scene changes made by EnterGameScene and LoadUIScene.
                m_barrageManager = BarrageManager.Instance;

                DontDestroyOnLoad(m_barrageManager.gameObject);
            }

            if (null == m_mailManager)
            {
                m_mailManager = MailManager.Instance;
                // Mails are set up only the first time the manager is cached here, not on every
                // visit to the prepare screen.
                m_mailManager.SetupMails();
                DontDestroyOnLoad(m_mailManager.gameObject);
            }

            if (null == m_activityManager)
            {
                m_activityManager = ActivityManager.Instance;
                DontDestroyOnLoad(m_activityManager.gameObject);
            } 

            if (null == m_fiendManager)
            {
                m_fiendManager = FriendManager.Instance;
                DontDestroyOnLoad(m_fiendManager.gameObject);
            }

            if (null == m_pvpManager)
            {
                m_pvpManager = PVPManager.Instance;
                DontDestroyOnLoad(m_pvpManager.gameObject);
            }

            // Created once; later calls only change whether it is active, based on the saved
            // setting below.
            if (null == m_barrageFiringLayer)
            {
                m_barrageFiringLayer = Instantiate(Resources.Load("Prefabs/UI/BulletScreenLayer/BarrageFiringLayer")) as GameObject;
            }
            
            // The saved bulletPlay flag decides whether the barrage overlay is active each time
            // the prepare screen opens.
            if (!Global.g_LocalDataManager().gameData.bulletPlay)
            {
                m_barrageFiringLayer.SetActive(false);
            }
            else
            {
                m_barrageFiringLayer.SetActive(true);
            }
            
            // Order matters: the old tiers are destroyed before the new prepare layer is stored in
            // m_BaseLayer.
            PrepareShowBaseLayer();
            m_BaseLayer = Instantiate(Resources.Load("Prefabs/UI/prepareLayer/PrepareLayer")) as GameObject;

            // A pending sign-in request is cleared before the sign layer opens, so it is shown
            // only once. It opens as the current layer on top of the new prepare layer.
            if(Global.g_PlayerManager().NeedShowSingLayer)
            {
                Global.g_PlayerManager().NeedShowSingLayer = false;
                Global.g_UIScene().ShowSignLayer();
            }
            
            // Hides the loading UI only if the player manager still holds one.
            if (null != Global.g_PlayerManager().LoadingUIObject)
            {
                Global.g_PlayerManager().LoadingUIObject.SetActive(false);
            }

            // Sets the IxleLiaManager flag needResetManager on every visit to the prepare screen.
            IxleLiaManager.Instance.needResetManager = true;
        }

        /// <summary>
        /// Opens the prepare screen and then shows matching as running. If no match is in progress
        /// it presses the matching button; otherwise it only swaps the buttons to the abort state.
        /// </summary>
        public void ShowPrepareLayerWithMatching()
        {
            ShowPrepareLayer();
            // This reads the new PrepareLayer in m_BaseLayer, because ShowPrepareLayer has just
            // replaced it.
            if (!PrepareNode.Instance.IsMatching)
            {
                m_BaseLayer.GetComponentInChildren<PrepareLayer>().MatchingButtonPress();
            }
            else
            {
                m_BaseLayer.GetComponentInChildren<PrepareLayer>()._objButtonMatching.SetActive(false);
                m_BaseLayer.GetComponentInChildren<PrepareLayer>()._objButtonAbortMatching.SetActive(true);
            }
        }

        /// <summary>
        /// Replaces the whole stack with the role choose screen as the base layer.
        /// </summary>
        public void ShowRoleChooseLayer()
        {
            PrepareShowBaseLayer();
            m_BaseLayer = Instantiate(Resources.Load("Prefabs/UI/RoleChooseLayer/RoleChooseLayer")) as GameObject;
        }
		//close barrage layer
		public void CloseBarrageLayer(){
			m_barrageFiringLayer.SetActive (false);
		}
		//open barrage layer
		public void OpenBarrageLayer(){
			m_barrageFiringLayer.SetActive (true);
		}

        /// <summary>
        /// The panel Show methods below share one pattern: clear the current and dialog tiers, then
        /// instantiate one prefab as the new current layer.
        /// </summary>
        public void ShowRankingLayer()
        {
            PrepareShowCurrentLayer();
            m_CurrentLayer = Instantiate(Resources.Load("Prefabs/UI/RankingLayer/RankingLayer")) as GameObject;
        }

        public void ShowRewardLayer()
        {
            PrepareShowCurrentLayer();
            m_CurrentLayer = Instantiate(Resources.Load("Prefabs/UI/RewardLayer/RewardLayer")) as GameObject;
        }

        public void ShowCareerLayer()
        {
            PrepareShowCurrentLayer();
            m_CurrentLayer = Instantiate(Resources.Load("Prefabs/UI/Career/CareerLayer")) as GameObject;
        }

        public void ShowDailyLayer()
        {
            PrepareShowCurrentLayer();
            m_CurrentLayer = Instantiate(Resources.Load("Prefabs/UI/Career/DailyLayer")) as GameObject;
        }

        /// <summary>
        /// activitID defaults to 0; callers that pass no ID, such as the stop matching handlers,
        /// leave the activity layer with 0.
        /// </summary>
        public void ShowActivityLayer(int activitID = 0)
        {
            PrepareShowCurrentLayer();
            
            m_CurrentLayer = Instantiate(Resources.Load("Prefabs/UI/Activity/ActivityLayer")) as GameObject;
            // Set right after Instantiate, so the ActivityLayer's Awake has already run without
            // the value; only code that runs later, such as Start, sees it.
            m_CurrentLayer.GetComponentInChildren<ActivityLayer>().ActivityIDFromUnlockRole = activitID;
        }
        
        public void ShowOptionLayer()
        {
            PrepareShowCurrentLayer();
            m_CurrentLayer = Instantiate(Resources.Load("Prefabs/UI/OptionLayer/OptionLayer")) as GameObject;
        }

        public void ShowBarrageEditLayer()
        {
            PrepareShowCurrentLayer();
            m_CurrentLayer = Instantiate(Resources.Load("Prefabs/UI/BulletScreenLayer/BulletScreenLayer")) as GameObject;
        }

        public void ShowMailListLayer()
        {
            PrepareShowCurrentLayer();
            m_CurrentLayer = Instantiate(Resources.Load("Prefabs/UI/Mail/MailListLayer")) as GameObject;
        }

        public void ShowAddFriendLayer()
        {
            PrepareShowCurrentLayer();
            m_CurrentLayer = Instantiate(Resources.Load("Prefabs/UI/FriendLayer/AddFriendLayer")) as GameObject;
        }

        public void ShowFriendApplicationLayer()
        {
            PrepareShowCurrentLayer();
            m_CurrentLayer = Instantiate(Resources.Load("Prefabs/UI/FriendLayer/FriendApplicationLayer")) as GameObject;
        }

        public void ShowFriendListLayer()
        {
            PrepareShowCurrentLayer();
            m_CurrentLayer = Instantiate(Resources.Load("Prefabs/UI/FriendLayer/FriendListLayer")) as GameObject;
        }

        public void ShowSignLayer()
        {
            PrepareShowCurrentLayer();
            m_CurrentLayer = Instantiate(Resources.Load("Prefabs/UI/Career/SignLayer")) as GameObject;
        }

        public void ShowExchangeCodeLayer()
        {
            PrepareShowCurrentLayer();
            m_CurrentLayer = Instantiate(Resources.Load("Prefabs/UI/OptionLayer/ExchangeCodeLayer")) as GameObject;
        }

        /// <summary>
        /// The shop prefab is chosen by ShopManager's isExtraStore flag at the moment the shop
        /// opens.
        /// </summary>
        public void ShowShopLayer()
        {
            PrepareShowCurrentLayer();
            if (MonoSingleton<ShopManager>.getInstance().isExtraStore)
            {
                m_CurrentLayer = Instantiate(Resources.Load("Prefabs/UI/Shop/ExtraShopLayer")) as GameObject;
            }
            else
            {
                m_CurrentLayer = Instantiate(Resources.Load("Prefabs/UI/Shop/ShopLayer")) as GameObject;
            }
        }

        public void ShowMapLayer()
        {
            PrepareShowCurrentLayer();
            
            m_CurrentLayer = Instantiate(Resources.Load("Prefabs/UI/Map/MapLayer")) as GameObject;
            // Gives the map panel a reference to the current base layer object so it can work with
            // the prepare screen underneath.
            m_CurrentLayer.GetComponentInChildren<MapLayer>().prepareLayer = m_BaseLayer;
        }

        public void ShowInviteListLayer()
        {
            PrepareShowCurrentLayer();

            m_CurrentLayer = Instantiate(Resources.Load("Prefabs/UI/prepareLayer/InviteListLayer")) as GameObject;
        }

        public void ShowInvitedConfirmLayer()
        {
            PrepareShowCurrentLayer();

            m_CurrentLayer = Instantiate(Resources.Load("Prefabs/UI/prepareLayer/InvitedConfirmLayer")) as GameObject;
        }
        
        public void ShowHelpGameItemDemonLayer()
        {
            PrepareShowCurrentLayer();

            m_CurrentLayer = Instantiate(Resources.Load("Prefabs/UI/Help/GameItemDemonstrateLayer")) as GameObject;
        }

        public void ShowHelSkillDemonpLayer()
        {
            PrepareShowCurrentLayer();

            m_CurrentLayer = Instantiate(Resources.Load("Prefabs/UI/Help/GameSkillDemonstrateLayer")) as GameObject;
        }

        /// <summary>
        /// demostrate the role' skill up grading panel
        /// </summary>
        public void ShowRoleSkillLevelUppLayer(int roleID, int roleLevel)
        {
            // The role ID and level are copied onto the SkillsUpgrading component after it is
            // created; ShowRoleChallengepLayer does the same for ChallengeLayer.
            PrepareShowCurrentLayer();

            m_CurrentLayer = Instantiate(Resources.Load("Prefabs/UI/RoleChooseLayer/SkillsUpgrading")) as GameObject;
            m_CurrentLayer.GetComponentInChildren<SkillsUpgrading>().RoleIndexUprade = roleID;
            m_CurrentLayer.GetComponentInChildren<SkillsUpgrading>().RoleLevelUprade = roleLevel;
        }

        /// <summary>
        /// demostrate the role' challenge grading panel 
        /// </summary>
        public void ShowRoleChallengepLayer(int roleID,int roleLevel)
        {
            PrepareShowCurrentLayer();

            m_CurrentLayer = Instantiate(Resources.Load("Prefabs/UI/RoleChooseLayer/ChallengeLayer")) as GameObject;
            m_CurrentLayer.GetComponentInChildren<ChallengeLayer>().RoleIndexChallenge = roleID;
            m_CurrentLayer.GetComponentInChildren<ChallengeLayer>().RoleLevelChallenge = roleLevel;
        }

        /// <summary>
        /// show cash COW active panel
        /// </summary>
        public void ShowCashCowLayer()
        {
            PrepareShowCurrentLayer();

            m_CurrentLayer = Instantiate(Resources.Load("Prefabs/UI/Activity/CashCowLayer")) as GameObject;
        }

        /// <summary>
        /// show GodOfWealth active panel
        /// </summary>
        public void ShowgGodOfWealthLayer()
        {
            PrepareShowCurrentLayer();

            m_CurrentLayer = Instantiate(Resources.Load("Prefabs/UI/Activity/GodOfWealthLayer")) as GameObject;
        }

        /// <summary>
        /// The dialog Show methods below clear only the dialog tier and put the new dialog there,
        /// so panels underneath stay open.
        /// </summary>
        public void ShowRulesLeagueLayer()
        {
            PrepareShowDialogLayer();

            m_DialogLayer = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/RulesLeagueLayer")) as GameObject;
        }

        public void ShowMailSystemLayer(ValueMap mailInfo)
        {
            PrepareShowDialogLayer();

            m_DialogLayer = Instantiate(Resources.Load("Prefabs/UI/Mail/MailSystemLayer")) as GameObject;
            // The mail data is assigned after Instantiate, so the dialog's Awake runs before
            // MailInfo is set.
            m_DialogLayer.GetComponentInChildren<MailSystemLayer>().MailInfo = mailInfo;
        }

        public void ShowMailRedbonusLayer(ValueMap mailInfo)
        {
            PrepareShowDialogLayer();

            m_DialogLayer = Instantiate(Resources.Load("Prefabs/UI/Mail/MailRedbonusLayer")) as GameObject;
            m_DialogLayer.GetComponentInChildren<MailRedbonusLayer>().MailInfo = mailInfo;
        }

        /// <summary>
        /// Ends PVP matching and then moves to the screen named by layer. The current base layer
        /// must contain a PrepareLayer, or the first GetComponentInChildren call returns null and
        /// the next access throws.
        /// </summary>
        public void ShowStopMatchingLayer(LayerPVPEnum layer)
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_OK);
            // Puts the buttons back to the idle state: matching visible, abort hidden.
            Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>()._objButtonMatching.SetActive(true);
            Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>()._objButtonAbortMatching.SetActive(false);

            // A team leader gets the leader ready icon turned off; any other player gets the group
            // button shown again.
            if (Global.g_PlayerManager().TeamLeader)
            {
                Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>().SetLeaderPrepareIconState(false);
            }
            else
            {
                Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>().GroupButton.SetActive(true);
            }
            // Stops the matching timer on the prepare layer before the matching flag is cleared.
            Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>().CancelInvokeMatchingTime();
            PrepareNode.Instance.IsMatching = false;
            
            // INVALID_LAYER_ID and any value without a case only stop matching and stay on the
            // prepare screen. The last two cases act on the existing prepare layer instead of
            // opening a new one.
            switch (layer)
            {
                case LayerPVPEnum.INVALID_LAYER_ID:
                    break;
                case LayerPVPEnum.LAYER_CHOOSE_ROLE:
                    Global.g_UIScene().ShowRoleChooseLayer();
                    break;
                case LayerPVPEnum.LAYER_ACTIVITY:
                    Global.g_UIScene().ShowActivityLayer();
                    break;
                case LayerPVPEnum.LAYER_DAILY_TASK:
                    Global.g_UIScene().ShowDailyLayer();
                    break;
                case LayerPVPEnum.LAYER_SHOP:
                    Global.g_UIScene().ShowShopLayer();
                    break;
                case LayerPVPEnum.LAYER_SINGLE_MODE:
                    CurrentBaseLayer.GetComponentInChildren<PrepareLayer>().ChangeSingleMode();
                    break;
                case LayerPVPEnum.LAYER_ADVERTISE:
                    CurrentBaseLayer.GetComponentInChildren<PrepareLayer>().ShowAd();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reuses the single-line tips dialog prefab with a fixed text instead of a localization
        /// key.
        /// </summary>
        public void ShowOverdueLayer()
        {
            PrepareShowDialogLayer();

            m_DialogLayer = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;
            m_DialogLayer.GetComponentInChildren<SingleLineTipsDialog>().TextTips = "奖励已过期。";
        }

        public void ShowRemoveFriendLayer(ValueMap friendInfo)
        {
            PrepareShowDialogLayer();

            m_DialogLayer = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/RemoveFriendDialogLayer")) as GameObject;
            m_DialogLayer.GetComponentInChildren<RemoveFriendDialogLayer>().FriendInfo = friendInfo;
        }

        public void ShowKickOutFriendLayer(ValueMap friendInfo)
        {
            PrepareShowDialogLayer();

            m_DialogLayer = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/KickOutDialogLayer")) as GameObject;
            m_DialogLayer.GetComponentInChildren<KickOutDialog>().FriendInfo = friendInfo;
        }

        /// <summary>
        /// Stores the LayerPVPEnum target on the dialog, so the dismiss dialog knows which screen
        /// to switch to afterwards; ShowExitTeamLayer does the same for leaving a team.
        /// </summary>
        public void ShowDismissLayer(LayerPVPEnum layer)
        {
            PrepareShowDialogLayer();

            m_DialogLayer = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/DismissDialogLayer")) as GameObject;
            m_DialogLayer.GetComponentInChildren<DismissDialogLayer>().LayerToSwith = layer;
        }

        public void ShowExitTeamLayer(LayerPVPEnum layer)
        {
            PrepareShowDialogLayer();

            m_DialogLayer = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/ExitTeamDialogLayer")) as GameObject;
            m_DialogLayer.GetComponentInChildren<ExitTeamDialogLayer>().LayerToSwith = layer;
        }

        public void ShowTeamMemberNotAllReadyLayer()
        {
            PrepareShowDialogLayer();

            m_DialogLayer = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/TeamMemberReadyDialogLayer")) as GameObject;
        }
        
        /// <summary>
        /// Same as ShowStopMatchingLayer, with two differences: it has no leader or member branch,
        /// and it also flags that a dismiss-team message must be sent to the server.
        /// </summary>
        public void ShowStopMatchingAndDismissLayer(LayerPVPEnum layer)
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_OK);
            Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>()._objButtonMatching.SetActive(true);
            Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>()._objButtonAbortMatching.SetActive(false);
            
            Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>().CancelInvokeMatchingTime();
            PrepareNode.Instance.IsMatching = false;
            // Only sets a flag on the player manager; this method sends nothing itself.
            Global.g_PlayerManager().NeedSendDismissTeamToServer = true;
            
            switch (layer)
            {
                case LayerPVPEnum.INVALID_LAYER_ID:
                    break;
                case LayerPVPEnum.LAYER_CHOOSE_ROLE:
                    Global.g_UIScene().ShowRoleChooseLayer();
                    break;
                case LayerPVPEnum.LAYER_ACTIVITY:
                    Global.g_UIScene().ShowActivityLayer();
                    break;
                case LayerPVPEnum.LAYER_DAILY_TASK:
                    Global.g_UIScene().ShowDailyLayer();
                    break;
                case LayerPVPEnum.LAYER_SHOP:
                    Global.g_UIScene().ShowShopLayer();
                    break;
                case LayerPVPEnum.LAYER_SINGLE_MODE:
                    CurrentBaseLayer.GetComponentInChildren<PrepareLayer>().ChangeSingleMode();
                    break;
                case LayerPVPEnum.LAYER_ADVERTISE:
                    CurrentBaseLayer.GetComponentInChildren<PrepareLayer>().ShowAd();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The three keys are passed to SetupSkill, which runs after the dialog object has been
        /// created.
        /// </summary>
        public void ShowSkillDisplayLayer(string skillNameKey, string descNameKey, string characterName)
        {
            PrepareShowDialogLayer();

            m_DialogLayer = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SkillDisplayLayer")) as GameObject;
            m_DialogLayer.GetComponentInChildren<SkillDisplayLayer>().SetupSkill(skillNameKey, descNameKey, characterName);
        }

        public void ShowMailSendLayer(ValueMap friendInfo)
        {
            PrepareShowDialogLayer();

            m_DialogLayer = Instantiate(Resources.Load("Prefabs/UI/Mail/MailSendLayer")) as GameObject;
            m_DialogLayer.GetComponentInChildren<MailSendLayer>().PlayerInfo = friendInfo;
        }

        public void ShowMailFriendLayer(ValueMap friendInfo)
        {
            PrepareShowDialogLayer();

            m_DialogLayer = Instantiate(Resources.Load("Prefabs/UI/Mail/MailFriendLayer")) as GameObject;
            m_DialogLayer.GetComponentInChildren<MailFriendLayer>().PlayerInfo = friendInfo;
        }

        /// <summary>
        /// All four unlock values are set on the UnlockConfirmDialog one field at a time after it
        /// is created; they are all in place before the frame ends.
        /// </summary>
        public void ShowUnlocRoleConfirmLayer(int costNum, int costType, int roleID, string roleName)
        {
            PrepareShowDialogLayer();

            m_DialogLayer = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/UnlockConfirmLayer")) as GameObject;
            m_DialogLayer.GetComponentInChildren<UnlockConfirmDialog>().costNumber = costNum;
            m_DialogLayer.GetComponentInChildren<UnlockConfirmDialog>().costType = costType;
            m_DialogLayer.GetComponentInChildren<UnlockConfirmDialog>().roleID = roleID;
            m_DialogLayer.GetComponentInChildren<UnlockConfirmDialog>().roleNameStr = roleName;
        }

        public void ShowNotEnoughGoldLayer()
        {
            PrepareShowDialogLayer();

            m_DialogLayer = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/NotEnoughGoldLayer")) as GameObject;
        }

        public void ShowNotEnoughColdJokeLayer()
        {
            PrepareShowDialogLayer();

            m_DialogLayer = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/NotEnoughColdJokeLayer")) as GameObject;
        }

        /// <summary>
        /// obj is handed to the confirm dialog as its ObjParent.
        /// </summary>
        public void ShowUseRedBonusBarrageConfirmLayer(GameObject obj)
        {
            PrepareShowDialogLayer();
            
            m_DialogLayer = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/UseRedBonusBarrageConfirmLayer")) as GameObject;
            m_DialogLayer.GetComponentInChildren<UseRedBonusBarrageConfirmLayer>().ObjParent = obj;
        }
        
        public void ShowGetRewardOfGodOfWealthConfirmLayer(int costNum)
        {
            PrepareShowDialogLayer();

            m_DialogLayer = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/GodOfWealthConfirmLayer")) as GameObject;
            m_DialogLayer.GetComponentInChildren<GodOfWealthConfirmDialog>().CostTokenNum = costNum;
        }

        /// <summary>
        /// Routes an integer layer ID to a Show call, with level gates on some features. Several
        /// cases only log or do nothing. Integers outside SwitchLayerEnum match no case and there
        /// is no default, so nothing happens for them.
        /// </summary>
        public void SwitchLayerByID(int layerID)
        {
			switch ((SwitchLayerEnum)layerID)
			{
				case SwitchLayerEnum.INVALID_LAYER_ID:
					{
						Debug.Log ("layer id is -1, nothing happen!");
					}
					break;
				case SwitchLayerEnum.LAYER_PVP_PREPARE_NO_MATCHING:
					{
					// Multiplayer unlock check. For example, with UnlockLevelMultiMode set to 5,
					// an account at level 5 passes and one at level 4 gets the lock tip instead.
					if (Global.g_PlayerManager().GetAccountLevelByExp() >= Global.g_DataManager().GetParameterLimit()["UnlockLevelMultiMode"].AsInt())//unlock level
					{
						{
							// Switching to PVP clears the saved PVE flag, and the data is saved
							// only when the flag actually changed.
							if (Global.g_LocalDataManager().gameData.isPVEMode)
							{
								Global.g_LocalDataManager().gameData.isPVEMode = false;
								Global.g_LocalDataManager().Save();
							}

							// The player manager's mode is copied from the saved data, so both
							// agree before the prepare screen is built.
							Global.g_PlayerManager().IsPveMode = Global.g_LocalDataManager().gameData.isPVEMode;
							Global.g_UIScene().ShowPrepareLayer();
						}
					}
					else
					{
						// The required level is passed as the only parameter of the localized
						// Hint_Error_FunctionLock text.
						System.String[] param = { Global.g_DataManager().GetParameterLimit()["UnlockLevelMultiMode"].AsInt().ToString() };
						System.String tip = Global.g_LocalizationManager().GetValueByKey("Hint_Error_FunctionLock", param);
						// This tip dialog is created on its own and not stored in m_DialogLayer,
						// so the Prepare helpers and OnDestroy do not remove it.
						GameObject obj = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;
						obj.GetComponentInChildren<SingleLineTipsDialog>().TextTips = tip;
					}
					}
					break;
				case SwitchLayerEnum.LAYER_CHOOSE_ROLE:
					{
						// If the base layer is already the role choose screen (tagged
						// "rolechoose"), only the panels above it are closed instead of rebuilding
						// it.
						if(null != m_BaseLayer && m_BaseLayer.tag == "rolechoose")
						{
							PrepareShowCurrentLayer ();
						}
						else
						{
							Global.g_UIScene().ShowRoleChooseLayer();
						}
					}
					break;
				case SwitchLayerEnum.LAYER_SKILL_UP_GRADING:
					{
					}
					break;
				case SwitchLayerEnum.LAYER_ROLE_AVATAR:
					{
						Debug.Log("now this layer doesn't exist!");
					}
					break;
				case SwitchLayerEnum.LAYER_IVITE_FRIENDS:
					{
						Global.g_UIScene().ShowInviteListLayer();
					}
					break;
				case SwitchLayerEnum.LAYER_BE_INVITED:
					{
						Debug.Log ("now this layer doesn't exist!");
					}
					break;
				case SwitchLayerEnum.LAYER_BI_INVITED_PREPAER:
					{
						Debug.Log ("now this layer doesn't exist!");
					}
					break;
				case SwitchLayerEnum.LAYER_RESULT:
					{
					}
					break;
				case SwitchLayerEnum.LAYER_FRIEDN_APPLICATION:
					{
                        Global.g_UIScene().ShowFriendApplicationLayer();
                    }
					break;
                case SwitchLayerEnum.LAYER_PVP_PREPARE_MATCHING:
                    {
                        // Same unlock check and PVE reset as the non-matching case, but it goes
                        // through ShowPrepareLayerWithMatching so matching starts or resumes.
                        if (Global.g_PlayerManager().GetAccountLevelByExp() >= Global.g_DataManager().GetParameterLimit()["UnlockLevelMultiMode"].AsInt())//unlock level
                        {
                            {
                                if (Global.g_LocalDataManager().gameData.isPVEMode)
                                {
                                    Global.g_LocalDataManager().gameData.isPVEMode = false;
                                    Global.g_LocalDataManager().Save();
                                }

                                Global.g_PlayerManager().IsPveMode = Global.g_LocalDataManager().gameData.isPVEMode;
                                Global.g_UIScene().ShowPrepareLayerWithMatching();
                            }
                        }
                        else
                        {
                            System.String[] param = { Global.g_DataManager().GetParameterLimit()["UnlockLevelMultiMode"].AsInt().ToString() };
                            System.String tip = Global.g_LocalizationManager().GetValueByKey("Hint_Error_FunctionLock", param);
                            GameObject obj = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;

                            obj.GetComponentInChildren<SingleLineTipsDialog>().TextTips = tip;
                        }
                    }
					break;
				case SwitchLayerEnum.LAYER_RANKING:
					{
						// Ranking has its own unlock level, UnlockLevelLeague; below it nothing
						// happens and no tip is shown.
						if (Global.g_PlayerManager().GetAccountLevelByExp() >= Global.g_DataManager().GetParameterLimit()["UnlockLevelLeague"].AsInt())
						{
							Global.g_UIScene().ShowRankingLayer();
						}
					}
					break;
				case SwitchLayerEnum.LAYER_FRIEND_LIST:
					{
						Global.g_UIScene().ShowFriendListLayer();
					}
					break;
				case SwitchLayerEnum.LAYER_ADD_FRIEND:
					{
						Global.g_UIScene().ShowAddFriendLayer();
					}
					break;
                case SwitchLayerEnum.LAYER_MAIL_LIST:
                    {
                        Global.g_UIScene().ShowMailListLayer();
                        
                    }
                    break;
                case SwitchLayerEnum.LAYER_FRIEND_MAIL:
                    {
                        Debug.Log("now this layer don't exist!");
                    }
                    break;
                case SwitchLayerEnum.LAYER_SYSTEM_MAIL:
                    {
                        
                    }
                    break;
				case SwitchLayerEnum.LAYER_BARRAGE_EDITE:
					{
						// Barrage editing is gated by UnlockLevelBarrage and shows the same lock
						// tip with that level when the account is below it.
						if (Global.g_PlayerManager().GetAccountLevelByExp()>= Global.g_DataManager().GetParameterLimit()["UnlockLevelBarrage"].AsInt())
						{
							Global.g_UIScene().ShowBarrageEditLayer();
						}
						else
						{
                            System.String[] param = { Global.g_DataManager().GetParameterLimit()["UnlockLevelBarrage"].AsInt().ToString() };
                            System.String tip = Global.g_LocalizationManager().GetValueByKey("Hint_Error_FunctionLock", param);
                            GameObject obj = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;

                            obj.GetComponentInChildren<SingleLineTipsDialog>().TextTips = tip;
						}
						
					}
					break;

				case SwitchLayerEnum.LAYER_STORE:
					{
						Global.g_UIScene().ShowShopLayer();
					}
					break;
				case SwitchLayerEnum.LAYER_ADVERTISEMENT:
					{
                        // Matching is marked as stopped before the ad is shown.
                        PrepareNode.Instance.IsMatching = false;
                        
                        // Runs when the ad finishes. It builds a career event list with one entry,
                        // type 108 and count 1, and sends it with protocol 9002.
                        AdsManager.AdsOverDelegate fb = () => {
                            ValueMap map = new ValueMap();
                            ValueVector vec = new ValueVector();
                            ValueMap valuemap = new ValueMap();
                            valuemap["career_event_type"] = new Value(108);
                            valuemap["career_event_num"] = new Value(1);
                            vec.Add(new Value(valuemap));
                            map["career_event_list"] = new Value(vec);
                            Global.g_NetManager().sendMessage((pb.PROTOCOL)9002, map);
                            // ShowPrepareLayer rebuilds the base layer and clears the current
                            // tier, then ShowDailyLayer opens the daily panel on top of it; in the
                            // reverse order the daily panel would be destroyed.
                            Global.g_UIScene().ShowPrepareLayer();
                            Global.g_UIScene().ShowDailyLayer();
                        };
						// The callback is passed with the value 1 to AdsManager.ShowAd; its code
						// runs only when AdsManager invokes it.
						AdsManager.Instance.ShowAd(1, fb);
					}
					break;
				case SwitchLayerEnum.LAYER_SIGN:
					{
						Global.g_UIScene().ShowSignLayer ();
					}
					break;
				case SwitchLayerEnum.LAYER_CHALLENGE:
					{

					}
					break;
				case SwitchLayerEnum.LAYER_PVE_NO_START:
					{
                        // Mirror of the PVP cases: the PVE flag is set and saved only when it was
                        // off, then copied into the player manager before the prepare screen is
                        // rebuilt.
                        if (!Global.g_LocalDataManager().gameData.isPVEMode)
						{
                            Global.g_LocalDataManager().gameData.isPVEMode = true;
							Global.g_LocalDataManager().Save();
						}

                        Global.g_PlayerManager().IsPveMode = Global.g_LocalDataManager().gameData.isPVEMode;
                        Global.g_UIScene().ShowPrepareLayer();
					}
					break;
			}
        }

        /// <summary>
        /// Hides or shows obj without deactivating it, so its scripts keep running. Renderers and
        /// Canvases on obj and its active children are toggled; inactive children are skipped
        /// because GetComponentsInChildren leaves them out by default.
        /// </summary>
        public void ToggleVisibility(Transform obj,bool state)
        {
            Renderer[] renders = obj.GetComponentsInChildren<Renderer>();
            foreach (Renderer r in renders)
            {
                r.enabled = state;
            }
            Canvas[] canvases = obj.GetComponentsInChildren<Canvas>();
            foreach(Canvas c in canvases)
            {
                c.enabled = state;
            }
        }

        /// <summary>
        /// Uses DestroyImmediate instead of the deferred Destroy, so all UI objects this scene owns
        /// are removed at once when the scene is torn down, including the barrage overlay and the
        /// navigation bar.
        /// </summary>
        void OnDestroy()
        {
            DestroyImmediate(m_barrageFiringLayer);
            DestroyImmediate(m_Navigation);
            DestroyImmediate(m_BaseLayer);
            DestroyImmediate(m_CurrentLayer);
            DestroyImmediate(m_DialogLayer);
            // Clears the references so the destroyed objects are not reached through these fields
            // again.
            m_barrageFiringLayer = null;
            m_Navigation = null;
            m_BaseLayer = null;
            m_CurrentLayer = null;
            m_DialogLayer = null;
        }

        /// <summary>
        /// Closes the client socket on quit except in single-player mode, which is tested through
        /// singleVersion.
        /// </summary>
        public void OnApplicationQuit()
        {
            if (!Singleton<PlayerManager>.getInstance().singleVersion)
            {
                Singleton<ClientSocket>.getInstance().CloseSocket();
            }
        }

        /// <summary>
        /// Static way back to the UI scene from anywhere. It removes the tutorial loading object
        /// and resets PrepareNode's state, then loads the UI scene through the same loading scene
        /// that EnterGameScene uses.
        /// </summary>
        public static void LoadUIScene()
        {
            // The tutorial loading object is destroyed and its reference cleared, so a later check
            // against null sees it as gone.
            if (Singleton<PlayerManager>.getInstance().LoadingTutorialObject != null)
            {
                Destroy(Singleton<PlayerManager>.getInstance().LoadingTutorialObject);
                Singleton<PlayerManager>.getInstance().LoadingTutorialObject = null;
            }

            //clear the state
            PrepareNode.Instance.State = PrepareLayerState.INTRO_LAYER_STATE_LOGIN_FINISH;
            // Matching and UI-created flags are reset here, and Awake of the new UI scene sets
            // IsUISceneCreated back to true.
            PrepareNode.Instance.IsMatching = false;
            PrepareNode.Instance.IsUISceneCreated = false;
            // Set before the loads start, so the loading scene knows to continue into "UIScene".
            EmptyScene.NextGameSceneName = "UIScene";
            
            // Replaces every open scene with the loading scene, then adds "UIScene" on top of it,
            // as EnterGameScene does for game scenes.
            Application.LoadLevelAsync("empty_loading");
            Application.LoadLevelAdditiveAsync("UIScene");
        }
        
    }
}
