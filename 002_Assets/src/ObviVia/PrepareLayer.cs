/*
 * Runs the pre-game screen where the player switches between single-player stage mode and
 * multi-player matching, shows the chosen role and its level, and drives the solo, team-leader and
 * team-member button states. Awake seeds a placeholder player list when singleVersion is set,
 * applies the saved or tutorial-forced mode through changeMode, and fills in the stage panel.
 * OnEnable resolves whether an owned role or a trial role is in use, writes that choice back into
 * PlayerManager and sends CMD_CHOOSE_ROLE. SingleStart, changeFriendRank and changeAreaRank send
 * requests whose replies Update polls each frame and consumes. The mode and the multi-mode unlock
 * label flag are saved through LocalDataManager.
 */
using UnityEngine;
using pb;
using UnityEngine.UI;
using System;

namespace ObviVia
{
	/// <summary>
	/// Singleton screen component whose fields are wired in the inspector; other code reaches it
	/// through MonoSingleton&lt;PrepareLayer&gt;.instance, as ChangeSingleMode does with its own
	/// group prefabs.
	/// </summary>
	public class PrepareLayer : MonoSingleton<PrepareLayer>
	{	
		/// <summary>
		/// Scene loaded by MatchingButtonPress in the singleVersion branch.
		/// </summary>
		public string _nextScene = "playground";
		/// <summary>
		/// Number of placeholder players Awake builds when singleVersion is set; with 1 it makes a
		/// single entry with userid 0, sort 1 and nickname "role0".
		/// </summary>
		public int _numOfPlayer = 1;
		
		public GameObject _objIdelAnimation;
		public GameObject _objRoleLevel;

		// multi mode uis
		public GameObject _objButtonMatching;
		public GameObject _objButtonAbortMatching;
		public GameObject _objButtonReady;
		public GameObject _objButtonReadyAbort;
		public GameObject _objImageButtonReadyAbortDisable;
		public GameObject _objMatchingTime;
		public GameObject _objTextMatchingTime;
		/// <summary>
		/// Countdown in seconds, reloaded from the "MatchWaiting" parameter in OnEnable and each
		/// time matching starts; ShowMatchingTime shows it and then decrements it once per second.
		/// </summary>
		int matchingTime;
		public GameObject AdButton;

		// for PVP Group
		public GameObject GroupButton;
		public GameObject _objPVPGroup;
		/// <summary>
		/// Runtime instance of the group inviter prefab, created by GroupButtonPressed and
		/// destroyed when solo matching starts, when the invited view opens, on ChangeSingleMode,
		/// or when multi mode opens without a team.
		/// </summary>
		GameObject _objPVPGroupLeaderPrefab;
		public GameObject PVPGroupLeaderPrefab
		{
			get{ return (_objPVPGroupLeaderPrefab);}
			set{ _objPVPGroupLeaderPrefab = value; }
		}
		/// <summary>
		/// Runtime instance of the group invited prefab, created by ShowPVPGroupInvited and
		/// destroyed by ChangeSingleMode.
		/// </summary>
		GameObject _objPVPGroupInvitedPrefab;
		public GameObject PVPGroupInvitedPrefab
		{
			get{ return (_objPVPGroupInvitedPrefab);}
			set{ _objPVPGroupInvitedPrefab = value; }
		}
		// end for PVP Group

		// version pve and pvp uis
		public GameObject singlePanel;
		public GameObject multiPanel;
		public GameObject singleButton;
		public GameObject multiButton;

		public GameObject _objButtonsPVEPVP;
		public GameObject _objButtonSwitchPVP;
		public GameObject _objButtonSwitchPVE;
		public GameObject _objToPVPUnlockAnimatorPos;
		/// <summary>
		/// "NewLabel" effect created by changeMode while the saved unlockLevelMultiMode flag is
		/// set; the null check there keeps a second copy from being made, and
		/// SwitchPVEPVPButtonPressed destroys it and clears the flag.
		/// </summary>
		GameObject m_objToPVPUnlockAnimator;

		// version pve and pvp uis
		public GameObject worldName;
		public GameObject stageName;
		public GameObject stageType;
		public GameObject worldPic;
		public GameObject star1Desc;
		public GameObject star2Desc;
		public GameObject star3Desc;
		
		public GameObject friendRankPanel;
		public GameObject areaRankPanel;

		protected bool isGetAreaRank = false; // 如果设置true,表示正在获取排行，则点击获取排行按钮无效
		protected bool isGetFriendRank = false; // 如果设置true,表示正在获取排行，则点击获取排行按钮无效
		
		public GameObject stageDescPanel;
		public GameObject leftStageButton;
		public GameObject rightStageButton;

		/// <summary>
		/// Filled by SetupSingleInfo for the stage after the current one, and read by
		/// stageRightButtonPress to block moving right: the level lock when the player's account
		/// level is below the next stage's unlock level, the record lock when the current stage has
		/// no stars.
		/// </summary>
		protected bool stageLockByLevel = false;
		protected int stageUnLockLevel = 0;
		protected bool stageLockByRecord = false;
		
		public GameObject getIcon;

		// role infos
		int roleLevel;
		/// <summary>
		/// Level of the role in use, taken from the own_role list or from the first try_role entry;
		/// OnEnable shows it in _objRoleLevel and GenerateSingleList sends it as role_level.
		/// </summary>
		public int RoleLevel
		{
			get
			{
				return (roleLevel);
			}
			set
			{
				roleLevel = value;
			}
		}
		string roleName;
		public string RoleName
		{
			get
			{
				return (roleName);
			}
			set
			{
				roleName = value;
			}
		}
		
		private PrepareNode _prepareNode;
		
		/// <summary>
		/// Set by SingleStart after the enter-stage request is sent, so repeated presses return
		/// early instead of sending the request again.
		/// </summary>
		protected bool isEnterSingle = false;
		
