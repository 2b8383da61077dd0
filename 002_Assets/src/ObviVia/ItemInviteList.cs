/*
 * One row of the invite list. InviteListLayer sets FriendInfo right after instantiating the row.
 * Start then fills in the name and level, shows either the invite button for an online friend or
 * an offline label, and writes canInvite. Pressing invite records this row as CurrentInviteFriend,
 * clears IsInviteAll and sends CMD_INVITE for this one player, so InviteListLayer's reply handler
 * updates only this row.
 */
using UnityEngine;
using pb;

namespace ObviVia
{
	public class ItemInviteList : MonoBehaviour {
		
		public GameObject _objTextName;
		public GameObject _objTextLevel;
		public GameObject _objButtonInvite;
		public GameObject _objButtonHasInvitedOrOffLine;
		
		private ValueMap _friendInfo;//单个可邀请好友推荐数据
		
		public ValueMap FriendInfo
		{
			get{return _friendInfo;}
			set{_friendInfo = value;}
		}
		
		void Awake()
		{
			// Both buttons are hidden until Start chooses one of them from the online flag.
			_objButtonInvite.SetActive (false);
			_objButtonHasInvitedOrOffLine.SetActive (false);
		}


		// Use this for initialization
		void Start () {
			_objTextName.GetComponent<UnityEngine.UI.Text>().text = FriendInfo["nickname"].AsString();
			_objTextLevel.GetComponent<UnityEngine.UI.Text>().text = FriendInfo["accout_level"].AsString();

			if(FriendInfo["online"].AsBool())
			{
				_objButtonInvite.SetActive(true);
				FriendInfo["canInvite"] = new Value(true);

			}
			else
			{
				_objButtonHasInvitedOrOffLine.SetActive(true);
				// Offline friends get the label button with the offline text instead of an invite
				// button.
				_objButtonHasInvitedOrOffLine.GetComponentInChildren<UnityEngine.UI.Text>().text = "离线";
				FriendInfo["canInvite"] = new Value(false);
			}
		
		}
		
		// Update is called once per frame
		void Update () {
		
		}

		public void InviteButtonPressed()
		{
			SoundManager.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
			
			// These must be set before sending, because the reply handler reads them to find this
			// row.
			MonoSingleton<InviteListLayer>.Instance.CurrentInviteFriend = this.gameObject;	
			MonoSingleton<InviteListLayer>.Instance.IsInviteAll = false;
			
			ValueMap ask_message = new ValueMap();
			
			ValueVector players = new ValueVector ();
			ValueMap aMap = new ValueMap ();
			aMap ["userid"] = new Value (FriendInfo ["userid"].AsInt ());
			players.Add (new Value (aMap));
			
			ask_message ["player"] = new Value(players);
			
			NetManager.getInstance ().sendMessage (PROTOCOL.CMD_INVITE, ask_message);
		}
	}
}
