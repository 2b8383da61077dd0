/*
 * Polls the network manager each frame for friend notifications and mirrors them into
 * PlayerManager's friend and application lists. The else-if chain handles at most one kind per
 * frame. It checks removals first, then new applications, then replies to applications.
 */
using UnityEngine;
using System.Collections.Generic;
using ObviVia;
using pb;
using UnityEngine.UI;

namespace ObviVia{
public class FriendManager : MonoSingleton<FriendManager> {

	public FriendManager(){

	}

    public override void Awake()
    {
        base.Awake();

    }

	void Start () {
		gameObject.name = "FriendManager";
	}
	
	void Update () {
		if (Global.g_NetManager().newMessage (PROTOCOL.NOTIFY_REMOVE_FRIEND)) {
			ValueMap content = Global.g_NetManager().receiveMessage(PROTOCOL.NOTIFY_REMOVE_FRIEND);
			int userid=content ["userid"].AsInt();
			// Only the first entry with a matching userid is removed; the break is needed because
			// changing the list while the foreach goes on would throw.
			foreach (Value item in Global.g_PlayerManager().PlayerFriendsList) {
				int friendId=item.AsValueMap()["userid"].AsInt();
				if(friendId==userid){
					Global.g_PlayerManager().PlayerFriendsList.Remove(item);
					Debug.Log("player: "+item.AsValueMap()["nickname"].AsString()+" has unfriend  you just now!");
					break;
				}
			}
		}else if(Global.g_NetManager().newMessage (PROTOCOL.NOTIFY_SEND_FRIEND_APPLICATION)){
			ValueMap content = Global.g_NetManager().receiveMessage(PROTOCOL.NOTIFY_SEND_FRIEND_APPLICATION);
			Debug.Log("player: "+content ["nickname"].AsString()+" has send your a friend application just now!");
			// The whole message map is stored as the application entry.
			Global.g_PlayerManager().PlayerFriendsApplicationList.Add(new Value(content));
			//如果在UIscene中,每次更新好友申请时刷新列表
			if(EmptyScene.NextGameSceneName=="UIScene" &&
			   Global.g_UIScene().CurrentCurrentLayer!=null &&
			   Global.g_UIScene().CurrentCurrentLayer.GetComponentInChildren<FriendApplicationLayer>()!=null)
			{
				Global.g_UIScene().CurrentCurrentLayer.GetComponentInChildren<FriendApplicationLayer>().ShowFriendsApplication(true);
			}
		}else if(Global.g_NetManager().newMessage (PROTOCOL.NOTIFY_DEAL_FRIEND_APPLICATION)){
			ValueMap content = Global.g_NetManager().receiveMessage(PROTOCOL.NOTIFY_DEAL_FRIEND_APPLICATION);
			// Only an agreed reply adds the sender, as the full message map, to the friends list;
			// a refusal changes no list.
			if(content["agree"].AsBool()){
				Debug.Log("player: "+content ["nickname"].AsString()+" has agreed your friend application just now!");
				Global.g_PlayerManager().PlayerFriendsList.Add(new Value(content));

			}
			
		}
	}
}

}