		protected SkeletonAnimation m_skeletonAnimation;
		public SkeletonAnimation SkeletonAnimation
		{
			get
			{
				return (m_skeletonAnimation);
			}
			set
			{
				m_skeletonAnimation = value;
			}
		}


		/// <summary>
		/// Unity calls Awake before OnEnable, so the elements hidden here are shown again by
		/// OnEnable once the role is resolved.
		/// </summary>
		public override void Awake ()
		{		
			base.Awake ();

			Global.g_PlayerManager().previousScene = Application.loadedLevelName;
			
			// In singleVersion the player list is filled with _numOfPlayer placeholder entries;
			// MatchingButtonPress later overwrites their "role" with roleIndex.
			if (Global.g_PlayerManager().singleVersion)
			{
				ValueVector li = new ValueVector();
				for (int i = 0; i < _numOfPlayer; ++i) {
					ValueMap vm = new ValueMap();
					vm["userid"] = new Value(i);
					vm["sort"] = new Value(i + 1);
					vm["nickname"] = new Value("role" + i);
					li.Add(new Value(vm));
				}
				
				Global.g_PlayerManager().PlayerList = li;
			}
			
			// Hidden until OnEnable has worked out the role level and until matching starts the
			// countdown.
			_objRoleLevel.SetActive(false);
			_objMatchingTime.SetActive(false);

			// Arriving from the tutorial clears that flag and forces PVE mode, in memory and in
			// saved data, so the changeMode call below opens the single panel.
			if (Global.g_PlayerManager().IsFromTutorial)
			{
				Singleton<PlayerManager>.getInstance().IsFromTutorial = false;
				Singleton<PlayerManager>.getInstance().IsPveMode = true;
				Singleton<LocalDataManager>.getInstance().gameData.isPVEMode = true;
				Singleton<LocalDataManager>.getInstance().Save();
			}
			
			((Animator)_objButtonsPVEPVP.GetComponent(typeof(Animator))).enabled = false;
			// Uses IsPveMode as restored or forced above; changeMode also saves it and sets up the
			// multi-mode team view.
			changeMode(Singleton<PlayerManager>.getInstance().IsPveMode);

			SetupSingleInfo();
		}

