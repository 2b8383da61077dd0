/*
 * Shows up to nine league reward rows and wires three buttons to other UI layers. Awake hides
 * every row and stores them in slot order, so Start can switch on one row per entry of the reward
 * table from the data manager and fill in its rewards. Each row's starting rank is the running
 * total of the user counts of the rows before it.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ObviVia{
	public class RewardLayer : MonoSingleton<RewardLayer> {

		public GameObject _objReward1;
		public GameObject _objReward2;
		public GameObject _objReward3;
		public GameObject _objReward4;
		public GameObject _objReward5;
		public GameObject _objReward6;
		public GameObject _objReward7;
		public GameObject _objReward8;
		public GameObject _objReward9;
		/// <summary>
		/// Slot order used by Start: reward entry i goes to element i, so the nine fields map one
		/// to one onto display rows.
		/// </summary>
		List<GameObject> m_RewardItemList = new List<GameObject>();

		/// <summary>
		/// Init runs here rather than in Start so every row is hidden and listed before Start fills
		/// them; rows with no reward entry stay hidden.
		/// </summary>
		public override void Awake(){
			base.Awake();
			Init();
		}

		protected void Init(){
			_objReward1.SetActive (false);
			_objReward2.SetActive (false);
			_objReward3.SetActive (false);
			_objReward4.SetActive (false);
			_objReward5.SetActive (false);
			_objReward6.SetActive (false);
			_objReward7.SetActive (false);
			_objReward8.SetActive (false);
			_objReward9.SetActive (false);
			m_RewardItemList.Add(_objReward1);
			m_RewardItemList.Add(_objReward2);
			m_RewardItemList.Add(_objReward3);
			m_RewardItemList.Add(_objReward4);
			m_RewardItemList.Add(_objReward5);
			m_RewardItemList.Add(_objReward6);
			m_RewardItemList.Add(_objReward7);
			m_RewardItemList.Add(_objReward8);
			m_RewardItemList.Add(_objReward9);
		}

		void Start () {
			ValueVector reward_list = Global.g_DataManager().GetRewardList();
			int reward_count = reward_list.Count;
			int rank_start = 0;
			for(int i = 0; i < reward_count; i++){
				int item_count = m_RewardItemList.Count;
				// Entries beyond the nine rows are logged once and dropped, not shown.
				if(i >= item_count){
					Debug.Log("Not enough reward item bar  to show! LeagueRanking json file error!");
					break;
				}
				int coldJokeReward = reward_list[i].AsValueMap()["ColdJokeReward"].AsInt();
				int goldReward=reward_list[i].AsValueMap()["GoldReward"].AsInt();
				m_RewardItemList[i].SetActive(true);
				m_RewardItemList[i].GetComponent<RewardItem>().ColdJokeReward = coldJokeReward;
				m_RewardItemList[i].GetComponent<RewardItem>().GoldReward = goldReward;
				// Ranks are contiguous: with user counts 3, 7 and 5, rows start at ranks 1, 4 and
				// 11.
				m_RewardItemList[i].GetComponent<RewardItem>().RankStart = rank_start + 1;
				m_RewardItemList[i].GetComponent<RewardItem>().ItemIndex = i;
				int userCount=reward_list[i].AsValueMap()["UserCount"].AsInt();
				rank_start += userCount;
				m_RewardItemList[i].GetComponent<RewardItem>().UserCount = userCount;
			}
		}

		public void RankingButtonPressed(){
			Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
			Global.g_UIScene().ShowRankingLayer();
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
