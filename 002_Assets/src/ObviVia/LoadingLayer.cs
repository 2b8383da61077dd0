/*
 * Fills the pre-match loading screen each time it is enabled. Up to four player slots under
 * Canvas/1st to Canvas/4th get a nickname and a role head image or are hidden, and a random
 * localized tip is shown. The description is filled by SetupSingleInfo in PVE mode and by
 * SetupMultiInfo otherwise, and the map background comes from a prefab named after the next scene.
 * While active, Update waits for the server's NOTIFY_READY_GO to end loading and hide the shared
 * loading object, sending CMD_WAIT_TIMEOUT every 20 seconds of waiting. OnDisable resets that wait
 * timer.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using pb;


namespace ObviVia 
{
	public class LoadingLayer : MonoBehaviour
	{
		/// <summary>
		/// Holds one child per role prefab name whose Image sprite is the head shown in a player
		/// slot. It serves only as a sprite source and is hidden in Awake.
		/// </summary>
		public GameObject _characterHeadImagePrefab;
		public GameObject _objMap;
		public GameObject _objTipsText;
		
		/// <summary>
		/// Seconds spent waiting for the start signal, added in Update and reset to 0 after each
		/// timeout message and in OnDisable.
		/// </summary>
		protected float loadingTime;
		protected bool gameLayerLoadingOK;
		
		public GameObject stageDesc;
		public GameObject singleStageCondition;
		public GameObject star1Desc;
		public GameObject star2Desc;
		public GameObject star3Desc;
		public GameObject multiStageCondititon;
		
		/// <summary>
		/// Roots of the four player slots; each slot has Text, bg_head, bg and ready children that
		/// are found by path.
		/// </summary>
		protected string m_1stPath = "Canvas/1st/";
		protected string m_2ndPath = "Canvas/2nd/";
		protected string m_3rdPath = "Canvas/3rd/";
		protected string m_4thPath = "Canvas/4th/";
		
		void  Awake()
		{
			_characterHeadImagePrefab.SetActive(false);
				
				
		}
		
		void OnEnable()
		{
			// Without a player list nothing is filled, not even the tip, the description or the
			// map.
			if(Global.g_PlayerManager().PlayerList == null)
			{
				return;
			}
			// Slots 1 to 4 map to player indexes 0 to 3, so with 2 players slots 3 and 4 are
			// hidden.
			for(int i = 0;i<4;i++){
				if(i>=Singleton<PlayerManager>.getInstance().PlayerList.Count){
					hidePlayerItem(i+1);
					continue;
				}

				ValueMap player = Singleton<PlayerManager>.getInstance().PlayerList[i].AsValueMap();

				string nickname = player["nickname"].AsString();

				int role = player["role"].AsInt();

				UpDatePlayerItem(nickname,role,i+1) ;
			}
			ValueVector lIndex = Global.g_DataManager().GetLoadingLayerTipsList();
			
			int lLength = lIndex.Count;
			
			// Random.Range with int arguments excludes the upper bound, so with 5 tips the index
			// is 0 to 4.
			int lRandomNum = UnityEngine.Random.Range(0,lLength);
			
			string tipsKey = lIndex[lRandomNum].AsString();
			
			_objTipsText.GetComponent<Text>().text = Global.g_LocalizationManager().GetValueByKey(tipsKey);
			
			if(Singleton<PlayerManager>.getInstance().IsPveMode)
			{
				SetupSingleInfo();
			}else
			{
				SetupMultiInfo();
			}

			// Without a UI scene the method stops here, leaving the map image unchanged.
			if(Global.g_UIScene() == null)
			{
				return;
			}
			string currentSceneName = string.Empty;

			// Only the part before the first underscore names the map, so a next scene of
			// "desert_2" loads bg_map_desert, while a name without an underscore is used whole.
			if(Global.g_UIScene().NextScene.Contains("_"))
			{
				currentSceneName = Global.g_UIScene().NextScene.Split(new char[]{'_'})[0];
			}else
			{
				currentSceneName = Global.g_UIScene().NextScene;
			}

			GameObject loadingBG = Resources.Load("Prefabs/UI/loadingLayer/map/bg_map_"+currentSceneName) as GameObject;

			Sprite mapSprite = loadingBG.GetComponent<Image>().sprite;

			_objMap.GetComponent<Image>().sprite = mapSprite;

		}
		
		/// <summary>
		/// Fills slot where (1 to 4) with the nickname and the role's head image. The role index is
		/// turned into a prefab name, which picks the child of _characterHeadImagePrefab that holds
		/// the sprite. Any other slot number only logs and returns.
		/// </summary>
		protected void UpDatePlayerItem(string nickName, int roleIndex , int where ){
			
 			string lRolePrefabName = Global.g_DataManager().GetPrefabByIndex("RolePrefab",roleIndex);
			
			GameObject _characterHeadImageItem;
			GameObject lFirstPlayerText = null;
			GameObject lFirstPlayerHead = null;
			
			switch(where){
			case 1:
				 _characterHeadImageItem = GameObject.Find(m_1stPath+"Text");
				 lFirstPlayerText = GameObject.Find(m_1stPath+"bg_head");
				 lFirstPlayerHead = GameObject.Find(m_1stPath+"bg");
				break;
			case 2:
				 _characterHeadImageItem = GameObject.Find(m_2ndPath+"Text");
				 lFirstPlayerText = GameObject.Find(m_2ndPath+"bg_head");
				 lFirstPlayerHead = GameObject.Find(m_2ndPath+"bg");
				break;
			case 3:
				 _characterHeadImageItem = GameObject.Find(m_3rdPath+"Text");
				 lFirstPlayerText = GameObject.Find(m_3rdPath+"bg_head");
				 lFirstPlayerHead = GameObject.Find(m_3rdPath+"bg");
				break;
			case 4:
				 _characterHeadImageItem = GameObject.Find(m_4thPath+"Text");
				 lFirstPlayerText = GameObject.Find(m_4thPath+"bg_head");
				 lFirstPlayerHead = GameObject.Find(m_4thPath+"bg");
				break;
			default:
				Debug.Log("No such player!");
				return;
			}
			
			Sprite lCharacterHead =_characterHeadImagePrefab.transform.FindChild(lRolePrefabName).GetComponent<Image>().sprite;
			
			_characterHeadImageItem.GetComponent<Text>().text = nickName;
			_characterHeadImageItem.SetActive(true);
			
			// The bg_head object is set and shown only when the role child has a sprite; the name
			// text and bg are shown either way.
			if(null != lCharacterHead){
				lFirstPlayerText.GetComponent<Image>().sprite = lCharacterHead;
				lFirstPlayerText.SetActive(true);
			}
			
			lFirstPlayerHead.SetActive(true);
		}
		
		/// <summary>
		/// Hides every part of the slot, including the ready marker, which UpDatePlayerItem never
		/// touches.
		/// </summary>
		protected void hidePlayerItem(int where){

			GameObject _characterHeadImageItem ;
			GameObject lFirstPlayerText ;
			GameObject lFirstPlayerHead = null;
			GameObject lReady;
			
			switch(where){
			case 1:
				 _characterHeadImageItem = GameObject.Find(m_1stPath+"Text");
				 lFirstPlayerText = GameObject.Find(m_1stPath+"bg_head");
				 lFirstPlayerHead = GameObject.Find(m_1stPath+"bg");
				lReady = GameObject.Find(m_1stPath+"ready");
				break;
			case 2:
				 _characterHeadImageItem = GameObject.Find(m_2ndPath+"Text");
				 lFirstPlayerText = GameObject.Find(m_2ndPath+"bg_head");
				 lFirstPlayerHead = GameObject.Find(m_2ndPath+"bg");
				lReady = GameObject.Find(m_2ndPath+"ready");
				break;
			case 3:
				 _characterHeadImageItem = GameObject.Find(m_3rdPath+"Text");
				 lFirstPlayerText = GameObject.Find(m_3rdPath+"bg_head");
				 lFirstPlayerHead = GameObject.Find(m_3rdPath+"bg");
				lReady = GameObject.Find(m_3rdPath+"ready");
				break;
			case 4:
				 _characterHeadImageItem = GameObject.Find(m_4thPath+"Text");
				 lFirstPlayerText = GameObject.Find(m_4thPath+"bg_head");
				 lFirstPlayerHead = GameObject.Find(m_4thPath+"bg");
				lReady = GameObject.Find(m_4thPath+"ready");
				break;
			default:
				Debug.Log("No such player!");
				return;
			}
			
			
			_characterHeadImageItem.SetActive(false);
			lFirstPlayerText.SetActive(false);
			lFirstPlayerHead.SetActive(false);
			lReady.SetActive(false);
		}
		
		/// <summary>
		/// Resets the wait timer so the 20-second timeout counts from zero the next time the layer
		/// is shown.
		/// </summary>
		void OnDisable()
		{
			loadingTime = 0;			
			gameLayerLoadingOK = false;
		}
		
		/// <summary>
		/// Fills the PVE stage header and the three star target texts from the scene config of the
		/// current stage. The stage tag and world id are zero-based and shown plus one, so world 0
		/// with tag 2 gives "1 - 3 " followed by the mode description.
		/// </summary>
		public void SetupSingleInfo()
		{
			singleStageCondition.SetActive(true);
			multiStageCondititon.SetActive(true);
			
			int stage_t = MonoSingleton<PVEManager>.getInstance().getCurrentStageID();
			int stage = MonoSingleton<PVEManager>.getInstance().getStageTagByStageID(stage_t) + 1;
			int world = MonoSingleton<PVEManager>.getInstance().getCurrentWorldID() + 1;
			
			ValueMap info = Singleton<DataManager>.getInstance().GetSceneConfigByStageID(stage_t);
			
			PVEMode mode = (PVEMode)info["Mode"].AsInt();
			int star1Target = info["Star1Target"].AsInt();
			int star2Target = info["Star2Target"].AsInt();
			int star3Target = info["Star3Target"].AsInt();

			// Set stage & desc
			string stageText = world.ToString() + " - "+ stage.ToString() + " ";
			string[] parameter = new string[1];
			switch(mode)
			{
			// Racing and boss targets are divided by 1000 with integer division before display, so
			// 65999 shows as 65; the other modes show the target as stored.
			case PVEMode.RACINGMODE: stageText += MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_Info_Racing_Desc");
				parameter[0] = (star1Target/1000).ToString();
				star1Desc.GetComponent<tk2dTextMesh>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_Info_Target_0001", parameter);
				parameter[0] = (star2Target/1000).ToString();
				star2Desc.GetComponent<tk2dTextMesh>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_Info_Target_0001", parameter);
				parameter[0] = (star3Target/1000).ToString();
				star3Desc.GetComponent<tk2dTextMesh>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_Info_Target_0001", parameter);
				break;
			case PVEMode.TREASUREMODE: stageText += MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_Info_Treasure_Desc");
				parameter[0] = (star1Target).ToString();
				star1Desc.GetComponent<tk2dTextMesh>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_Info_Target_0002", parameter);
				parameter[0] = (star2Target).ToString();
				star2Desc.GetComponent<tk2dTextMesh>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_Info_Target_0002", parameter);
				parameter[0] = (star3Target).ToString();
				star3Desc.GetComponent<tk2dTextMesh>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_Info_Target_0002", parameter);
				break;
			case PVEMode.SCORINGMODE: stageText += MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_Info_Scoring_Desc");
				parameter[0] = (star1Target).ToString();
				star1Desc.GetComponent<tk2dTextMesh>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_Info_Target_0003", parameter);
				parameter[0] = (star2Target).ToString();
				star2Desc.GetComponent<tk2dTextMesh>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_Info_Target_0003", parameter);
				parameter[0] = (star3Target).ToString();
				star3Desc.GetComponent<tk2dTextMesh>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_Info_Target_0003", parameter);
				break;
			case PVEMode.ENDURANCEMODE: stageText += MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_Info_Endurance_Desc");
				parameter[0] = (star1Target).ToString();
				star1Desc.GetComponent<tk2dTextMesh>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_Info_Target_0004", parameter);
				parameter[0] = (star2Target).ToString();
				star2Desc.GetComponent<tk2dTextMesh>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_Info_Target_0004", parameter);
				parameter[0] = (star3Target).ToString();
				star3Desc.GetComponent<tk2dTextMesh>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_Info_Target_0004", parameter);
				break;
			case PVEMode.BOSSMODE: stageText += MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_Info_Boss_Desc");
				parameter[0] = (star1Target/1000).ToString();
				star1Desc.GetComponent<tk2dTextMesh>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_Info_Target_0001", parameter);
				parameter[0] = (star2Target/1000).ToString();
				star2Desc.GetComponent<tk2dTextMesh>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_Info_Target_0001", parameter);
				parameter[0] = (star3Target/1000).ToString();
				star3Desc.GetComponent<tk2dTextMesh>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_Info_Target_0001", parameter);
				break;
			}
			
			// A mode missing from the switch leaves the star texts as they were and the header as
			// the bare stage numbers. The condition key appends the mode value plus one, so mode 0
			// selects Tips_Target_Loading_001.
			stageDesc.GetComponent<Text>().text = stageText;
			// condition 2
			multiStageCondititon.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Tips_Target_Loading_00" + ((int)mode+1).ToString());
		}
		
		/// <summary>
		/// Hides the star conditions and shows the generic condition text. The description key uses
		/// the full next scene name, without the underscore trimming used for the map.
		/// </summary>
		public void SetupMultiInfo()
		{	
			singleStageCondition.SetActive(false);
			multiStageCondititon.SetActive(true);

			// condition
			multiStageCondititon.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Tips_Target_Loading_000");

			// Without a UI scene the description keeps its previous text.
			if(Global.g_UIScene() == null)
			{
				return;
			}
			string tipsText = "Tips_PVPLoading_" + Global.g_UIScene().NextScene;
			// tips
			stageDesc.GetComponent<Text>().text = MonoSingleton<LocalizationManager>.getInstance().GetValueByKey(tipsText);
		}

		/// <summary>
		/// Polls every frame for the server's NOTIFY_READY_GO. When it arrives, this receives the
		/// message, ends loading on the game layer and hides the shared loading object.
		/// </summary>
		void  Update()
		{
			loadingTime += Time.deltaTime;		
			
			//GAME load完成送出ready信息

				if(Global.g_NetManager().newMessage(PROTOCOL.NOTIFY_READY_GO)){
					
					
					Singleton<NetManager>.getInstance().receiveMessage(PROTOCOL.NOTIFY_READY_GO);
					
					Global.g_GameLayer().LoadingEnd();
					
					Global.g_PlayerManager().LoadingObject.SetActive(false);
					
					Debug.Log(Global.g_NetManager().serverTime+":game start !!!!!!!!!!!!!!!!!!!!!!!"+DateTime.Now);
					
				}
				else if(this.loadingTime >= 20){
					// Each 20 seconds without the start signal sends one CMD_WAIT_TIMEOUT with no
					// payload and restarts the count, so a 50-second wait sends two.
					Global.g_NetManager().sendMessage(PROTOCOL.CMD_WAIT_TIMEOUT,null);
					this.loadingTime = 0;	
				}

		}
		
		/// <summary>
		/// Sends CMD_LOADING_OK with no payload and changes no state in this layer.
		/// </summary>
		public void LoadingOver(){
			Global.g_NetManager().sendMessage(PROTOCOL.CMD_LOADING_OK,null);
		}
	}
}