		/// <summary>
		/// Picks the role each time the screen is enabled. With an owned role selected it reads the
		/// level from own_role. With a trial role selected it keeps it while the first try_role
		/// entry still has a nonzero try_num, otherwise it falls back to cur_own_roleid. With
		/// neither selected it uses the trial role only when is_use_try_role is set and try_num is
		/// nonzero. Only the first try_role entry is ever checked.
		/// </summary>
		void OnEnable()
		{
			// Resets the countdown and shows the start-matching button; the team branches below
			// may then replace this button state.
			matchingTime = Global.g_DataManager().GetParameterLimit()["MatchWaiting"].AsInt();
			_objButtonMatching.SetActive (true);
			_objButtonAbortMatching.SetActive (false);

			if(Global.g_PlayerManager().SelectedOwnRole)
			{			
				RoleName = Global.g_DataManager().GetPrefabByIndex("RolePrefab", Global.g_PlayerManager().roleIndex);	
				SetCurrentOwnRoleLevel();
			}
			else if(Global.g_PlayerManager().SelectedTryRole)
			{
				ValueVector tryrole = Global.g_PlayerManager().PlayerRoleList ["try_role"].AsValueVector();
				// The trial role remains usable only while its first entry has try_num present and
				// not zero; when it runs out, the own role takes over and both selection flags are
				// switched.
				if(tryrole.Count > 0 && tryrole[0].AsValueMap().ContainsKey("try_num") && tryrole[0].AsValueMap()["try_num"].AsInt() != 0)
				{
					RoleName = Global.g_DataManager().GetPrefabByIndex("RolePrefab", Global.g_PlayerManager().TryRoleIndex);
					RoleLevel = tryrole[0].AsValueMap()["level"].AsInt();
				}
				else
				{
					// roleIndex must be set before SetCurrentOwnRoleLevel, which looks that index
					// up in own_role.
					Global.g_PlayerManager().roleIndex = Global.g_PlayerManager().PlayerRoleList ["cur_own_roleid"].AsInt ();	
					RoleName = Global.g_DataManager().GetPrefabByIndex("RolePrefab", Global.g_PlayerManager().PlayerRoleList ["cur_own_roleid"].AsInt ());	
					SetCurrentOwnRoleLevel();
					Global.g_PlayerManager().SelectedOwnRole = true;
					Global.g_PlayerManager().SelectedTryRole = false;
				}
			}
			else
			{
				bool is_tryrole = Global.g_PlayerManager().PlayerRoleList["is_use_try_role"].AsBool();
				ValueVector tryrole = Global.g_PlayerManager().PlayerRoleList ["try_role"].AsValueVector();
				// Here TryRoleIndex is also taken from the entry's roleid, because no trial role
				// was selected before.
				if(tryrole.Count > 0 && is_tryrole && tryrole[0].AsValueMap().ContainsKey("try_num") && tryrole[0].AsValueMap()["try_num"].AsInt() != 0)
				{
					Global.g_PlayerManager().TryRoleIndex = tryrole[0].AsValueMap()["roleid"].AsInt();
					RoleName = Global.g_DataManager().GetPrefabByIndex("RolePrefab", Global.g_PlayerManager().TryRoleIndex);
					RoleLevel = tryrole[0].AsValueMap()["level"].AsInt();
					Global.g_PlayerManager().SelectedOwnRole = false;
					Global.g_PlayerManager().SelectedTryRole = true;
				}
				else
				{
					Global.g_PlayerManager().roleIndex = Global.g_PlayerManager().PlayerRoleList ["cur_own_roleid"].AsInt ();	
					RoleName = Global.g_DataManager().GetPrefabByIndex("RolePrefab", Global.g_PlayerManager().roleIndex);
					
					SetCurrentOwnRoleLevel();
					
					Global.g_PlayerManager().SelectedOwnRole = true;
					Global.g_PlayerManager().SelectedTryRole = false;
				}
			}

			// RoleLevel keeps its previous value if no matching own_role or try_role entry set it.
			_objRoleLevel.SetActive(true);
			_objRoleLevel.GetComponent<Text>().text = RoleLevel.ToString();
			
			// The idle animation uses roleIndex or TryRoleIndex to match the selection flag, the
			// same choice made for playerinfo below.
			if(Global.g_PlayerManager().SelectedOwnRole)
			_objIdelAnimation.GetComponent<UIIdleAnimation>().
					setupWithRoleID(Global.g_PlayerManager().roleIndex, false);
			else
				_objIdelAnimation.GetComponent<UIIdleAnimation>().setupWithRoleID(Global.g_PlayerManager().TryRoleIndex, false);

			// Payload for CMD_CHOOSE_ROLE; is_try_role and roleid are filled only when one of the
			// two selection flags is set.
			ValueMap playerinfo = new ValueMap();
			if(Global.g_PlayerManager().SelectedOwnRole)
			{
				playerinfo["is_try_role"] = new Value(false);
				playerinfo["roleid"] = new Value(Global.g_PlayerManager().roleIndex);
			}
			else if(Global.g_PlayerManager().SelectedTryRole)
			{
				playerinfo["is_try_role"] = new Value(true);
				playerinfo["roleid"] = new Value(Global.g_PlayerManager().TryRoleIndex);
			}

			// A leader gets the matching buttons and a solo player gets the same. A member first
			// writes the new role and level into its own entry of TeamMemberListForInvited, found
			// by userID, then gets the ready buttons.
			if(Global.g_PlayerManager().TeamLeader)
			{
				playerinfo["is_team_mode"] = new Value(true);
				
				ResetMatchingButtonState();
			}
			else if(Global.g_PlayerManager().TeamMember)
			{
				playerinfo["is_team_mode"] = new Value(true);
				
				foreach(ValueMap member in MonoSingleton<PVPManager>.instance.TeamMemberListForInvited)
				{
					int userid = member["userid"].AsInt();
					if(userid == Global.g_LocalDataManager().gameData.userID)
					{
						member["roleid"] = new Value(playerinfo["roleid"].AsInt());
						member["role_level"] = new Value(RoleLevel);
						break;
					}
				}
				
				ResetReadyButtonState(); 	
			}
			else
			{
				playerinfo["is_team_mode"] = new Value(false);
					
				ResetMatchingButtonState();
			}
			
			// Tells the server which role is chosen and whether a team is involved.
			Global.g_NetManager().sendMessage(PROTOCOL.CMD_CHOOSE_ROLE, playerinfo);
		}
		/// <summary>
		/// Polls the network each frame; newMessage checks for a pending reply and receiveMessage
		/// consumes it, so each reply is handled once.
		/// </summary>
		void Update()
		{
			UpdateAdButton();

			// Reply to SingleStart: builds the player list with AI opponents, shows the loading
			// object, points both scene names at the current stage's map and enters the game
			// scene.
			if (Global.g_NetManager().newMessage(PROTOCOL.CMD_ENTER_STAGE)) {
				
				// clear stored net message
				Global.g_NetManager().receiveMessage(PROTOCOL.CMD_ENTER_STAGE);
				
				GenerateSingleList();
				
				Global.g_PlayerManager().LoadingObject.SetActive (true);
				Global.g_UIScene().NextScene = MonoSingleton<PVEManager>.getInstance().getCurrentStageMapName();
				Global.g_PlayerManager().GameSceneName = MonoSingleton<PVEManager>.getInstance().getCurrentStageMapName();
				
				Global.g_UIScene().EnterGameScene();
			}

			// 获取排行回包处理
			if (Global.g_NetManager().newMessage(PROTOCOL.CMD_AREA_RANKING)) {
				// Clearing isGetAreaRank lets either ranking button send again; the panels are
				// switched only while still in PVE mode, though the ranking data is filled in
				// either way.
				ValueMap rankVm = Global.g_NetManager().receiveMessage(PROTOCOL.CMD_AREA_RANKING);

				areaRankPanel.GetComponent<AreaRankingLayer>().setupWithRank(rankVm);
				isGetAreaRank = false;
				if (Singleton<PlayerManager>.getInstance().IsPveMode) {
					friendRankPanel.SetActive(false);
					areaRankPanel.SetActive(true);
					stageDescPanel.SetActive(false);
				}
			}
			
			// 获取好友排行回包处理
			if (Global.g_NetManager().newMessage(PROTOCOL.CMD_FRIEND_RANKING)) {
				// Same handling as the area ranking, but it shows the friend panel and clears
				// isGetFriendRank.
				ValueMap rankVm = Global.g_NetManager().receiveMessage(PROTOCOL.CMD_FRIEND_RANKING);
				
				friendRankPanel.GetComponent<FriendRankingLayer>().setupWithRank(rankVm);
				isGetFriendRank = false;
				if (Singleton<PlayerManager>.getInstance().IsPveMode) {
					friendRankPanel.SetActive(true);
					areaRankPanel.SetActive(false);
					stageDescPanel.SetActive(false);
				}
			}
			
		}
		/// <summary>
		/// Builds the list for a PVE stage. Entry 0 is the local player and each item in the
		/// stage's "Character" config adds one AI entry with userid 10 + i, so two characters get
		/// userids 10 and 11. Each AI entry carries the local userID as host_userid. If neither
		/// selection flag is set, the local entry has no "role" key.
		/// </summary>
		public void GenerateSingleList()
		{
			ValueVector li = new ValueVector();
			
			// current player
			ValueMap vm = new ValueMap();
			vm["userid"] = new Value(Singleton<LocalDataManager>.getInstance().gameData.userID);
			vm["nickname"] = new Value(Singleton<PlayerManager>.getInstance().PlayerInfoList["nickname"].AsString());
			if(Global.g_PlayerManager().SelectedOwnRole)
				vm["role"] = new Value(Singleton<PlayerManager>.getInstance().roleIndex);
			else if(Global.g_PlayerManager().SelectedTryRole)
				vm["role"] = new Value(Singleton<PlayerManager>.getInstance().TryRoleIndex);
			vm["role_level"] = new Value(RoleLevel );
			li.Add(new Value(vm));
			
			ValueMap sceneConfig = Global.g_DataManager().GetSceneConfigByStageID(MonoSingleton<PVEManager>.getInstance().getCurrentStageID());
			ValueVector charVector = sceneConfig["Character"].AsValueVector();
			for (int i = 0; i < charVector.Count; ++i)
			{
				ValueMap aivm = new ValueMap();
				aivm["userid"] = new Value(10 + i);
				
				int roleId = charVector[i].AsValueMap()["Character"].AsInt();
				// Random.Range with ints excludes the upper bound.
				aivm["role"] = new Value(roleId == -1 ? UnityEngine.Random.Range(1, 11) : roleId);	//None 表示随机id为1到10
				aivm["role_level"] = new Value(charVector[i].AsValueMap()["CharacterLevel"].AsInt());
				// The name lookup uses the configured roleId, so a randomized entry passes -1 here
				// and not the id it was given.
				aivm["nickname"] = new Value(Global.g_DataManager().GetPVEModeAIPlayerNameByRoleId(roleId));
				aivm["host_userid"] = new Value(Singleton<LocalDataManager>.getInstance().gameData.userID);
					
				li.Add(new Value(aivm));
			}
			
			Global.g_PlayerManager().PlayerList = li;
		}

