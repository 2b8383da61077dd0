/*
 * Bootstraps the first scene. Awake loads config and local save data, shows the init UI and gives
 * PlayerManager a one-player list. BeginGame later writes the chosen role into that list's only
 * entry and loads the next scene. InitUIManager must set PlayerManager.roleIndex before calling
 * BeginGame, because BeginGame reads it.
 */
using UnityEngine;

namespace ObviVia
{
    public class InitScene : MonoSingleton<InitScene> {

	public GameObject _initUI;
	public string _nextScene = "playground" ;

	public override void Awake()
	{
		base.Awake ();
		
		Global.g_DataManager ().loadDefaultConfigFiles ();
		// This must run before the player map below is built, since the userid is read from the
		// local game data loaded here.
		Global.g_LocalDataManager ().InitLocalDataManagerAndLoad ();
		Instantiate (_initUI);

		Singleton<PlayerManager>.getInstance ().previousScene = Application.loadedLevelName;
		Global.g_PlayerManager().EnableVelocityX = true;
		Global.g_PlayerManager().GameSceneName = _nextScene ;
		
		ValueVector playerList = new ValueVector ();
		ValueMap playerMap = new ValueMap ();
		
		playerMap["userid"] = new Value(Singleton<LocalDataManager>.getInstance().gameData.userID);
		playerMap["sort"] = new Value(1);
		playerMap["nickname"] = new Value("role0");
		playerMap["role"] = new Value(1);
		playerMap["role_level"] = new Value(5);
		playerMap["host_userid"] = new Value(0);
		
		playerList.Add(new Value(playerMap));
		Singleton<PlayerManager>.getInstance ().PlayerList = playerList;
	}

	public void BeginGame()
	{
		//select role
		Singleton<PlayerManager>.getInstance ().PlayerList [0].AsValueMap () ["role"] = new Value (Singleton<PlayerManager>.getInstance ().roleIndex);
		
		Application.LoadLevel (_nextScene);
	}
	
	public void OnApplicationQuit() {
		if( Singleton<PlayerManager>.getInstance().singleVersion == false )
			Singleton<ClientSocket>.getInstance().CloseSocket();
	}
}
}
