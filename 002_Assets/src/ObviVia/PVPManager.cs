/*
 * Tracks PVP team state on the client: pending invites, plus the roster kept while this player
 * leads a team or has joined one. Each frame, Update polls the network manager for one
 * team-related message. It updates the lists and the player manager's TeamLeader/TeamMember flags,
 * and refreshes the prepare-screen team layers if they are open. After that it decides whether to
 * open the invite confirm layer. CanShowNextInvite acts as a latch so only one confirm layer opens
 * until reset or a team teardown sets it back to true.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ObviVia
{
	public class PVPManager : MonoSingleton<PVPManager>
	{
		/// <summary>
		/// Pending invites in arrival order. A repeated invite from the same userid replaces the
		/// older entry, so each inviter appears at most once and the newest invite is always at the
		/// tail.
		/// </summary>
		private List<ValueMap> _inviteList = new List<ValueMap>();
		/// <summary>
		/// Members seen while this player leads the team: server maps extended locally with
		/// is_ready, roleid and role_level.
		/// </summary>
		private List<ValueMap> teamMemberListForLeader = new List<ValueMap>();
		/// <summary>
		/// Roster seen while this player is an invited member. Entries can include the leader,
		/// found by matching UserIDOfTeamLeader, and carry a seatNum used by kick handling.
		/// </summary>
		private List<ValueMap> teamMemberListForInvited = new List<ValueMap>();
		/// <summary>
		/// Latch for the invite popup: cleared when a confirm layer is opened, set again by reset
		/// and by every team teardown path.
		/// </summary>
		private bool _canShowNextInvite = true;
		/// <summary>
		/// Leader's userid, compared against roster entries when matching starts or stops and when
		/// this player is kicked; it is assigned only through UserIDOfTeamLeader.
		/// </summary>
		private int _userIDOfTeamLeader;
		public List<ValueMap> InviteList{get{return _inviteList;} set{_inviteList = value;}}
		public List<ValueMap> TeamMemberListForLeader{get{return teamMemberListForLeader;} set{teamMemberListForLeader = value;}}
		public List<ValueMap> TeamMemberListForInvited{get{return teamMemberListForInvited;} set{teamMemberListForInvited = value;}}
		public bool CanShowNextInvite{get{return _canShowNextInvite;} set {_canShowNextInvite = value;}}
		public int UserIDOfTeamLeader{get{return _userIDOfTeamLeader;} set {_userIDOfTeamLeader = value;}}

		/// <summary>
		/// Clears invites and both rosters and reopens the invite latch. Unlike ClearPVPTeamInfo,
		/// it leaves the player manager's leader/member flags untouched.
		/// </summary>
		public void ResetManager()
		{
			_inviteList.Clear();
			teamMemberListForLeader.Clear();
			teamMemberListForInvited.Clear();
			_canShowNextInvite = true;
		}

		public override void Awake()
		{
			base.Awake();
		}

		// Use this for initialization
		private void Start()
		{
			gameObject.name = "PVPManager";	

		}
		
		// Update is called once per frame
		private void Update()
		{
			// The else-if chain handles at most one message kind per frame, checked in this
			// priority order.
			if (Global.g_NetManager().newMessage(pb.PROTOCOL.NOTIFY_INVITE)) {
				ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.NOTIFY_INVITE);
				int newUserKey = vm["userid"].AsInt();
				// Removing inside foreach is valid only because of the break right after it;
				// continuing to enumerate after Remove would throw InvalidOperationException. A
				// repeat invite from user 42 drops the old entry, so the Add below puts the newest
				// invite at the tail.
				foreach(ValueMap userMap in InviteList) {
					int oldUserKey = userMap["userid"].AsInt();
					if (newUserKey == oldUserKey) {
						Debug.Log("firend: " + vm["nickname"].AsString() + " has invite you once again just now!");
						InviteList.Remove(userMap);
						break;
					}

				}
				InviteList.Add(vm);
			} else if (Global.g_NetManager().newMessage(pb.PROTOCOL.NOTIFY_CHOOSE_ROLE)) {

				ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.NOTIFY_CHOOSE_ROLE);
				Debug.Log("firend: " + vm["userid"].AsInt() + " has choose a role just now! role id: " + vm["roleid"].AsInt());

				// Leader and member each update their own roster; a player flagged as neither
				// ignores the role change.
				if (Global.g_PlayerManager().TeamLeader) {
					foreach(ValueMap userMap in TeamMemberListForLeader) {
						int oldUserKey = userMap["userid"].AsInt();
						if (oldUserKey == vm["userid"].AsInt()) {
							// Role choice is stored on the roster map itself, so the layer refresh
							// below reads the new roleid and role_level.
							userMap["roleid"] = new Value(vm["roleid"].AsInt());
							userMap["role_level"] = new Value(vm["role_level"].AsInt());

							// Guard repeated throughout: UI is touched only when UIScene is the
							// target scene, a PrepareLayer sits under the base layer, and the
							// leader panel exists. Otherwise only the roster data changes.
							if ("UIScene" == EmptyScene.NextGameSceneName 
							    && null != Global.g_UIScene().CurrentBaseLayer 
							    && null != Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>() 
							    && null != PrepareLayer.instance.PVPGroupLeaderPrefab) {
								PVPGroupInviterLayer.instance.ResetEntereTeamFriendState(userMap);
							}
							break;
						}
					}

				} else if (Global.g_PlayerManager().TeamMember) {
					foreach(ValueMap userMap in TeamMemberListForInvited) {
						int oldUserKey = userMap["userid"].AsInt();
						if (oldUserKey == vm["userid"].AsInt()) {
							userMap["roleid"] = new Value(vm["roleid"].AsInt());
							userMap["role_level"] = new Value(vm["role_level"].AsInt());
							if ("UIScene" == EmptyScene.NextGameSceneName 
							    && null != Global.g_UIScene().CurrentBaseLayer 
							    && null != Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>() 
							    && null != PrepareLayer.instance.PVPGroupInvitedPrefab) {
								PVPGroupInvitedLayer.instance.ResetEntereTeamFriendState(userMap);
							}
							break;
						}
					}

				}

			} else if (Global.g_NetManager().newMessage(pb.PROTOCOL.NOTIFY_ENTER_TEAM)) {
				ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.NOTIFY_ENTER_TEAM);
				Debug.Log("firend: " + vm["nickname"].AsString() + " has entered team just now!");
				// Newcomers start not ready; NOTIFY_READY later flips the flag on this same stored
				// map.
				vm["is_ready"] = new Value(false);
				if (Global.g_PlayerManager().TeamLeader) {
					// Leader roster holds at most three members. A further join is logged and
					// dropped, and the early return also skips the invite check at the end of
					// Update for this frame.
					if (TeamMemberListForLeader.Count >= 3) {
						Debug.Log("*** server error? there is already three team members!!! ***");
						return;
					}
					TeamMemberListForLeader.Add(vm);
					if ("UIScene" == EmptyScene.NextGameSceneName 
					    && null != Global.g_UIScene().CurrentBaseLayer 
					    && null != Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>() 
					    && null != PrepareLayer.instance.PVPGroupLeaderPrefab) {
						PVPGroupInviterLayer.instance.ShowEntereTeamFriend(vm);
					}

				} else if (Global.g_PlayerManager().TeamMember) {
					// Member roster is capped at four entries. The early return likewise skips
					// this frame's invite check.
					if (TeamMemberListForInvited.Count >= 4) {
						Debug.Log("*** server error? there is already three team members!!! ***");
						return;
					}
					TeamMemberListForInvited.Add(vm);
					if ("UIScene" == EmptyScene.NextGameSceneName 
					    && null != Global.g_UIScene().CurrentBaseLayer 
					    && null != Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>() 
					    && null != PrepareLayer.instance.PVPGroupInvitedPrefab) {
						PVPGroupInvitedLayer.instance.ShowEntereTeamFriend(vm);
					}

				} else {
					Debug.Log("*** code error, not a teamdleader or teammember !! ***");
				}


			} else if (Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_DISMISS_TEAM)) {
				ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_DISMISS_TEAM);
				int statusCode = vm["status_code"].AsInt();
				// Reply to this player's own dismiss request. Only status 0 tears down leader
				// state; any other code changes nothing.
				if (0 == statusCode) {
					MonoSingleton<PVPManager>.instance.TeamMemberListForLeader.Clear();
					Global.g_PlayerManager().TeamLeader = false;
					Global.g_PlayerManager().TeamMember = false;
					CanShowNextInvite = true;
					if ("UIScene" == EmptyScene.NextGameSceneName 
					    && null != Global.g_UIScene().CurrentBaseLayer 
					    && null != Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>() 
					    && null != PrepareLayer.instance.PVPGroupLeaderPrefab) {
						// Removes the leader team panel and restores the group and matching
						// buttons on the prepare screen.
						Destroy(PrepareLayer.instance.PVPGroupLeaderPrefab);
						PrepareLayer.instance.GroupButton.SetActive(true);
						PrepareLayer.instance.ResetMatchingButtonState();
					}
				}

			} else if (Global.g_NetManager().newMessage(pb.PROTOCOL.NOTIFY_KICKED_OUT)) {
				ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.NOTIFY_KICKED_OUT);
				int userKey = vm["userid"].AsInt();
				// Seat passed to the UI if the kicked user is not in the roster. Otherwise it
				// becomes that entry's seatNum; for example, a member in seat 3 yields 3.
				int removeMemberPos = 1;

				// The kicked user's entry is removed before the self-check below, so the leader
				// lookup runs over the remaining members.
				foreach(ValueMap userMap in TeamMemberListForInvited) {
					if (userKey == userMap["userid"].AsInt()) {
						removeMemberPos = userMap["seatNum"].AsInt();
						TeamMemberListForInvited.Remove(userMap);
						break;					
					}
				}
				// If the kicked user is this player, the kicked hint appears only when the
				// leader's entry is still in the roster. The member-side team state is then torn
				// down.
				if (userKey == Global.g_LocalDataManager().gameData.userID) {
					foreach(ValueMap userMap in TeamMemberListForInvited) {
						if (UserIDOfTeamLeader == userMap["userid"].AsInt()) {
							string leaderName = userMap["nickname"].AsString();
							// Loads the single-line tips prefab from Resources and sets its text
							// to the localized kicked hint.
							GameObject hintDialog = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;							
							hintDialog.GetComponentInChildren<SingleLineTipsDialog>().TextTips = Global.g_LocalizationManager().GetValueByKey("Hint_SystemHint_BeKicked");
							break;
						}
						
					}
					// Only the member roster is cleared here; the leader roster is left as is.
					MonoSingleton<PVPManager>.instance.TeamMemberListForInvited.Clear();
					Global.g_PlayerManager().TeamLeader = false;
					Global.g_PlayerManager().TeamMember = false;
					CanShowNextInvite = true;
					if ("UIScene" == EmptyScene.NextGameSceneName 
					    && null != Global.g_UIScene().CurrentBaseLayer 
					    && null != Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>() 
					    && null != PrepareLayer.instance.PVPGroupInvitedPrefab) {
						Destroy(PrepareLayer.instance.PVPGroupInvitedPrefab);
						PrepareLayer.instance.GroupButton.SetActive(true);
						PrepareLayer.instance.ResetMatchingButtonState();
					}

				} else {
					if ("UIScene" == EmptyScene.NextGameSceneName 
					    && null != Global.g_UIScene().CurrentBaseLayer 
					    && null != Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>() 
					    && null != PrepareLayer.instance.PVPGroupInvitedPrefab) {
						// Another member was kicked: the seat from seatNum, or 1 as the default,
						// goes to the invited layer.
						PVPGroupInvitedLayer.instance.SetCurrentKickOutMember(removeMemberPos);
					}

				}

			} else if (Global.g_NetManager().newMessage(pb.PROTOCOL.NOTIFY_EXIT_TEAM)) {
				ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.NOTIFY_EXIT_TEAM);
				Debug.Log("firend: " + vm["userid"].AsInt() + " has exit team just now!");
				// Exit notifications remove the leaving user from whichever roster is active and
				// pass the removed map to the matching layer. The break keeps the removal safe
				// during enumeration.
				if (Global.g_PlayerManager().TeamLeader) {
					foreach(ValueMap userMap in TeamMemberListForLeader) {
						int oldUserKey = userMap["userid"].AsInt();
						if (oldUserKey == vm["userid"].AsInt()) {
							TeamMemberListForLeader.Remove(userMap);
							if ("UIScene" == EmptyScene.NextGameSceneName 
							    && null != Global.g_UIScene().CurrentBaseLayer 
							    && null != Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>() 
							    && null != PrepareLayer.instance.PVPGroupLeaderPrefab) {
								PVPGroupInviterLayer.instance.ResetCurrentExitTeamMember(userMap);
							}
							break;
						}
					}
					
				} else if (Global.g_PlayerManager().TeamMember) {
					foreach(ValueMap userMap in TeamMemberListForInvited) {
						int oldUserKey = userMap["userid"].AsInt();
						if (oldUserKey == vm["userid"].AsInt()) {
							TeamMemberListForInvited.Remove(userMap);
							if ("UIScene" == EmptyScene.NextGameSceneName 
							    && null != Global.g_UIScene().CurrentBaseLayer 
							    && null != Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>() 
							    && null != PrepareLayer.instance.PVPGroupInvitedPrefab) {
								PVPGroupInvitedLayer.instance.ResetExitTeamMember(userMap);
							}
							break;
						}
					}
				}
			} else if (Global.g_NetManager().newMessage(pb.PROTOCOL.NOTIFY_DISMISS_TEAM)) {
				ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.NOTIFY_DISMISS_TEAM);
				// The hint is shown only if the sender's userid is in the invited roster; the
				// teardown below runs regardless.
				int userKey = vm["userid"].AsInt();
				foreach(ValueMap userMap in TeamMemberListForInvited) {
					if (userKey == userMap["userid"].AsInt()) {
						string leaderName = userMap["nickname"].AsString();
						GameObject hintDialog = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;							
						hintDialog.GetComponentInChildren<SingleLineTipsDialog>().TextTips = Global.g_LocalizationManager().GetValueByKey("Hint_SystemHint_BeKicked");
						break;
					}
					
				}
				// Same teardown as a successful self-exit: member roster cleared, both flags off,
				// latch reopened, invited panel destroyed.
				MonoSingleton<PVPManager>.instance.TeamMemberListForInvited.Clear();
				Global.g_PlayerManager().TeamLeader = false;
				Global.g_PlayerManager().TeamMember = false;
				CanShowNextInvite = true;
				if ("UIScene" == EmptyScene.NextGameSceneName 
				    && null != Global.g_UIScene().CurrentBaseLayer 
				    && null != Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>() 
				    && null != PrepareLayer.instance.PVPGroupInvitedPrefab) {
					Destroy(PrepareLayer.instance.PVPGroupInvitedPrefab);
					PrepareLayer.instance.GroupButton.SetActive(true);
					PrepareLayer.instance.ResetMatchingButtonState();
				}
				
			} else if (Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_EXIT_TEAM)) {
				ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_EXIT_TEAM);
				int statusCode = vm["status_code"].AsInt();
				// Reply to this player's own exit request; only status 0 clears member state.
				if (0 == statusCode) {
					MonoSingleton<PVPManager>.instance.TeamMemberListForInvited.Clear();
					Global.g_PlayerManager().TeamLeader = false;
					Global.g_PlayerManager().TeamMember = false;
					CanShowNextInvite = true;
					if ("UIScene" == EmptyScene.NextGameSceneName 
					    && null != Global.g_UIScene().CurrentBaseLayer 
					    && null != Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>() 
					    && null != PrepareLayer.instance.PVPGroupInvitedPrefab) {
						Destroy(PrepareLayer.instance.PVPGroupInvitedPrefab);
						PrepareLayer.instance.GroupButton.SetActive(true);
						PrepareLayer.instance.ResetMatchingButtonState();
					}
				}

			} else if (Global.g_NetManager().newMessage(pb.PROTOCOL.NOTIFY_READY)) {
				ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.NOTIFY_READY);
				Debug.Log("firend: " + vm["userid"].AsInt() + " has ready just now!");
				// Ready and ready-cancel only set is_ready on the sender's roster entry and
				// refresh that slot; an unknown userid changes nothing.
				if (Global.g_PlayerManager().TeamLeader) {
					foreach(ValueMap userMap in TeamMemberListForLeader) {
						int oldUserKey = userMap["userid"].AsInt();
						if (oldUserKey == vm["userid"].AsInt()) {
							userMap["is_ready"] = new Value(true);
							if ("UIScene" == EmptyScene.NextGameSceneName 
							    && null != Global.g_UIScene().CurrentBaseLayer 
							    && null != Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>() 
							    && null != PrepareLayer.instance.PVPGroupLeaderPrefab) {
								PVPGroupInviterLayer.instance.ResetEntereTeamFriendState(userMap);
							}
							break;
						}
					}
					
				} else if (Global.g_PlayerManager().TeamMember) {
					foreach(ValueMap userMap in TeamMemberListForInvited) {
						int oldUserKey = userMap["userid"].AsInt();
						if (oldUserKey == vm["userid"].AsInt()) {
							userMap["is_ready"] = new Value(true);
							if ("UIScene" == EmptyScene.NextGameSceneName 
							    && null != Global.g_UIScene().CurrentBaseLayer 
							    && null != Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>() 
							    && null != PrepareLayer.instance.PVPGroupInvitedPrefab) {
								PVPGroupInvitedLayer.instance.ResetEntereTeamFriendState(userMap);
							}
							break;
						}
					}
				}
			} else if (Global.g_NetManager().newMessage(pb.PROTOCOL.NOTIFY_READY_CANCEL)) {
				ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.NOTIFY_READY_CANCEL);
				Debug.Log("firend: " + vm["userid"].AsInt() + " has cancel ready just now!");
				if (Global.g_PlayerManager().TeamLeader) {
					foreach(ValueMap userMap in TeamMemberListForLeader) {
						int oldUserKey = userMap["userid"].AsInt();
						if (oldUserKey == vm["userid"].AsInt()) {
							userMap["is_ready"] = new Value(false);
							if ("UIScene" == EmptyScene.NextGameSceneName 
							    && null != Global.g_UIScene().CurrentBaseLayer 
							    && null != Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>() 
							    && null != PrepareLayer.instance.PVPGroupLeaderPrefab) {
								PVPGroupInviterLayer.instance.ResetEntereTeamFriendState(userMap);
							}
							break;
						}
					}
					
				} else if (Global.g_PlayerManager().TeamMember) {
					foreach(ValueMap userMap in TeamMemberListForInvited) {
						int oldUserKey = userMap["userid"].AsInt();
						if (oldUserKey == vm["userid"].AsInt()) {
							userMap["is_ready"] = new Value(false);
							if ("UIScene" == EmptyScene.NextGameSceneName 
							    && null != Global.g_UIScene().CurrentBaseLayer 
							    && null != Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>() 
							    && null != PrepareLayer.instance.PVPGroupInvitedPrefab) {
								PVPGroupInvitedLayer.instance.ResetEntereTeamFriendState(userMap);
							}
							break;
						}
					}
				}
			}else if (Global.g_NetManager().newMessage(pb.PROTOCOL.NOTIFY_TEAM_MATCHING)) {
				ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.NOTIFY_TEAM_MATCHING);
				Debug.Log("team leader is matching right now!");
				// IsMatching is set for every player before the role check, so it also holds back
				// the invite popup below.
				PrepareNode.instance.IsMatching = true;
				if (Global.g_PlayerManager().TeamMember) {
					foreach(ValueMap userMap in TeamMemberListForInvited) {
						int oldUserKey = userMap["userid"].AsInt();
						// A member sees the leader as ready while matching, and
						// _objImageButtonReadyAbortDisable is activated; the cancel branch below
						// reverses both.
						if (oldUserKey == UserIDOfTeamLeader) {
							userMap["is_ready"] = new Value(true);
							if ("UIScene" == EmptyScene.NextGameSceneName 
							    && null != Global.g_UIScene().CurrentBaseLayer 
							    && null != Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>() 
							    && null != PrepareLayer.instance.PVPGroupInvitedPrefab) {
								PVPGroupInvitedLayer.instance.ResetEntereTeamFriendState(userMap);
								PrepareLayer.instance._objImageButtonReadyAbortDisable.SetActive(true);
							}
							break;
						}
					}
				}
			}else if (Global.g_NetManager().newMessage(pb.PROTOCOL.NOTIFY_TEAM_MATCHING_CANCEL)) {
				ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.NOTIFY_TEAM_MATCHING_CANCEL);
				Debug.Log("team leader has canelled matching just now!");
				PrepareNode.instance.IsMatching = false;
				if (Global.g_PlayerManager().TeamMember) {
					foreach(ValueMap userMap in TeamMemberListForInvited) {
						int oldUserKey = userMap["userid"].AsInt();
						if (oldUserKey == UserIDOfTeamLeader) {
							userMap["is_ready"] = new Value(false);
							if ("UIScene" == EmptyScene.NextGameSceneName 
							    && null != Global.g_UIScene().CurrentBaseLayer 
							    && null != Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>() 
							    && null != PrepareLayer.instance.PVPGroupInvitedPrefab) {
								PVPGroupInvitedLayer.instance.ResetEntereTeamFriendState(userMap);
								PrepareLayer.instance._objImageButtonReadyAbortDisable.SetActive(false);
							}
							break;
						}
					}
				}
			}

			// Popup requires all of these: not in a team, the latch open, an invite waiting, no
			// matching in progress, account level at least UnlockLevelMultiMode, and the UI scene
			// built with a base layer. For example, if UnlockLevelMultiMode is 10, a level-9
			// account keeps invites queued without seeing them.
			if (!Global.g_PlayerManager().TeamLeader 
			    && !Global.g_PlayerManager().TeamMember 
			    && CanShowNextInvite 	
			    && InviteList.Count > 0 
			    && !PrepareNode.instance.IsMatching
			    && (Global.g_PlayerManager().GetAccountLevelByExp() >= Global.g_DataManager().GetParameterLimit()["UnlockLevelMultiMode"].AsInt()) 	
			    && "UIScene" == EmptyScene.NextGameSceneName 
			    && PrepareNode.Instance.IsUISceneCreated
			    && null != Global.g_UIScene().CurrentBaseLayer) {
				// Only the prepare or role-choose screens host the popup. Closing the latch stops
				// the next frame from opening a second one.
				if (null != Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>() || 
				    null != Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<RoleChooseLayer>()) {
					CanShowNextInvite = false;
					Global.g_UIScene().ShowInvitedConfirmLayer();
				}
			}
		}

		public List<ValueMap> GetNewestInvitedInfoFromList()
		{
			// Takes the newest invite at the tail as a one-element list and removes it from the
			// queue. The list must be non-empty: with Count 0 the index is -1 and GetRange throws.
			// With three invites, index 2 is returned and two remain.
			int inviteListTailIndex = InviteList.Count;
			List<ValueMap> invitedInfoMap = InviteList.GetRange(inviteListTailIndex - 1, 1);
			InviteList.RemoveRange(inviteListTailIndex - 1, 1);
			return invitedInfoMap;
		}

		/// <summary>
		/// Full team reset: both rosters and both player-manager flags are cleared and the latch
		/// reopens; pending invites are kept.
		/// </summary>
		public void ClearPVPTeamInfo()
		{
			MonoSingleton<PVPManager>.instance.TeamMemberListForInvited.Clear();
			MonoSingleton<PVPManager>.instance.TeamMemberListForLeader.Clear();
			Global.g_PlayerManager().TeamLeader = false;
			Global.g_PlayerManager().TeamMember = false;
			CanShowNextInvite = true;		
		}

		/// <summary>
		/// Drops every pending invite without touching team state or the latch.
		/// </summary>
		public void ClearAllInviteTimeOut()
		{
			InviteList.Clear();
		}


	}
}
