/*
 * A dialog shown to a player who received a team invite, offering to accept or decline it. Start
 * takes the first entry of PVPManager.GetNewestInvitedInfoFromList as the inviter and shows the
 * inviter's nickname. The Agree and Cancel buttons send CMD_INVITE_DEAL with the inviter's userid
 * and an agree flag. Agree also stores the inviter as UserIDOfTeamLeader, which the reply handler
 * uses to place the leader first. Update polls for the reply. A success with members builds
 * TeamMemberListForInvited, adds the local player, makes the player a team member, leaves PVE mode
 * and opens the prepare view. A success with no members, an expired invite or a close sets
 * CanShowNextInvite back to true.
 */
using UnityEngine;
using pb;

namespace ObviVia
{
	public class InvitedConfirmLayer : MonoSingleton<InvitedConfirmLayer>
	{
		public GameObject _objTextName;
		public GameObject _objButtonCancel;
		public GameObject _objButtonAgree;

		private ValueMap _friendInfo;
		
		public ValueMap FriendInfo
		{
			get{return _friendInfo;}
			set{_friendInfo = value;}
		}

		public override void Awake()
		{
			base.Awake ();
		}
		
		// Use this for initialization
		void Start () {

			// Indexes [0] directly, so the newest-invite list must not be empty when this layer
			// opens.
			FriendInfo = MonoSingleton<PVPManager>.instance.GetNewestInvitedInfoFromList()[0];

			_objTextName.GetComponent<UnityEngine.UI.Text>().text = FriendInfo["nickname"].AsString();
		}
		
