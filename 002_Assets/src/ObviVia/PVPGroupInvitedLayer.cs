/*
 * The team panel seen by an invited member, with four seats: the leader's seat first, then three
 * others. Awake fills _itemList in seat order, so a member's seatNum is its index into the list.
 * Start places the members of PVPManager.TeamMemberListForInvited, and each seat's own Start then
 * displays its FriendInfo. The public methods are called as members join, change state, leave or
 * are kicked, and each addresses a seat by seatNum or by the first free seat.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ObviVia
{
	public class PVPGroupInvitedLayer : MonoSingleton<PVPGroupInvitedLayer> {

		public GameObject _objPVPItemLeader;
		public GameObject _objPVPItemOne;
		public GameObject _objPVPItemTwo;
		public GameObject _objPVPItemThree;
		public GameObject _objTextTip;
		public GameObject _objButtonExit;

		private List<GameObject> _itemList = new List<GameObject>();

		public override void Awake()
		{
			base.Awake ();
			
			_itemList.Add (_objPVPItemLeader);
			_itemList.Add (_objPVPItemOne);
			_itemList.Add (_objPVPItemTwo);
			_itemList.Add (_objPVPItemThree);
		}
		
		// Use this for initialization
		void Start () {
			IniteMembers ();
		}

		protected void IniteMembers()
		{				
			// Runs in two passes so that members who already have a seat claim it before any free
			// seat is handed out.
			foreach(ValueMap memberInfo in MonoSingleton<PVPManager>.instance.TeamMemberListForInvited) {
				if(memberInfo.ContainsKey("seatNum")) {
					int seatNum = memberInfo["seatNum"].AsInt();
					_itemList[seatNum].GetComponent<PVPGroupMemberInvited>().FriendInfo = memberInfo;
				}
			}
			
			foreach(ValueMap memberInfo in MonoSingleton<PVPManager>.instance.TeamMemberListForInvited) {
				if(!memberInfo.ContainsKey("seatNum")) {
					FindSeatForNewMember(memberInfo);
				}
			}
		}


		/// <summary>
		/// Gives info the first seat with no FriendInfo and writes that index back into it as
		/// seatNum. If all four seats are taken, info gets no seatNum.
		/// </summary>
		protected void FindSeatForNewMember(ValueMap info)
		{
			int index = 0;
			foreach(GameObject item in _itemList)
			{
				if(item.GetComponent<PVPGroupMemberInvited>().FriendInfo == null)
				{
					info["seatNum"] = new Value(index);
					
					_itemList[index].GetComponent<PVPGroupMemberInvited>().FriendInfo = info;
					break;
				}
				index++;
			}
		}

		/// <summary>
		/// Looks for a free seat by IsFriendEntered rather than FriendInfo, so a seat whose member
		/// was removed can be reused. The seat index is stored in the map before it is displayed.
		/// </summary>
		public void ShowEntereTeamFriend(ValueMap enterFriendInfo)
		{
			int index = 0;
			foreach(GameObject item in _itemList)
			{
				if(!item.GetComponent<PVPGroupMemberInvited>().IsFriendEntered)
				{
					enterFriendInfo["seatNum"] = new Value(index);
					
					item.GetComponent<PVPGroupMemberInvited>().SetTeamMemberInfo(enterFriendInfo);
					break;
				}
				index++;
			}
		}

		public void ResetEntereTeamFriendState(ValueMap enterFriendInfo)
		{
			// seatNum must be present and between 0 and 3, or the indexing fails.
			int index = enterFriendInfo["seatNum"].AsInt();
			
			_itemList[index].GetComponent<PVPGroupMemberInvited>().SetTeamMemberInfo(enterFriendInfo);
		}


		public void SetCurrentKickOutMember(int seatNum)
		{
			_itemList [seatNum].GetComponent<PVPGroupMemberInvited> ().RemoveTeamMember ();
		}

		public void ResetExitTeamMember(ValueMap exitFriendInfo)
		{
			int seatNum = exitFriendInfo["seatNum"].AsInt();


			_itemList[seatNum].GetComponent<PVPGroupMemberInvited>().RemoveTeamMember();

		}
		

		// Update is called once per frame
		void Update () {
	
		}

		public void ExitButtonPressed()
		{
			
			SoundManager.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);

			// Leaving is ignored while a match search is running.
			if(MonoSingleton<PrepareNode>.instance.IsMatching)
			{
				return;	
			}
			Global.g_UIScene().ShowExitTeamLayer(LayerPVPEnum.INVALID_LAYER_ID);
		}
	}
}
