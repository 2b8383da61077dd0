/*
 * Keeps the player's per-stage progress as a list of maps holding stage_id, star and score, merges
 * new results into it, and answers star, score and neighbour-stage queries. Progress queries scan
 * that list linearly, while stage order, map name, mode and unlock level come from the
 * DataManager's stage and scene configs. Stage IDs are grouped into worlds by integer division by
 * 100. Start renames the object, keeps it across scene loads and creates the empty list, so calls
 * that touch the list should come after Start or SetupStageList.
 */
using UnityEngine;

using g_boolean = System.Boolean;
using g_float = System.Single;
using g_int = System.Int32;
using g_string = System.String;
using g_bytes = System.Byte;
using ObviVia;

namespace ObviVia
{
public class PVEManager : MonoSingleton<PVEManager> {

	/// <summary>
	/// Each element is expected to wrap a ValueMap with stage_id, star and score keys, kept in the
	/// order entries were set up or appended.
	/// </summary>
	protected	ValueVector		m_stageList;
	protected	g_int			currentStageID;
	/// <summary>
	/// Starts at -1 and is set by SetupStageList to the last entry's stage_id, or to 0 when that
	/// list is empty.
	/// </summary>
	protected	g_int			recordStageID = -1;

	public	void	ResetManager()
	{
		m_stageList.Clear ();
		recordStageID = -1;
		currentStageID = 0;
	}

	void Start () {
		gameObject.name = "PVEManager";
		m_stageList = new ValueVector ();

		DontDestroyOnLoad (gameObject);
	}

	public	void	SetupStageList( ValueVector list)
	{
		// The caller's list object itself is kept, so later changes made through UpdateStageList
		// are seen by anyone else holding it.
		m_stageList = list;
		recordStageID = 0;
		// Each pass overwrites recordStageID, so it ends as the last entry's stage_id; entries
		// 101, 102, 103 leave 103.
		for ( int i = 0; i < m_stageList.Count; i ++)
		{
			recordStageID = m_stageList[i].AsValueMap()["stage_id"].AsInt();
		}
	}

	public	void	UpdateStageList( ValueMap stageInfo)
	{
		// Stays equal to Count only when no entry has a matching stage_id, which triggers the
		// append below.
		int iIndex = m_stageList.Count;

		for ( int i = 0; i < m_stageList.Count; i++ )
		{
			if( stageInfo["stage_id"].AsInt() == m_stageList[i].AsValueMap()["stage_id"].AsInt() )
			{
				// A higher star count always replaces the record and a lower one never does; ties
				// fall to the score check, whose direction depends on the current game layer's
				// mode, not on the stage being updated.
				bool isNeedUpdate = false;
				//星级
				if( stageInfo["star"].AsInt() > m_stageList[i].AsValueMap()["star"].AsInt() )
				{
					isNeedUpdate = true;
				}else if( stageInfo["star"].AsInt() == m_stageList[i].AsValueMap()["star"].AsInt() )
				{
					//星级相等的情况下
					if( stageInfo["score"].AsInt() < m_stageList[i].AsValueMap()["score"].AsInt())
					{
						//时间小于（分数大于）记录时间，赛跑和Boss模式取时间，其他模式取分数
						if(  Global.g_GameLayer ().IsRacingMode () || Global.g_GameLayer().IsBossMode()  )
							isNeedUpdate = true;
					}else if( stageInfo["score"].AsInt() > m_stageList[i].AsValueMap()["score"].AsInt())
					{
						//时间大于（分数小于）记录时间，耐力、宝箱、积分取分数最大的那个
						if( Global.g_GameLayer().IsEnduranceMode() || Global.g_GameLayer().IsTreasureMode() || Global.g_GameLayer().IsScoringMode() )
							isNeedUpdate = true;
					}
				}

				if( isNeedUpdate )
				{
					// Only star and score are copied; any other keys of the stored entry stay as
					// they were.
					m_stageList[i].AsValueMap()["star"] = stageInfo["star"];
					m_stageList[i].AsValueMap()["score"] = stageInfo["score"];
				}

				iIndex = i;
				break;
			}
		}
		if (iIndex == m_stageList.Count) {
			// An unseen stage is added by wrapping stageInfo itself, so that same map object is
			// stored.
			m_stageList.Add(new Value( stageInfo ));
		}
	}