		/// <summary>
		/// Scans own_role for roleIndex and copies that entry's level. If several entries match,
		/// the last one wins; if none match, RoleLevel keeps its old value. Callers must set
		/// roleIndex first.
		/// </summary>
		protected void SetCurrentOwnRoleLevel()
		{
			// set player level
			ValueVector ownrolelist = Global.g_PlayerManager().PlayerRoleList ["own_role"].AsValueVector();
			foreach(Value v in ownrolelist)
			{
				
				if(v.AsValueMap()["roleid"].AsInt()  == Global.g_PlayerManager().roleIndex)
				{
					RoleLevel =  v.AsValueMap()["level"].AsInt();
				}
				
			}
			
		}
		
		/// <summary>
		/// A visible abort-matching button means matching is running, so leaders and solo players
		/// get a stop-matching confirmation before the role chooser. Members are ignored while
		/// matching, and once ready they must confirm leaving the team.
		/// </summary>
		public void ChangeRole()
		{
			Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
			if(Global.g_PlayerManager().TeamLeader)
			{
				if(_objButtonAbortMatching.activeSelf)
				{
					
					Global.g_UIScene().ShowStopMatchingLayer(LayerPVPEnum.LAYER_CHOOSE_ROLE);
				}
				else
				{
					Global.g_UIScene().ShowRoleChooseLayer();
				}
			}
			else if(Global.g_PlayerManager().TeamMember)
			{
				if(MonoSingleton<PrepareNode>.instance.IsMatching)
				{
					return;
				}
				if(_objButtonReadyAbort.activeSelf)
				{
					Global.g_UIScene().ShowExitTeamLayer(LayerPVPEnum.LAYER_CHOOSE_ROLE);
				}
				else
				{
					Global.g_UIScene().ShowRoleChooseLayer();
				}
			}
			else
			{
				if(_objButtonAbortMatching.activeSelf)
				{
					Global.g_UIScene().ShowStopMatchingLayer(LayerPVPEnum.LAYER_CHOOSE_ROLE);
				}
				else
				{
					Global.g_UIScene().ShowRoleChooseLayer();
				}
			}

		}
		
		/// <summary>
		/// Starts matching, or asks to stop it when the start button is already hidden. In
		/// singleVersion it skips the network and loads _nextScene directly with every entry using
		/// roleIndex.
		/// </summary>
		public void MatchingButtonPress()
		{
			Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
			_objButtonsPVEPVP.GetComponent<Animator>().SetBool("isHide", true);

			if (Singleton<PlayerManager>.getInstance().singleVersion)
			{
				foreach (Value li in Global.g_PlayerManager().PlayerList)
				{
					li.AsValueMap()["role"] = new Value(Global.g_PlayerManager().roleIndex);
				}
				LoadingLayer ll = GameObject.Find("loadinglayer").GetComponent<LoadingLayer>();
				Global.g_UIScene().ToggleVisibility(ll.transform, true);
				Application.LoadLevel(_nextScene);
				return;
			}
			
			if(Global.g_PlayerManager().TeamLeader)
			{
				if(_objButtonMatching.activeSelf)
				{
					bool allReady = true;
					// A leader may start only when every member's is_ready is true; an empty
					// member list counts as all ready. Otherwise a not-all-ready notice is shown.
					foreach(ValueMap member in MonoSingleton<PVPManager>.instance.TeamMemberListForLeader)
					{
						bool ready = member["is_ready"].AsBool();
						if(ready)
						{
							
						}
						else
						{
							allReady = false;
							break;
						}
					}
					if(allReady)
					{
						_objButtonMatching.SetActive (false);
						_objButtonAbortMatching.SetActive (true);
						MonoSingleton<PrepareNode>.Instance.IsMatching = true;
						// Post-increment: the matching takes the current IDForMatching and the
						// shared counter moves on for the next start.
						MonoSingleton<PrepareNode>.Instance.CurrentMatchingID = Global.g_UIScene().IDForMatching++;
						matchingTime = Global.g_DataManager().GetParameterLimit()["MatchWaiting"].AsInt();
						_objMatchingTime.SetActive (true);
						// First tick runs at once, then one tick per second until ShowMatchingTime
						// or CancelInvokeMatchingTime stops it.
						InvokeRepeating("ShowMatchingTime", 0, 1.0f);
						
						// Lets the inviter layer show that the leader is matching.
						SetLeaderPrepareIconState(true);
					}
					else
					{
						Global.g_UIScene().ShowTeamMemberNotAllReadyLayer();					
					}
					
				}
				else
				{
					Global.g_UIScene().ShowStopMatchingLayer(LayerPVPEnum.INVALID_LAYER_ID);
				}
			}
			else
			{
				if(_objButtonMatching.activeSelf)
				{
					{
						// A solo player starting to match drops any half-built group and hides the
						// group button.
						if(PVPGroupLeaderPrefab!= null)
							Destroy(PVPGroupLeaderPrefab);

						_objButtonMatching.SetActive (false);
					GroupButton.SetActive(false);
						_objButtonAbortMatching.SetActive (true);
						MonoSingleton<PrepareNode>.Instance.IsMatching = true;
						MonoSingleton<PrepareNode>.Instance.CurrentMatchingID = Global.g_UIScene().IDForMatching++;
						matchingTime = Global.g_DataManager().GetParameterLimit()["MatchWaiting"].AsInt();
						_objMatchingTime.SetActive (true);
						InvokeRepeating("ShowMatchingTime", 0, 1.0f);
					}
				
				}
				else
				{
					Global.g_UIScene().ShowStopMatchingLayer(LayerPVPEnum.INVALID_LAYER_ID);
				}
				
			}
		}
		
