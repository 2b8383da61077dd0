/*
 * Drives a friend-list screen that reloads in two network steps: Start reads the friend cap and
 * sends a server-time request, and Update polls the network manager each frame. A server-time
 * reply triggers a friend-list request, and that reply stores the list and rebuilds the scroll
 * rows. A successful remove-friend reply restarts the same chain. Each frame Update also shows or
 * hides a mail badge and a friend-application badge from their current counts. The button handlers
 * open other layers through the UI scene.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using pb;

namespace ObviVia
{
	public class FriendListLayer : MonoSingleton<FriendListLayer>
	{
		public GameObject _objScrollPlaeyrs;
		public GameObject _objScrollPlayerGrid;
		public GameObject _objPrefabPlayerItem;
		public GameObject _objTextNoPlayerFriends;
		public GameObject _objTextNumPlayerFriends;

		public GameObject _objMailRedpointBg;
		public GameObject _objMailRedpointNum;
		
		public GameObject _objApplicationRedpointBg;
		public GameObject _objApplicationRedpointNum;
		
		/// <summary>
		/// Holds the rows created by InitPlayerItem so that the next rebuild can destroy them.
		/// </summary>
		private List<GameObject> m_items = new List<GameObject>();
		private int m_friendNumLimit;

		private int m_serverTime;

		/// <summary>
		/// Returns the time stored from the latest server-time reply.
		/// </summary>
		public int ServerTiem{
			set{ m_serverTime = value; }
			get{ return m_serverTime;}
		}

		public override void Awake ()
		{
			base.Awake ();
			// The labels and badges stay hidden until data arrives; Update turns the badges back
			// on when their counts are positive.
			_objTextNoPlayerFriends.SetActive(false);
			_objTextNumPlayerFriends.SetActive(false);
			
			_objMailRedpointBg.SetActive(false);
			_objMailRedpointNum.SetActive(false);
			_objApplicationRedpointBg.SetActive(false);
			_objApplicationRedpointNum.SetActive(false);
		}

		// Use this for initialization
		void Start ()
		{
			// The cap is only used in the "count/limit" label, for example "3/50".
			m_friendNumLimit = Global.g_DataManager().GetParameterLimit()["FriendNum"].AsInt();
			ShowFriends();
		}

		protected void ShowFriends()
		{
			// Only sends the request. Update receives the reply and then asks for the friend list,
			// so the list is always fetched after a fresh server time.
			Singleton<NetManager>.getInstance().sendMessage(PROTOCOL.CMD_SERVER_TIME, null);
		}

		protected void InitPlayerItem()
		{ 
			foreach (GameObject gameobj in m_items) {
				GameObject.Destroy(gameobj);
			}
			
			var friendCount = Global.g_PlayerManager().PlayerFriendsList.Count;
			_objTextNumPlayerFriends.SetActive (true);
			_objTextNumPlayerFriends.GetComponent<Text>().text = friendCount.ToString() + "/" + m_friendNumLimit.ToString();
			
			Debug.Log("players count is : " + friendCount);
			if (friendCount == 0) {
				_objTextNoPlayerFriends.SetActive(true);
			} else {
				_objTextNoPlayerFriends.SetActive(false);
			}
			
			// Centered anchors make sizeDelta the actual size and make localPosition relative to
			// the parent's center, which the layout below relies on.
			_objScrollPlaeyrs.GetComponent<RectTransform>().anchorMax= new Vector2(0.5f, 0.5f);
			_objScrollPlaeyrs.GetComponent<RectTransform>().anchorMin= new Vector2(0.5f, 0.5f);
			
			_objScrollPlayerGrid.GetComponent<RectTransform>().anchorMax= new Vector2(0.5f, 0.5f);
			_objScrollPlayerGrid.GetComponent<RectTransform>().anchorMin= new Vector2(0.5f, 0.5f);
			
			float cellLength =  _objScrollPlayerGrid.GetComponent<GridLayoutGroup>().cellSize.x;
			float cellWidth =  _objScrollPlayerGrid.GetComponent<GridLayoutGroup>().cellSize.y;
			float spaceWidth = _objScrollPlayerGrid.GetComponent<GridLayoutGroup>().spacing.y;
			
			// The grid height is the cells plus the gaps between them. For example, 5 friends with
			// a cell height of 100 and spacing of 10 give 4*10 + 5*100 = 540. With 0 friends the
			// height is minus one spacing, and the clamp below replaces it.
			Vector2 targetWidthAndHeight = new Vector2(cellLength, (friendCount-1)*spaceWidth + friendCount*cellWidth);
			_objScrollPlayerGrid.GetComponent<RectTransform>().sizeDelta = targetWidthAndHeight;
			
			Vector2 boundWidthAndHeight = _objScrollPlaeyrs.GetComponent<RectTransform>().sizeDelta;

			Vector3 posGrid = _objScrollPlayerGrid.GetComponent<RectTransform>().localPosition;
			// The offset is half the height gap. For example, a 400-high viewport and a 540-high
			// grid give (400-540)*0.5 = -70.
			posGrid.y = (boundWidthAndHeight.y - targetWidthAndHeight.y)*0.5f;
			
			// A positive offset means the content is shorter than the viewport, so the grid is
			// pinned at 0 and stretched to the viewport's size.
			if (posGrid.y > 0) {
				posGrid.y = 0;
				_objScrollPlayerGrid.GetComponent<RectTransform>().sizeDelta = boundWidthAndHeight;
			} 

			_objScrollPlayerGrid.GetComponent<RectTransform>().localPosition = posGrid;
			
			// Rows follow the list order and are named Item0, Item1, and so on. IsShowList is set
			// before PlayerInfo.
			for (int i = 0; i < friendCount; i++) {
				GameObject obj = Instantiate(_objPrefabPlayerItem);
				obj.name = "Item" + i.ToString();
				obj.transform.SetParent(_objScrollPlayerGrid.transform, false);
				obj.GetComponent<FriendItem>().IsShowList = true;
				obj.GetComponent<FriendItem>().PlayerInfo = Global.g_PlayerManager().PlayerFriendsList [i].AsValueMap ();
				m_items.Add(obj);
			}
		}
		
		// Update is called once per frame
		void Update ()
		{
			// The else-if chain takes at most one of these replies per frame, and the others are
			// read on later frames.
			if (Singleton<NetManager>.getInstance().newMessage(PROTOCOL.CMD_SERVER_TIME)){
				ValueMap valueMap = Singleton<NetManager>.getInstance().receiveMessage(PROTOCOL.CMD_SERVER_TIME);
				
				m_serverTime = valueMap["time"].AsInt();

				Global.g_NetManager().sendMessage(PROTOCOL.CMD_FRIEND_LIST, null);
			}
			else if (Global.g_NetManager().newMessage(PROTOCOL.CMD_FRIEND_LIST)){
				ValueMap valueMap = Global.g_NetManager().receiveMessage(PROTOCOL.CMD_FRIEND_LIST);
				// Replaces the stored friend list with the reply's "player" vector before the rows
				// are rebuilt from it.
				Global.g_PlayerManager().PlayerFriendsList = valueMap ["player"].AsValueVector ();
				InitPlayerItem ();
			}
			else if (Singleton<NetManager>.getInstance().newMessage(PROTOCOL.CMD_REMOVE_FRIEND)){
				ValueMap valueMap = Singleton<NetManager>.getInstance().receiveMessage(PROTOCOL.CMD_REMOVE_FRIEND);
				int statusCode = valueMap["status_code"].AsInt();
				// Only status code 0 triggers a refetch of the whole list.
				if (0 == statusCode) {
					ShowFriends();
				}
			}
			
			//邮件红点
			if (MonoSingleton<MailManager>.instance.MailNotDealNum > 0) {
				// The activeSelf check limits SetActive calls to changes, while the count text is
				// refreshed every frame.
				if (!_objMailRedpointBg.activeSelf) {
					_objMailRedpointBg.SetActive(true);
					_objMailRedpointNum.SetActive(true);
				}
				_objMailRedpointNum.GetComponent<Text>().text = MonoSingleton<MailManager>.instance.MailNotDealNum.ToString();
			}
			else {
				if (_objMailRedpointBg.activeSelf) {
					_objMailRedpointBg.SetActive(false);
					_objMailRedpointNum.SetActive(false);
				}
			}
			
			//申请红点
			if (Global.g_PlayerManager().PlayerFriendsApplicationList.Count > 0) {
				if (!_objApplicationRedpointBg.activeSelf) {
					_objApplicationRedpointBg.SetActive(true);
					_objApplicationRedpointNum.SetActive(true);
				}
				
				var ApplicationCount = Global.g_PlayerManager().PlayerFriendsApplicationList.Count;
				// Counts above 99 show as "99+", whereas the mail badge shows its number uncapped.
				if (ApplicationCount > 99){
					_objApplicationRedpointNum.GetComponent<Text>().text = "99+";
				}
				else{
					_objApplicationRedpointNum.GetComponent<Text>().text = ApplicationCount.ToString();
				}
			}
			else {
				if (_objApplicationRedpointBg.activeSelf) {
					_objApplicationRedpointBg.SetActive(false);
					_objApplicationRedpointNum.SetActive(false);
				}
			}
		}

		public void MailListButtonPressed()
		{
			Singleton<SoundManager>.getInstance().PlayUIButtonSound (UISoundButton.UI_CLICK_NORMAL);
			Global.g_UIScene ().ShowMailListLayer ();
		}
		
		public void AddFriendButtonPressed()
		{
			Singleton<SoundManager>.getInstance().PlayUIButtonSound (UISoundButton.UI_CLICK_NORMAL);
			Global.g_UIScene ().ShowAddFriendLayer ();
		}

		public void FriendApplicationButtonPressed()
		{
			Singleton<SoundManager>.getInstance().PlayUIButtonSound (UISoundButton.UI_CLICK_NORMAL);
			Global.g_UIScene ().ShowFriendApplicationLayer ();
		}

		public void ClosedButtonPressed()
		{
			Global.g_PlayerManager ().PlayerSearchKey = null;// 清楚掉搜索key
			Global.g_UIScene ().BackFromCurrentLayer ();
		}
	}
}