	public g_int GetWorldStarByStageID(g_int stageID){

		g_int result = 0;

		for(int i=0; i<m_stageList.Count; i++)
		{
			g_int ID = m_stageList[i].AsValueMap()["stage_id"].AsInt();

			// Integer division groups stages into a world: 203 and 215 both give 2 and are summed
			// together, while 301 gives 3 and is skipped.
			if((ID/100 == stageID/100))
			{
				g_int star =m_stageList[i].AsValueMap()["star"].AsInt();
				result += star;
			}
		}
		return result;
	}

	public g_int GetWorldMaxStar()
	{
		// A fixed total that reads neither the stage list nor the config.
		return 6 * 10;
	}

	public g_int getStarByStageID(g_int stageID)
	{
		for(int i=0; i<m_stageList.Count; i++)
		{
			if(m_stageList[i].AsValueMap()["stage_id"].AsInt() == stageID)
			{
				g_int star =m_stageList[i].AsValueMap()["star"].AsInt();
				return star;
			}
		}
		// A stage with no stored entry counts as zero stars.
		return 0;
	}
	public g_int getNextStarCondition(g_int stageID,g_int currentStar)
	{
		ValueMap config = Global.g_DataManager ().GetSceneConfigByStageID (stageID);
		// The key is built from the next star count: currentStar 1 looks up Star2Target in the
		// scene config.
		return config["Star"+(currentStar+1)+"Target"].AsInt();
	}

	public g_int getScoreByStageID(g_int stageID)
	{
		for(int i=0; i<m_stageList.Count; i++)
		{
			if(m_stageList[i].AsValueMap()["stage_id"].AsInt() == stageID)
			{
				g_int score =m_stageList[i].AsValueMap()["score"].AsInt();
				return score;
			}
		}
		return 0;
	}

	public	g_int	getCurrentStageID()
	{
		return currentStageID;
	}

	public	void	setCurrentStageID(g_int stageID)
	{
		currentStageID = stageID;
	}

	public	g_int	getRecordStageID()
	{
		return recordStageID;
	}

	public	void	setRecordStageID(g_int stageID)
	{
		recordStageID = stageID;
	}

	//主角地图ID
	public g_int getCurrentWorldID()
	{
		// Stage 305 gives world 3.
		g_int worldID = currentStageID / 100;

		return worldID;
	}

	public g_string getCurrentStageMapName()
	{
		ValueMap stageInfo = Singleton<DataManager>.getInstance ().GetSceneConfigByStageID (currentStageID);

		return stageInfo ["Map"].AsString ();
	}

	public g_int getCurrentStageMode()
	{
		ValueMap stageInfo = Singleton<DataManager>.getInstance ().GetSceneConfigByStageID (currentStageID);
		
		return stageInfo ["Mode"].AsInt ();
		
	}

	public g_int getStageLevelUnlock(g_int stageID) 
	{

		ValueMap stageInfo = Singleton<DataManager>.getInstance ().GetSceneConfigByStageID (stageID);
		
		return stageInfo ["UnlockLv"].AsInt ();

	}

	public g_int getNextStageIDByID(int stageID)
	{
		ValueVector stageConfig = Singleton<DataManager>.getInstance ().GetStageConfig ();

		// Walks the config in its stored order; -1 comes back when the ID is absent or belongs to
		// the last entry.
		for (int i = 0; i<stageConfig.Count; i++) {
			if(stageID == stageConfig[i].AsValueMap()["StageId"].AsInt()){
				if( i<(stageConfig.Count-1) )
				{
					return stageConfig[i+1].AsValueMap()["StageId"].AsInt() ;
				}
			}
		}
		return -1;
	}

	public g_int getPreviousStageIDByID(g_int stageID)
	{
		ValueVector stageConfig = Singleton<DataManager>.getInstance ().GetStageConfig ();
		
		for (int i = 0; i<stageConfig.Count; i++) {
			if(stageID == stageConfig[i].AsValueMap()["StageId"].AsInt()){
				// Returns -1 when the ID is absent or belongs to the first entry.
				if( i>0 )
				{
					return stageConfig[i-1].AsValueMap()["StageId"].AsInt() ;
				}
			}
		}
		return -1;
	}

	public g_int getStageTagByStageID(g_int stageID)
	{
		ValueVector stageConfig = Singleton<DataManager>.getInstance ().GetStageConfig ();
		
		for (int i = 0; i<stageConfig.Count; i++) {
			if(stageID == stageConfig[i].AsValueMap()["StageId"].AsInt()){
		
						// Returns the position in the stage config, not an ID; -1 when the ID is
						// absent.
						return  i;
			}
		}
		return -1;
	}


}

}