		/// <summary>
		/// Passes the matching-icon state on to the inviter layer.
		/// </summary>
		public void SetLeaderPrepareIconState(bool show)
		{
			MonoSingleton<PVPGroupInviterLayer>.instance.SetLeaderMatchingIconState(show);
		}

		/// <summary>
		/// Toggles a member's ready state. It updates the member's own entry in
		/// TeamMemberListForInvited, refreshes that entry in the invited layer and sends CMD_READY
		/// or CMD_READY_CANCEL. Cancelling is ignored while the team is matching.
		/// </summary>
		public void ReadyButtonPress()
		{
			_objButtonsPVEPVP.GetComponent<Animator>().SetBool("isHide", true);
			if(_objButtonReady.activeSelf)
			{
				_objButtonReady.SetActive(false);
				_objButtonReadyAbort.SetActive(true);
				
				foreach(ValueMap member in MonoSingleton<PVPManager>.instance.TeamMemberListForInvited)
				{
					int userid = member["userid"].AsInt();
					if(userid == Global.g_LocalDataManager().gameData.userID)
					{
						member["is_ready"] = new Value(true);
						MonoSingleton<PVPGroupInvitedLayer>.instance.ResetEntereTeamFriendState(member);
						break;
					}
				}

				Global.g_NetManager().sendMessage(PROTOCOL.CMD_READY, null);
			}
			else
			{
				if(MonoSingleton<PrepareNode>.instance.IsMatching)
				{
					return;
				}
				_objButtonReady.SetActive(true);
				_objButtonReadyAbort.SetActive(false);
				
				foreach(ValueMap member in MonoSingleton<PVPManager>.instance.TeamMemberListForInvited)
				{
					int userid = member["userid"].AsInt();
					if(userid == Global.g_LocalDataManager().gameData.userID)
					{
						member["is_ready"] = new Value(false);
						MonoSingleton<PVPGroupInvitedLayer>.instance.ResetEntereTeamFriendState(member);
						break;
					}
				}

				Global.g_NetManager().sendMessage(PROTOCOL.CMD_READY_CANCEL, null);
			}
		}
		
		/// <summary>
		/// With MatchWaiting at 30 it shows 30s down to 0s, and on the next tick, when matchingTime
		/// is -1, it hides the timer and stops repeating, so it runs 31 ticks in all.
		/// </summary>
		protected void ShowMatchingTime()
		{
			if(matchingTime < 0)
			{
				_objMatchingTime.SetActive (false);
				CancelInvoke("ShowMatchingTime");
				return;
			}
			_objTextMatchingTime.GetComponent<Text>().text = "匹配剩余时间" + matchingTime + "s";
			--matchingTime;
		}

		/// <summary>
		/// Stops the countdown from outside without touching the matching flags or buttons.
		/// </summary>
		public void CancelInvokeMatchingTime()
		{
			_objMatchingTime.SetActive (false);
			CancelInvoke("ShowMatchingTime");
		}
		
		/// <summary>
		/// Opens the leader's group view: the group button is hidden, matching buttons reset and
		/// the inviter prefab is placed under _objPVPGroup; SetParent with false keeps the prefab's
		/// local layout.
		/// </summary>
		public void GroupButtonPressed()
		{
			Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
			GroupButton.SetActive(false);
			_objPVPGroup.SetActive(true);
			ResetMatchingButtonState();
			
			PVPGroupLeaderPrefab = Instantiate(Resources.Load("Prefabs/UI/prepareLayer/PVPGroupInviter")) as GameObject;
			PVPGroupLeaderPrefab.transform.SetParent(_objPVPGroup.transform, false);
		}
		
		/// <summary>
		/// Opens the member's group view: it drops any leader prefab, shows the ready buttons and
		/// places the invited prefab under _objPVPGroup.
		/// </summary>
		protected void ShowPVPGroupInvited()
		{
			GroupButton.SetActive(false);
			_objPVPGroup.SetActive(true);
			ResetReadyButtonState();

			if( PVPGroupLeaderPrefab!= null)
				Destroy(PVPGroupLeaderPrefab);
			
			PVPGroupInvitedPrefab = Instantiate(Resources.Load("Prefabs/UI/prepareLayer/PVPGroupInvited")) as GameObject;
			PVPGroupInvitedPrefab.transform.SetParent(_objPVPGroup.transform, false);
		}
		
