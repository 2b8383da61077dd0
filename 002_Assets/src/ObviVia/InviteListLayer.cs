/*
 * Shows the friends the player can invite into a team and sends the invites. Start asks the server
 * for the invite status list, and Update polls NetManager every frame for that reply and for
 * replies to CMD_INVITE. When the list arrives, each entry gets a canInvite flag copied from its
 * online flag, the invite-all button is enabled if any entry is invitable, and a two-column grid
 * of ItemInviteList rows is built. An invite is sent either from InviteAllButtonPressed or from a
 * row's own button. Either way, IsInviteAll and CurrentInviteNum or CurrentInviteFriend are set
 * first, so the reply handler knows which rows to switch to the invited state.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using pb;

namespace ObviVia
{
	public class InviteListLayer : MonoSingleton<InviteListLayer>
	{
		public GameObject _objScrollInvite;
		public GameObject _objScrollInviteGrid;
		public GameObject _objTextNofriend;
		public GameObject _objButtonInviteAll;
		public GameObject _objPrefabInviteItem;

		/// <summary>
		/// The last successful list from the server; it stays null until the first reply with
		/// status 0 arrives.
		/// </summary>
		ValueVector m_inviteFriendsList;
		/// <summary>
		/// Set by ItemInviteList.InviteButtonPressed before a single invite is sent, and read when
		/// the CMD_INVITE reply arrives.
		/// </summary>
		protected GameObject m_currentInviteFriend;
		/// <summary>
		/// Chooses the branch of the CMD_INVITE reply handler: true after InviteAllButtonPressed,
		/// false after a row's own invite.
		/// </summary>
		private bool m_IsInviteAll;
		/// <summary>
		/// Number of friends put into the last invite-all request; it fills the placeholder in the
		/// confirmation tip.
		/// </summary>
		private int m_currentInviteNum;
		/// <summary>
		/// Rows created by InitInviteItem; the invite-all reply walks them to mark each invited
		/// friend.
		/// </summary>
		private List<GameObject> inviteFriendList = new List<GameObject>();

		public GameObject CurrentInviteFriend
		{
			get{return m_currentInviteFriend;}
			set{m_currentInviteFriend = value;}
		}

		public bool IsInviteAll
		{
			get{return m_IsInviteAll;}
			set{m_IsInviteAll = value;}
		}

		public int CurrentInviteNum
		{
			get{return m_currentInviteNum;}
			set{m_currentInviteNum = value;}
		}

		public override void Awake()
		{
			base.Awake ();
			// Stays disabled until a list reply shows at least one invitable friend.
			_objButtonInviteAll.GetComponent<UnityEngine.UI.Button>().interactable = false;

			_objTextNofriend.SetActive (false);
		}

		// Use this for initialization
		void Start () {

			// The reply is picked up by Update, which fills the list and builds the rows.
			NetManager.getInstance ().sendMessage (PROTOCOL.CMD_INVITE_STATUS_LIST, null);

		}

		/// <summary>
		/// Sizes the grid for two columns with ceil(count/2) rows. For example, 5 friends, a
		/// 200x100 cell, spacing 10x20 and left padding 10 give a width of 200+200+10+10 = 420, 3
		/// rows, and a height of 2*20 + 3*100 = 340.
		/// </summary>
		protected void InitInviteItem()
		{
			int friend_count = m_inviteFriendsList.Count;
			Debug.Log ("invite count is : " + friend_count);

			// Centre anchors make sizeDelta the real size and measure localPosition from the
			// parent's centre, which the offset below relies on.
			_objScrollInvite.GetComponent<RectTransform> ().anchorMax = new Vector2 (0.5f, 0.5f);
			_objScrollInvite.GetComponent<RectTransform> ().anchorMin = new Vector2 (0.5f, 0.5f);;

			_objScrollInviteGrid.GetComponent<RectTransform> ().anchorMax = new Vector2(0.5f,0.5f);
			_objScrollInviteGrid.GetComponent<RectTransform> ().anchorMin = new Vector2(0.5f,0.5f);

			float CellWith = _objScrollInviteGrid.GetComponent<GridLayoutGroup>().cellSize.x;
			float CellHeight = _objScrollInviteGrid.GetComponent<GridLayoutGroup> ().cellSize.y;

			float SpacingY = _objScrollInviteGrid.GetComponent<GridLayoutGroup>().spacing.y;
			float SpacingX = _objScrollInviteGrid.GetComponent<GridLayoutGroup>().spacing.x;

			Vector2 sizeItem = new Vector2();
			// The width is two cells plus the left padding plus one horizontal gap, which matches
			// the two columns.
			CellWith = CellWith + CellWith 
					+ _objScrollInviteGrid.GetComponent<GridLayoutGroup> ().padding.left + SpacingX;

			// Both branches give ceil(count/2) rows with a gap between rows. With 0 friends the
			// height works out to -SpacingY, and the clamp below then resizes the grid to the
			// scroll view.
			if(friend_count%2 == 0)
			{
				sizeItem = new Vector2(CellWith, (friend_count/2-1)* SpacingY + (friend_count/2) * CellHeight);
				_objScrollInviteGrid.GetComponent<RectTransform>().sizeDelta = sizeItem; 
			}
			else
			{
				sizeItem = new Vector2(CellWith, (((friend_count+1)/2)-1)* SpacingY + ((friend_count+1)/2) * CellHeight);
				_objScrollInviteGrid.GetComponent<RectTransform>().sizeDelta = sizeItem; 
			}

			Vector2 sizeScrollRect = _objScrollInvite.GetComponent<RectTransform> ().sizeDelta;
			Vector3 posScrollGrid = _objScrollInviteGrid.GetComponent<RectTransform> ().localPosition;

			// Moves a grid that is taller than the view down by half the excess. For example, a
			// 400 view and 600 of content give y = -100. When the content is shorter, y would be
			// positive, so it is set to 0 and the grid takes the view's size.
			posScrollGrid.y = (sizeScrollRect.y - sizeItem.y) * 0.5f;
			if (posScrollGrid.y > 0.0f) {
				posScrollGrid.y = 0.0f;
				_objScrollInviteGrid.GetComponent<RectTransform> ().sizeDelta = sizeScrollRect;
			}
			_objScrollInviteGrid.GetComponent<RectTransform>().localPosition = posScrollGrid;

			for(int idx = 0;idx < friend_count;idx++)
			{
				// With worldPositionStays set to false, the row keeps its prefab-local layout
				// under the grid.
				GameObject obj = GameObject.Instantiate (_objPrefabInviteItem) as GameObject;
				obj.name = "Item" + idx.ToString ();
				obj.transform.SetParent (_objScrollInviteGrid.transform, false);

				// FriendInfo has to be assigned here, before the row's Start runs on a later frame
				// and reads it.
				obj.GetComponent<ItemInviteList>().FriendInfo = m_inviteFriendsList[idx].AsValueMap();

				inviteFriendList.Add(obj);
			}
		}

		// Update is called once per frame
		void Update () {

			// The else-if means at most one of the two replies is handled per frame; the other
			// waits for the next Update.
			if(NetManager.getInstance().newMessage (PROTOCOL.CMD_INVITE_STATUS_LIST))
			{
				ValueMap recvInfo = NetManager.getInstance().receiveMessage(PROTOCOL.CMD_INVITE_STATUS_LIST);
				int statusCode = recvInfo["status_code"].AsInt();
				
				if (statusCode == 0)
				{
					
					m_inviteFriendsList = recvInfo["invite"].AsValueVector();
					Debug.Log ("invite friends count is: " + m_inviteFriendsList.Count);

					// The "no friend" text is shown only when the server returned an empty list.
					if(m_inviteFriendsList.Count > 0)
					{
						_objTextNofriend.SetActive(false);
					}
					else{
						_objTextNofriend.SetActive(true);
					}

					// Invitable means online. Each row's Start writes the same flag again from
					// online.
					foreach(Value invitefriend_info in m_inviteFriendsList)
					{
						if(invitefriend_info.AsValueMap()["online"].AsBool())
						{
							invitefriend_info.AsValueMap()["canInvite"] = new Value(true);
						}
						else{
							invitefriend_info.AsValueMap()["canInvite"] = new Value(false);
						}
					}

					// The button state is set before the rows are built, because it depends only
					// on the list.
					CanClickInviteAllButton();

					InitInviteItem();

				}
			}
			else if(NetManager.getInstance().newMessage (PROTOCOL.CMD_INVITE))
			{
				
				ValueMap recvInfo = NetManager.getInstance().receiveMessage(PROTOCOL.CMD_INVITE);
				int statusCode = recvInfo["status_code"].AsInt();
				
				if (statusCode == 0)
				{
					// A successful invite makes the local player a team leader rather than a
					// member.
					Global.g_PlayerManager().TeamLeader = true;
					Global.g_PlayerManager().TeamMember = false;

					if(IsInviteAll)
					{
						string[] format = {CurrentInviteNum.ToString ()};
						string strTip = Global.g_LocalizationManager().GetValueByKey("Hint_SystemHint_SendGameInviteToAllFriend",format);
						GameObject _objTipsLayer = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;
						_objTipsLayer.GetComponentInChildren<SingleLineTipsDialog>().TextTips = strTip;
						
						// Every invitable row is marked invited in the loop below, so the button
						// is disabled directly.
						_objButtonInviteAll.GetComponent<UnityEngine.UI.Button>().interactable = false;
						foreach(GameObject obj in inviteFriendList)
						{
							// The decision uses each row's FriendInfo, which ItemInviteList.Start
							// and earlier replies keep up to date.
							bool canInvite = obj.GetComponent<ItemInviteList>().FriendInfo["canInvite"].AsBool();
							
							if(canInvite)
							{
								obj.GetComponent<ItemInviteList>()._objButtonInvite.SetActive(false);
								obj.GetComponent<ItemInviteList>()._objButtonHasInvitedOrOffLine.SetActive(true);
								
								// Shows the invited label in place of the invite button.
								obj.GetComponent<ItemInviteList>()._objButtonHasInvitedOrOffLine.GetComponentInChildren<UnityEngine.UI.Text>().text = "已邀请";
								
								obj.GetComponent<ItemInviteList>().FriendInfo["canInvite"] = new Value(false);
							}
						}
					}
					else
					{
						
						// CurrentInviteFriend must already point to the row that sent the request;
						// its nickname fills the tip.
						string[] format = {CurrentInviteFriend.GetComponent<ItemInviteList>().FriendInfo["nickname"].AsString()};
						string strTip = Global.g_LocalizationManager().GetValueByKey("Hint_SystemHint_SendGameInvite",format);
						GameObject _objTipsLayer = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;
						_objTipsLayer.GetComponentInChildren<SingleLineTipsDialog>().TextTips = strTip;
						
						
						CurrentInviteFriend.GetComponent<ItemInviteList>()._objButtonInvite.SetActive(false);
						CurrentInviteFriend.GetComponent<ItemInviteList>()._objButtonHasInvitedOrOffLine.SetActive(true);
						
						CurrentInviteFriend.GetComponent<ItemInviteList>()._objButtonHasInvitedOrOffLine.GetComponentInChildren<UnityEngine.UI.Text>().text = "已邀请";
						
						CurrentInviteFriend.GetComponent<ItemInviteList>().FriendInfo["canInvite"] = new Value(false);
						
						// Other friends may still be invitable, so the invite-all button is
						// checked again.
						CanClickInviteAllButton();
					}
				}
			}
		}

		/// <summary>
		/// Enables the invite-all button only if at least one entry in m_inviteFriendsList has
		/// canInvite set. It stops at the first match and needs the list to be loaded already.
		/// </summary>
		public void CanClickInviteAllButton()
		{
			bool flag = false;
			
			foreach (Value friendInfo in m_inviteFriendsList)
			{
				if (friendInfo.AsValueMap()["canInvite"].AsBool())
				{
					flag = true;
					break;
				}
			}
			
			if (flag){
				_objButtonInviteAll.GetComponent<UnityEngine.UI.Button>().interactable = true;
			}
			else{
				_objButtonInviteAll.GetComponent<UnityEngine.UI.Button>().interactable = false;
			}
		}
		
		/// <summary>
		/// Sends one CMD_INVITE whose player vector holds a userid map for each invitable entry,
		/// and counts those entries into CurrentInviteNum for the tip. The flags are reset first,
		/// so the reply handler takes the invite-all branch.
		/// </summary>
		public void InviteAllButtonPressed()
		{
			SoundManager.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);

			CurrentInviteNum = 0;
			IsInviteAll = true;

			ValueMap ask_message = new ValueMap();
			
			ValueVector players = new ValueVector ();
			foreach (Value invitefriend_info in m_inviteFriendsList  ) {
				if (invitefriend_info.AsValueMap ()["canInvite"].AsBool ()) {
					ValueMap aMap = new ValueMap ();
					aMap ["userid"] = new Value (invitefriend_info.AsValueMap () ["userid"].AsInt ());
					players.Add (new Value (aMap));

					CurrentInviteNum++;
				}
			}
			ask_message ["player"] = new Value(players);
			
			NetManager.getInstance ().sendMessage (PROTOCOL.CMD_INVITE, ask_message);

		}

		public void ClosedButtonPressed()
		{
			// Leaves this layer through the scene's layer stack.
			Global.g_UIScene().BackFromCurrentLayer();
		}
	}
}
