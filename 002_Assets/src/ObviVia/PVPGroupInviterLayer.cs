/*
 * The team panel seen by the team leader, with the leader's own seat at index 0 and three member
 * seats. Start flags seat 0 as the inviter and as entered, so every seat search skips it. It then
 * places TeamMemberListForLeader in two passes: fixed seatNum entries first, then the rest into
 * free seats. A kick reply in Update acts on the item stored through SetCurrentKickOutMember,
 * which must be set before the reply arrives. It hides that seat and removes the matching userid
 * from TeamMemberListForLeader. The dismiss button's effect depends on whether the player leads
 * the team and whether matching is running.
 */
using UnityEngine;
using System.Collections.Generic;
using pb;

namespace ObviVia
{
	public class PVPGroupInviterLayer : MonoSingleton<PVPGroupInviterLayer> {
		
		
		public GameObject _objPVPItemSelf;
		public GameObject _objPVPItemOne;
		public GameObject _objPVPItemTwo;
		public GameObject _objPVPItemThree;
		public GameObject _objTextTip;
		public GameObject _objButtonDismiss;
		
		private List<GameObject> _itemList = new List<GameObject>();

		private GameObject m_objCurrentKickOutMember;//当前踢出队伍玩家对象
		
		public override void Awake()
		{
			base.Awake ();
			
			_itemList.Add (_objPVPItemSelf);
			_itemList.Add (_objPVPItemOne);
			_itemList.Add (_objPVPItemTwo);
			_itemList.Add (_objPVPItemThree);
		}
		
		// Use this for initialization
		void Start () {

			// Marks the leader's seat as occupied before placement, because FindSeatForNewMember
			// and ShowEntereTeamFriend skip it only through these flags.
			_objPVPItemSelf.GetComponent<PVPGroupMemberInviter> ().IsInviterSelf = true;
			_objPVPItemSelf.GetComponent<PVPGroupMemberInviter> ().IsFriendEntered = true;
			foreach(ValueMap memberInfo in MonoSingleton<PVPManager>.instance.TeamMemberListForLeader) {
				if(memberInfo.ContainsKey("seatNum")) {
					int seatNum = memberInfo["seatNum"].AsInt();
					_itemList[seatNum].GetComponent<PVPGroupMemberInviter>().FriendInfo = memberInfo;
				}
			}
			
			foreach(ValueMap memberInfo in MonoSingleton<PVPManager>.instance.TeamMemberListForLeader) {
				if(!memberInfo.ContainsKey("seatNum")) {
					FindSeatForNewMember(memberInfo);
				}
			}
		}

		// Update is called once per frame
		void Update () {

			// 踢人
			if(Global.g_NetManager().newMessage (PROTOCOL.CMD_KICKED_OUT))
			{
				ValueMap recvInfo = Global.g_NetManager().receiveMessage(PROTOCOL.CMD_KICKED_OUT);
				int statusCode = recvInfo["status_code"].AsInt();
				
				if (statusCode == 0)
				{
					m_objCurrentKickOutMember.GetComponent<PVPGroupMemberInviter> ().RemoveTeamMember();

					int kickOutID = m_objCurrentKickOutMember.GetComponent<PVPGroupMemberInviter>().FriendInfo["userid"].AsInt ();
					// Removes the first entry with the kicked userid. The break right after Remove
					// is needed, since changing a List during foreach throws on the next step.
					foreach(ValueMap memberInfo in MonoSingleton<PVPManager>.instance.TeamMemberListForLeader) {
						int friendID = memberInfo["userid"].AsInt();
						if(friendID == kickOutID) {
							MonoSingleton<PVPManager>.instance.TeamMemberListForLeader.Remove(memberInfo);
							break;
						}
					}
				}
			}
		}

		public void SetLeaderMatchingIconState(bool show = false)
		{
			// Shows or hides the preparing icon on the leader's own seat; the default argument
			// hides it.
			_objPVPItemSelf.GetComponent<PVPGroupMemberInviter> ()._objIconPreparing.SetActive (show);
		}

		protected void FindSeatForNewMember(ValueMap info)
		{
			int index = 0;
			foreach(GameObject item in _itemList)
			{
				// A seat qualifies only when it has no FriendInfo and is not the leader's own
				// seat. When none qualifies, info is left without a seatNum.
				if(item.GetComponent<PVPGroupMemberInviter>().FriendInfo == null && !item.GetComponent<PVPGroupMemberInviter>().IsInviterSelf)
				{
					info["seatNum"] = new Value(index);
					_itemList[index].GetComponent<PVPGroupMemberInviter>().FriendInfo = info;
					break;
				}
				index++;
			}
		}

		public void ShowEntereTeamFriend(ValueMap enterFriendInfo)
		{
			int index = 0;
			foreach(GameObject item in _itemList)
			{
				// The first seat with no entered member, skipping seat 0, receives the new member
				// and its seatNum.
				if(!item.GetComponent<PVPGroupMemberInviter>().IsFriendEntered && !item.GetComponent<PVPGroupMemberInviter>().IsInviterSelf)
				{
					enterFriendInfo["seatNum"] = new Value(index);
					item.GetComponent<PVPGroupMemberInviter>().SetTeamMemberInfo(enterFriendInfo);
					break;
				}
				index++;
			}
		}
		
		public void ResetEntereTeamFriendState(ValueMap enterFriendInfo)
		{
			int index = enterFriendInfo["seatNum"].AsInt();
			_itemList[index].GetComponent<PVPGroupMemberInviter>().SetTeamMemberInfo(enterFriendInfo);
		}

		public void SetCurrentKickOutMember(GameObject obj)
		{
			m_objCurrentKickOutMember = obj;
		}


		public void ResetCurrentExitTeamMember(ValueMap enterFriendInfo)
		{
			// seatNum must already be in the map; the seat is only hidden here, and the leader
			// list is not touched.
			int index = enterFriendInfo["seatNum"].AsInt();

			_itemList[index].GetComponent<PVPGroupMemberInviter>().RemoveTeamMember();

		}

		public void DismissButtonPressed()
		{
			
			SoundManager.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);

			// A leader who is matching gets the combined stop-and-dismiss dialog. A leader who is
			// not matching gets the plain dismiss dialog. A non-leader only removes the group
			// panel prefab and shows the group button again.
			if(MonoSingleton<PrepareNode>.instance.IsMatching && Global.g_PlayerManager().TeamLeader)
			{
				Global.g_UIScene().ShowStopMatchingAndDismissLayer(LayerPVPEnum.INVALID_LAYER_ID);
				return;	
			}
			
			if(Global.g_PlayerManager().TeamLeader)
			{
				Global.g_UIScene().ShowDismissLayer(LayerPVPEnum.INVALID_LAYER_ID);
			}
			else{
				Destroy(MonoSingleton<PrepareLayer>.instance.PVPGroupLeaderPrefab);
				MonoSingleton<PrepareLayer>.instance.GroupButton.SetActive(true);
			}
		
		}
	}
}