		/// <summary>
		/// Leader and solo button set: only the start-matching button is visible, and the mode
		/// switch panel is hidden.
		/// </summary>
		public void ResetMatchingButtonState()
		{
			_objButtonsPVEPVP.GetComponent<Animator>().SetBool("isHide", true);
			
			_objButtonMatching.SetActive(true);
			_objButtonAbortMatching.SetActive(false);	
			_objButtonReady.SetActive(false);
			_objButtonReadyAbort.SetActive(false);
		}
		/// <summary>
		/// Member button set: only the ready button is visible, and the disabled ready-abort image
		/// is hidden as well.
		/// </summary>
		public void ResetReadyButtonState()
		{
			_objButtonsPVEPVP.GetComponent<Animator>().SetBool("isHide", true);
			
			_objButtonMatching.SetActive(false);
			_objButtonAbortMatching.SetActive(false);	
			_objButtonReady.SetActive(true);
			_objImageButtonReadyAbortDisable.SetActive(false);
			_objButtonReadyAbort.SetActive(false);
		}
		
		/// <summary>
		/// Called every frame from Update, so the ad button follows whatever HasAdNow reports.
		/// </summary>
		private void UpdateAdButton()
		{
			ToggleAdButton(AdsManager.Instance.HasAdNow());
		}
		
		/// <summary>
		/// Team leaders get a dismiss-team confirmation, with stop-matching as well when matching;
		/// members are ignored while matching and otherwise asked to leave the team. Solo players
		/// see the ad directly unless they are matching.
		/// </summary>
		public void AdButtonClick()
		{
			Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
			
			if(Global.g_PlayerManager().TeamLeader)
			{
				if (MonoSingleton<PrepareNode>.Instance.IsMatching)
				{
					Global.g_UIScene().ShowStopMatchingAndDismissLayer(LayerPVPEnum.LAYER_ADVERTISE);
				}
				else
				{
					Global.g_UIScene().ShowDismissLayer(LayerPVPEnum.LAYER_ADVERTISE);
				}
			}
			else if(Global.g_PlayerManager().TeamMember)
			{
				if(MonoSingleton<PrepareNode>.instance.IsMatching)
				{
					return;
				}
				Global.g_UIScene().ShowExitTeamLayer(LayerPVPEnum.LAYER_ADVERTISE);
			}
			else
			{
				if (MonoSingleton<PrepareNode>.Instance.IsMatching)
				{
					Global.g_UIScene().ShowStopMatchingLayer(LayerPVPEnum.LAYER_ADVERTISE);
				}
				else
				{
					ShowAd();
				}
			}
		}

		/// <summary>
		/// Clears the matching flag, opens the confirmation dialog and hides the button; the next
		/// Update shows it again if HasAdNow is still true.
		/// </summary>
		public void ShowAd()
		{
			MonoSingleton<PrepareNode>.Instance.IsMatching = false;
			AdsConfirmDialog.OpenAdsConfirmDialog();
			ToggleAdButton(false);
		}

		/// <summary>
		/// Calls SetActive only when the state actually changes, because this runs every frame.
		/// </summary>
		public void ToggleAdButton(bool active)
		{
			if (AdButton.activeSelf != active)
				AdButton.SetActive(active);
		}
		
		
		/// <summary>
		/// Leaving multi mode follows the same routing as the ad button: teams are asked to dismiss
		/// or leave first, and a solo player switches at once unless matching.
		/// </summary>
		public void singleModePress()
		{
			Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
			if(Global.g_PlayerManager().TeamLeader)
			{
				if (MonoSingleton<PrepareNode>.Instance.IsMatching)
				{
					Global.g_UIScene().ShowStopMatchingAndDismissLayer(LayerPVPEnum.LAYER_SINGLE_MODE);
				}
				else
				{
					Global.g_UIScene().ShowDismissLayer(LayerPVPEnum.LAYER_SINGLE_MODE);
				}				
			}
			else if(Global.g_PlayerManager().TeamMember)
			{
				if(MonoSingleton<PrepareNode>.instance.IsMatching)
				{
					return;
				}
				Global.g_UIScene().ShowExitTeamLayer(LayerPVPEnum.LAYER_SINGLE_MODE);
			}
			else
			{
				if (MonoSingleton<PrepareNode>.instance.IsMatching)
				{
					Global.g_UIScene().ShowStopMatchingLayer(LayerPVPEnum.LAYER_SINGLE_MODE);
				}
				else
				{
					changeMode(true);
				}
			}
		}
		
		/// <summary>
		/// Switches to multi mode with no team or matching checks; changeMode then opens the right
		/// group view.
		/// </summary>
		public void multiModePress()
		{
			Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
			changeMode(false);
		}
		/// <summary>
		/// Drops both group prefabs before switching, for use once a team has been dismissed or
		/// left.
		/// </summary>
		public void ChangeSingleMode()
		{
			if(PVPGroupLeaderPrefab!= null)
				Destroy(MonoSingleton<PrepareLayer>.instance.PVPGroupLeaderPrefab);
			if(PVPGroupInvitedPrefab != null)
				Destroy(MonoSingleton<PrepareLayer>.instance.PVPGroupInvitedPrefab);
			
			changeMode(true);
		}
		/// <summary>
		/// Applies a mode: it stores it in PlayerManager and in saved data, shows the matching
		/// panel and makes only the other mode's button clickable. The switch button offered is the
		/// one for the other mode, and it collapses the switch panel.
		/// </summary>
		protected void changeMode(bool isSingleMode)
		{
			Global.g_PlayerManager().IsPveMode = isSingleMode;
			
			singlePanel.SetActive(isSingleMode);
			multiPanel.SetActive(!isSingleMode);
			
			singleButton.GetComponent<Button>().interactable = (!isSingleMode);
			multiButton.GetComponent<Button>().interactable = (isSingleMode);
			
			Global.g_LocalDataManager().gameData.isPVEMode = isSingleMode;
			Global.g_LocalDataManager().Save();
			
			_objButtonSwitchPVE.SetActive(!isSingleMode);
			_objButtonSwitchPVP.SetActive(isSingleMode);
			_objButtonsPVEPVP.GetComponent<Animator>().SetBool("isHide", true);

			//for unlock multimode condition
			int multiModeUnlockLevel = Global.g_DataManager().GetParameterLimit ()["UnlockLevelMultiMode"].AsInt ();
			// Below the unlock level both switch buttons are hidden; with a limit of 5 and account
			// level 3 the player cannot switch at all.
			if(Global.g_PlayerManager().GetAccountLevelByExp() < multiModeUnlockLevel)
			{
				_objButtonSwitchPVE.SetActive(false);
				_objButtonSwitchPVP.SetActive(false);
			}
			else
			{
				if (Global.g_LocalDataManager().gameData.unlockLevelMultiMode && null == m_objToPVPUnlockAnimator)
				{
					m_objToPVPUnlockAnimator = Instantiate(Resources.Load("Prefabs/VFX/UI/NewLabel")) as GameObject;
					m_objToPVPUnlockAnimator.transform.SetParent(_objToPVPUnlockAnimatorPos.transform, false);
				}
			}
			//end for unlock multimode condition
			

			if(!isSingleMode)
			{
				if(Global.g_PlayerManager().TeamLeader)
				{
					GroupButtonPressed();
				}
				else if(Global.g_PlayerManager().TeamMember)
				{
					ShowPVPGroupInvited();
				}
				else
				{
					if( PVPGroupLeaderPrefab!= null)
						Destroy(PVPGroupLeaderPrefab);

					GroupButton.SetActive(true);
				}


			}
		}
		