		// Update is called once per frame
		void Update () {
			
			if(Global.g_NetManager().newMessage (PROTOCOL.CMD_INVITE_DEAL))
			{
				
				ValueMap recvInfo = Global.g_NetManager().receiveMessage(PROTOCOL.CMD_INVITE_DEAL);
				int statusCode = recvInfo["status_code"].AsInt();
				
				if (statusCode == 0)
				{
					
					ValueVector team_members = recvInfo["player"].AsValueVector();
					
					Debug.Log ("now the count of invite players is : " + team_members.Count);
					
					// An empty player vector means the player did not join; the else branch
					// handles that case.
					if(team_members.Count > 0)
					{
						foreach(Value memberInfo in team_members) {
							// The entry whose userid matches the stored leader is appended if the
							// list is empty and otherwise inserted at index 0. Other members are
							// appended, so the leader ends up first.
							if(MonoSingleton<PVPManager>.instance.UserIDOfTeamLeader == memberInfo.AsValueMap()["userid"].AsInt()) {
								if(MonoSingleton<PVPManager>.instance.TeamMemberListForInvited.Count == 0) {
									MonoSingleton<PVPManager>.instance.TeamMemberListForInvited.Add(memberInfo.AsValueMap());
								} else {
									MonoSingleton<PVPManager>.instance.TeamMemberListForInvited.Insert(0,memberInfo.AsValueMap());
								}
							} else {
								MonoSingleton<PVPManager>.instance.TeamMemberListForInvited.Add(memberInfo.AsValueMap());
							}
						}

						// 添加自己的 Info 到 Value
						ValueMap selfInfo = new ValueMap ();
						// The local player's own entry is added after the server's members, so it
						// is always last.
						selfInfo["userid"] = new Value(Global.g_LocalDataManager().gameData.userID);
						selfInfo["nickname"] = new Value(Global.g_LocalDataManager().gameData.nickName);

						// The role comes from the selected owned role or the selected trial role,
						// and role_level from the matching roleid in PlayerRoleList. If neither
						// flag is set, selfInfo has no roleid or role_level, although
						// PVPGroupMemberInvited reads both keys.
						if(Global.g_PlayerManager().SelectedOwnRole)
						{
							selfInfo["roleid"] = new Value(Global.g_PlayerManager().roleIndex);

							ValueVector roleOwn = Global.g_PlayerManager().PlayerRoleList["own_role"].AsValueVector();
							foreach(Value role in roleOwn)
							{
								if(role.AsValueMap()["roleid"].AsInt() == Global.g_PlayerManager().roleIndex)
								{
									selfInfo["role_level"] = new Value(role.AsValueMap()["level"].AsInt());
									break;
								}
							}
						}
						else if(Global.g_PlayerManager().SelectedTryRole)
						{
							selfInfo["roleid"] = new Value(Global.g_PlayerManager().TryRoleIndex);

							ValueVector roleTry = Global.g_PlayerManager().PlayerRoleList["try_role"].AsValueVector();
							foreach(Value role in roleTry)
							{
								if(role.AsValueMap()["roleid"].AsInt() == Global.g_PlayerManager().TryRoleIndex)
								{
									selfInfo["role_level"] = new Value(role.AsValueMap()["level"].AsInt());
									break;
								}
							}
						}
						// A member who has just joined starts out not ready.
						selfInfo["is_ready"] = new Value(false);

						MonoSingleton<PVPManager>.instance.TeamMemberListForInvited.Add(selfInfo);

						Global.g_PlayerManager().TeamLeader = false;
						Global.g_PlayerManager().TeamMember = true;

						// Joining a team turns off PVE mode, and the change is saved only when it
						// actually flips.
						if (Global.g_LocalDataManager().gameData.isPVEMode)
						{
							Global.g_LocalDataManager().gameData.isPVEMode = false;
							Global.g_LocalDataManager().Save();   
						}
						
						// 显示 Prepare Layer 界面
						if(null != Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>())
						{
							// If a PrepareLayer is already open, it is switched into multi mode.
							// From role selection the prepare layer is opened instead; from any
							// other base layer no view is shown.
							Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>().multiModePress();
						}
						else if(null != Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<RoleChooseLayer>())
						{
							Global.g_UIScene().ShowPrepareLayer();
						}
					}
					else
					{
						//没加入成功的话，重新设置一下此开关
						MonoSingleton<PVPManager>.instance.CanShowNextInvite = true;
					}

					// The dialog closes after every status-0 reply, whether or not members were
					// returned.
					Global.g_UIScene().BackFromCurrentLayer();
				}
				else if(statusCode == 10006)//邀请已过期
				{
					// Clears the timed-out invites, shows the expiry tip and lets the next invite
					// show. Any status other than 0 or 10006 leaves the dialog open.
					MonoSingleton<PVPManager>.instance.ClearAllInviteTimeOut();

					GameObject _objTipsLayer = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;
					_objTipsLayer.GetComponentInChildren<SingleLineTipsDialog>().TextTips = "邀请已过期";

					MonoSingleton<PVPManager>.instance.CanShowNextInvite = true;

					Global.g_UIScene().BackFromCurrentLayer();
				}
			}
		}

		/// <summary>
		/// Sends a refusal for the inviter in FriendInfo; the dialog closes only when Update
		/// receives the reply.
		/// </summary>
		public void CancelButtonPressed()
		{	
			SoundManager.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_CANCEL);
			
			ValueMap ask_message = new ValueMap();
			ask_message ["userid"] = new Value(FriendInfo["userid"].AsInt());
			ask_message ["agree"] = new Value(false);
			
			NetManager.getInstance().sendMessage (PROTOCOL.CMD_INVITE_DEAL, ask_message);
		}

		public void AgreeButtonPressed()
		{
			SoundManager.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_OK);

			ValueMap ask_message = new ValueMap();
			ask_message ["userid"] = new Value(FriendInfo["userid"].AsInt());
			ask_message ["agree"] = new Value(true);

			// This has to be set before the reply arrives, because Update compares each member's
			// userid against it.
			MonoSingleton<PVPManager>.instance.UserIDOfTeamLeader = FriendInfo["userid"].AsInt();
			
			NetManager.getInstance().sendMessage (PROTOCOL.CMD_INVITE_DEAL, ask_message);
		}

		public void ClosedButtonPressed()
		{
			//此时也必须设置下一开关为true
			MonoSingleton<PVPManager>.instance.CanShowNextInvite = true;

			// Closes without sending any deal message.
			Global.g_UIScene().BackFromCurrentLayer();
		}

		public override void OnDestroy() {
			
			base.OnDestroy ();


		}
	}
}
