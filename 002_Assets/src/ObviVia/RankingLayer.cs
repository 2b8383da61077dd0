/*
 * League ranking screen. Start sends a CMD_RANKING request with no body, and Update polls the net
 * manager every frame until a reply arrives. On a success status it builds one row per player_list
 * entry from the item prefab under the scroll grid, fills its Rank, Name and Score children, and
 * shows the player's own rank. Other statuses are ignored.
 */
using UnityEngine;
using UnityEngine.UI;
using pb;

namespace ObviVia{
	/// <summary>
	/// 联赛排行榜: 打开时向服务器请求本组的排名, 列出每个玩家的名次, 昵称和积分, 并显示自己的名次
	/// </summary>
	public class RankingLayer : MonoSingleton<RankingLayer> {

		public GameObject _objScrollRankGrid;
		public GameObject _objPrefabRankItem;
		public GameObject _objTextMyRank;

		void Start () {
			Global.g_NetManager().sendMessage(PROTOCOL.CMD_RANKING, null);
		}

		void Update () {
			if (Global.g_NetManager().newMessage(PROTOCOL.CMD_RANKING)) {
				ValueMap serverMessage = Global.g_NetManager().receiveMessage(PROTOCOL.CMD_RANKING);
				if (serverMessage["status_code"].AsInt() == (int)STATUSCODE.E_SUCCESS) {
					ValueVector playerList = serverMessage["player_list"].AsValueVector();
					// Rows are added, never cleared, so a second reply would append another full
					// set.
					for (int i = 0; i < playerList.Count; i++) {
						ValueMap player = playerList[i].AsValueMap();
						GameObject item = (GameObject)Instantiate(_objPrefabRankItem);
						item.name = "Item" + i;
						// worldPositionStays false keeps the prefab's local layout under the grid.
						item.transform.SetParent(_objScrollRankGrid.transform, false);
						item.transform.Find("Rank").GetComponent<Text>().text = player["rank"].AsInt().ToString();
						item.transform.Find("Name").GetComponent<Text>().text = player["nickname"].AsString();
						item.transform.Find("Score").GetComponent<Text>().text = player["score"].AsInt().ToString();
					}
					// The player's own rank comes from the top-level rank field, not from the
					// list.
					_objTextMyRank.GetComponent<Text>().text = serverMessage["rank"].AsInt().ToString();
				}
			}
		}

		public void RewardButtonPressed(){
			Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
			Global.g_UIScene().ShowRewardLayer();
		}

		public void RulesButtonPressed(){
			Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
			Global.g_UIScene().ShowRulesLeagueLayer();
		}

		public void ClosedButtonPressed(){
			Global.g_UIScene().BackFromCurrentLayer();
		}
	}
}