		/// <summary>
		/// Touching the PVP switch while the NewLabel is showing removes it and saves the cleared
		/// flag, so the label is not recreated later. The first press enables the animator with
		/// isHide false, and later presses flip isHide.
		/// </summary>
		public void SwitchPVEPVPButtonPressed()
		{
			Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);

			//for unlock multimode 
			if(null != m_objToPVPUnlockAnimator && _objButtonSwitchPVP.activeSelf)
			{
				Destroy( m_objToPVPUnlockAnimator);
				Global.g_LocalDataManager().gameData.unlockLevelMultiMode = false;
				Global.g_LocalDataManager().Save();
			}
			//end for unlock multimode
			
			if(Global.g_PlayerManager().IsPveMode)
			{
				multiButton.SetActive(true);
				singleButton.SetActive(false);
			}
			else
			{
				multiButton.SetActive(false);
				singleButton.SetActive(true);
			}

			//first time
			if(false == _objButtonsPVEPVP.GetComponent<Animator>().enabled)
			{
				_objButtonsPVEPVP.GetComponent<Animator>().SetBool("isHide", false);
				_objButtonsPVEPVP.GetComponent<Animator>().enabled = true;
				
				return;
			}
			
			if(_objButtonsPVEPVP.GetComponent<Animator>().GetBool("isHide"))
			{
				_objButtonsPVEPVP.GetComponent<Animator>().SetBool("isHide", false);
			}
			else
			{
				_objButtonsPVEPVP.GetComponent<Animator>().SetBool("isHide", true);
			}
		}

		/// <summary>
		/// Asks the server to enter the current stage; Update handles the CMD_ENTER_STAGE reply.
		/// </summary>
		public void SingleStart()
		{
			if (isEnterSingle)
				return;
			
			Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
			
			ValueMap vm = new ValueMap ();
			vm ["stage_id"] = new Value (MonoSingleton<PVEManager>.getInstance().getCurrentStageID() );
			Global.g_NetManager().sendMessage(PROTOCOL.CMD_ENTER_STAGE, vm);
			
			isEnterSingle = true;
			
		}
		
		public void MapPress()
		{
			Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
			Global.g_UIScene().ShowMapLayer();
		}

