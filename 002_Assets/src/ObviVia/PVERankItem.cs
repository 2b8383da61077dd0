/*
 * Fills one leaderboard row: the 1-based rank, the nickname, the score formatted for the mode, a
 * half-scale character head, and a background that is shown only when the row belongs to the local
 * user.
 */
using UnityEngine;
using System;

namespace ObviVia
{
	public class PVERankItem : MonoBehaviour
	{
		public GameObject rankText;
		public GameObject nameText;
		public GameObject scoreText;
		public GameObject bg;
		public GameObject head;
		
		public void setupWithRank(int rank,ValueMap rankDesc,PVEMode mode)
		{
			rankText.GetComponent<UnityEngine.UI.Text>().text = Convert.ToString(rank+1);
			nameText.GetComponent<UnityEngine.UI.Text>().text = rankDesc["nickname"].AsString();
			
			int scoreInt = rankDesc["score"].AsInt();
			// For time modes the score is in milliseconds. For example, 83456 gives min 1, sec 23
			// and msec (83456-23000-60000)/10 = 45, shown as 1'23"45. The parts are not
			// zero-padded, so 65030 shows as 1'5"3.
			int min =  scoreInt/1000/60;
			int sec = scoreInt/1000 - min * 60;
			int msec = (scoreInt - (sec*1000) - (min*60*1000))/10;
			
			// Any mode not listed leaves scoreText unchanged.
			switch (mode) {
			case PVEMode.TREASUREMODE:
			case PVEMode.SCORINGMODE:
			case PVEMode.ENDURANCEMODE:
				scoreText.GetComponent<UnityEngine.UI.Text>().text = scoreInt.ToString();
				break;
			case PVEMode.RACINGMODE:
			case PVEMode.BOSSMODE:
				scoreText.GetComponent<UnityEngine.UI.Text>().text = min.ToString() + "'" + sec.ToString() + "\"" + msec.ToString();
				break;
			}
			
			
			int roleId = rankDesc["roleid"].AsInt ();
			string dataPrefab = Global.g_DataManager().GetPrefabByIndex("RolePrefab",roleId);		
			string headPrefabPath = "Prefabs/UI/CharacterHead/CharacterHead_" + dataPrefab;
			GameObject objHeadPrefab = Instantiate (Resources.Load(headPrefabPath))as GameObject;
			// Setting transform.parent keeps the world transform, so scale and position are reset
			// afterwards to fit the head slot.
			objHeadPrefab.transform.parent = head.transform;
			objHeadPrefab.transform.localScale = new Vector3(0.5f,0.5f,0.5f);
			objHeadPrefab.transform.localPosition = new Vector3 (0, 0, 0);
			
			bool isSelf = rankDesc["userid"].AsInt() == Global.g_LocalDataManager().gameData.userID;
			bg.SetActive(isSelf);  
			
		}
	}
}