		/// <summary>
		/// Fills the stage panel from the current stage's scene config. The preview prefab is
		/// instantiated only to copy its Image sprite and is then destroyed. World is shown
		/// one-based, and the stage number is currentId % 100 + 1, so stage id 203 shows "-4".
		/// </summary>
		public void SetupSingleInfo()
		{
			int currentId = MonoSingleton<PVEManager>.getInstance().getCurrentStageID();
			int world = MonoSingleton<PVEManager>.getInstance().getCurrentWorldID() + 1;	

			ValueMap curStageInfo = Global.g_DataManager().GetSceneConfigByStageID(currentId);
			PVEMode theMode = (PVEMode)curStageInfo["Mode"].AsInt();
			int target1 = curStageInfo["Star1Target"].AsInt();
			int target2 = curStageInfo["Star2Target"].AsInt();
			int target3 = curStageInfo["Star3Target"].AsInt();
			string theImage = curStageInfo["MapPreview"].AsString();
			
			GameObject footer = Instantiate(Resources.Load("Prefabs/UI/prepareLayer/" + theImage)) as GameObject;
			Sprite t = footer.GetComponent<Image>().sprite;
			worldPic.GetComponent<Image>().sprite = t;
			GameObject.Destroy(footer);
			
			// One-slot replacement array, reused for each star's localized target text.
			string[] replaces = new string[1];
			worldName.GetComponent<Text>().text = world.ToString();
			stageName.GetComponent<Text>().text = "-" + (currentId % 100 + 1);
			switch (theMode)
			{
			case PVEMode.RACINGMODE:
				stageType.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_Info_Racing_Name");
				// Racing and boss targets are divided by 1000 with integer division, so 65500
				// shows as 65; the other modes show the raw target.
				replaces[0] = ((int)target1 / 1000).ToString();
				star1Desc.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey
					("Str_PVEMode_Info_Target_0001", replaces);
				replaces[0] = ((int)target2 / 1000).ToString();
				star2Desc.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey
					("Str_PVEMode_Info_Target_0001", replaces);
				replaces[0] = ((int)target3 / 1000).ToString();
				star3Desc.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey
					("Str_PVEMode_Info_Target_0001", replaces);
				break;
			case PVEMode.TREASUREMODE:
				stageType.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_Info_Treasure_Name");
				replaces[0] = ((int)target1).ToString();
				star1Desc.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey
					("Str_PVEMode_Info_Target_0002", replaces);
				replaces[0] = ((int)target2).ToString();
				star2Desc.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey
					("Str_PVEMode_Info_Target_0002", replaces);
				replaces[0] = ((int)target3).ToString();
				star3Desc.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey
					("Str_PVEMode_Info_Target_0002", replaces);
				break;
			case PVEMode.SCORINGMODE:
				stageType.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_Info_Scoring_Name");
				replaces[0] = ((int)target1).ToString();
				star1Desc.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey
					("Str_PVEMode_Info_Target_0003", replaces);
				replaces[0] = ((int)target2).ToString();
				star2Desc.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey
					("Str_PVEMode_Info_Target_0003", replaces);
				replaces[0] = ((int)target3).ToString();
				star3Desc.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey
					("Str_PVEMode_Info_Target_0003", replaces);
				break;
			case PVEMode.ENDURANCEMODE:
				stageType.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_Info_Endurance_Name");
				replaces[0] = ((int)target1).ToString();
				star1Desc.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey
					("Str_PVEMode_Info_Target_0004", replaces);
				replaces[0] = ((int)target2).ToString();
				star2Desc.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey
					("Str_PVEMode_Info_Target_0004", replaces);
				replaces[0] = ((int)target3).ToString();
				star3Desc.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey
					("Str_PVEMode_Info_Target_0004", replaces);
				break;
			case PVEMode.BOSSMODE:
				stageType.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_Info_Boss_Name");
				replaces[0] = ((int)target1 / 1000).ToString();
				star1Desc.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey
					("Str_PVEMode_Info_Target_0001", replaces);
				replaces[0] = ((int)target2 / 1000).ToString();
				star2Desc.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey
					("Str_PVEMode_Info_Target_0001", replaces);
				replaces[0] = ((int)target3 / 1000).ToString();
				star3Desc.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey
					("Str_PVEMode_Info_Target_0001", replaces);
				break;
			}
			
			int preId = MonoSingleton<PVEManager>.getInstance().getPreviousStageIDByID(currentId);
			int nextId = MonoSingleton<PVEManager>.getInstance().getNextStageIDByID(currentId);
			// A negative id from PVEManager means there is no neighbour, so that arrow is hidden.
			leftStageButton.SetActive(preId >= 0);
			rightStageButton.SetActive(nextId >= 0);
			
			// activate for record check
			int star = MonoSingleton<PVEManager>.getInstance().getStarByStageID(currentId);
			// The lock checks concern the next stage, and stageRightButtonPress uses them.
			int nextStageLevelUnlock = MonoSingleton<PVEManager>.getInstance().getStageLevelUnlock(nextId);
			int playerLv = Global.g_PlayerManager().GetAccountLevelByExp();
			
			stageLockByLevel = nextStageLevelUnlock > playerLv;
			stageUnLockLevel = nextStageLevelUnlock;
			stageLockByRecord = star <= 0;//首次分数参考物
			
			int star2 = MonoSingleton<PVEManager>.getInstance().getStarByStageID(currentId);
			// Shows the icon once the current stage has three or more stars.
			getIcon.SetActive(star2 >= 3);
		}

		/// <summary>
		/// Both ranking flags block a new request, so only one ranking request is outstanding at a
		/// time; Update clears the flag when the reply arrives.
		/// </summary>
		public void changeFriendRank() {
			if (isGetAreaRank || isGetFriendRank)
				return;

			ValueMap vm = new ValueMap ();
			vm ["stage_id"] = new Value (MonoSingleton<PVEManager>.getInstance().getCurrentStageID() );
			Global.g_NetManager().sendMessage(PROTOCOL.CMD_FRIEND_RANKING, vm);

			isGetFriendRank = true;

			return;
		}

		/// <summary>
		/// Same guard as changeFriendRank, sending CMD_AREA_RANKING for the current stage.
		/// </summary>
		public void changeAreaRank() {
			if (isGetAreaRank || isGetFriendRank)
				return;
			
			ValueMap vm = new ValueMap ();
			vm ["stage_id"] = new Value (MonoSingleton<PVEManager>.getInstance().getCurrentStageID() );
			Global.g_NetManager().sendMessage(PROTOCOL.CMD_AREA_RANKING, vm);

			isGetAreaRank = true;

			return;
		}

		/// <summary>
		/// Returns to the stage description and refreshes it.
		/// </summary>
		public void changeStageDesc() {
			friendRankPanel.SetActive(false);
			areaRankPanel.SetActive(false);
			stageDescPanel.SetActive(true);
			SetupSingleInfo();
		}

		/// <summary>
		/// Relies on the left arrow being hidden when there is no previous stage, since preId is
		/// stored without a check.
		/// </summary>
		public void stageLeftButtonPress()
		{
			int currentId = MonoSingleton<PVEManager>.getInstance().getCurrentStageID();
			int preId = MonoSingleton<PVEManager>.getInstance().getPreviousStageIDByID(currentId);
			MonoSingleton<PVEManager>.getInstance().setCurrentStageID(preId);
			
			SetupSingleInfo();
		}
		/// <summary>
		/// The level lock is checked before the record lock, so a stage locked both ways shows the
		/// level hint with the required level. Either lock shows a tip and leaves the current stage
		/// unchanged.
		/// </summary>
		public void stageRightButtonPress()
		{
			if(stageLockByLevel)
			{
				GameObject tips = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;
				string [] replace = new string[1];
				replace[0] = stageUnLockLevel.ToString();
				tips.GetComponentInChildren<SingleLineTipsDialog>().TextTips = 
					MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_NextLevel_Hint_002", replace);
				return;
			}
			if(stageLockByRecord)
			{
				GameObject tips = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;
				tips.GetComponentInChildren<SingleLineTipsDialog>().TextTips = 
					MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_NextLevel_Hint_001");
				return;
			}
			int currentId = MonoSingleton<PVEManager>.getInstance().getCurrentStageID();
			int nextId = MonoSingleton<PVEManager>.getInstance().getNextStageIDByID(currentId);
			MonoSingleton<PVEManager>.getInstance().setCurrentStageID(nextId);
			
			SetupSingleInfo();
		}
	}
}
