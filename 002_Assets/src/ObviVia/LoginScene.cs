/*
 * Boots the login scene. Awake sets the frame rate to 35 and allows only landscape auto-rotation,
 * publishes the static Instance, runs GameStart and destroys any existing BarrageManager object.
 * GameStart resets player and PrepareNode state (not matching, StartState, first time into the
 * game), loads local data and starts UI sound effects. It then creates the asset bundle, ads,
 * tutorial, PVE and IxleLia managers from Resources where none exists and shows the login layer.
 * ShowMainLayer also creates, once and kept across scene loads, the achievement object and three
 * loading overlays, hiding the overlays, among them the LoadingObject that LoadingLayer hides when
 * a match starts.
 */
using UnityEngine;

namespace ObviVia
{
	public class LoginScene : MonoBehaviour
	{
		public static LoginScene Instance;
		public GameObject LoginLayer;
		/// <summary>
		/// It is static, so a value assigned to it outlives this scene object and becomes the
		/// PrepareNode state on the next GameStart.
		/// </summary>
		public static PrepareLayerState StartState = PrepareLayerState.INTRO_LAYER_STATE_START_GAME_INIT;
		private PrepareNode m_PrepareNode;
		private LocalizationManager m_localizationManager;
		private GameObject m_LoginLayer = null;
		
		void Awake() {

			Application.targetFrameRate = 35;

			Screen.orientation = ScreenOrientation.AutoRotation;
			Screen.autorotateToLandscapeLeft = true;
			Screen.autorotateToLandscapeRight = true;
			Screen.autorotateToPortrait = false;
			Screen.autorotateToPortraitUpsideDown = false;

			
			// Instance is published before GameStart runs and is cleared in OnDestroy.
			Instance = this;
			
			GameStart();
			if(MonoSingleton<BarrageManager>.Instance!=null)
			{
				DestroyImmediate(MonoSingleton<BarrageManager>.Instance.gameObject);
			}
			
		}
		void OnDestroy()  
		{  
			Instance = null;
		}
		private void GameStart() {
			// singleVersion is forced to false here, which makes OnApplicationQuit close the
			// socket.
			Singleton<PlayerManager>.getInstance().previousScene = Application.loadedLevelName;
			Singleton<PlayerManager>.getInstance().singleVersion = false;

			m_PrepareNode = MonoSingleton<PrepareNode>.Instance;
			m_PrepareNode.IsMatching = false;
			m_PrepareNode.State = StartState;
			m_PrepareNode.IsFirstTimeIntoGame = true;
			
			Global.g_PlayerManager().EnableVelocityX = false;
			Global.g_LocalDataManager().InitLocalDataManagerAndLoad();
			Singleton<SoundManager>.getInstance().InitUISfx();
			InitAssetBundleManager();
			InitAdManager();
			InitTutorialManager();
			InitPVEManager();
			InitIxleLiaManager();
			
			ShowMainLayer();
		}
		
		public void ShowMainLayer()
		{
			// The login layer is created once per LoginScene object. The objects below are kept
			// across scene loads, so their null checks stop duplicates when the login scene is
			// loaded again.
			if(m_LoginLayer == null)
			{
				m_LoginLayer = MonoBehaviour.Instantiate(LoginLayer) as GameObject;
			}
			
			if(Global.g_PlayerManager().AchievementObject == null)
			{
				Global.g_PlayerManager().AchievementObject = UnityEngine.MonoBehaviour.Instantiate(Resources.Load("Prefabs/UI/AlertDialog/AchievementLayer")) as GameObject;
				DontDestroyOnLoad(Global.g_PlayerManager().AchievementObject);
			}
			if(Global.g_PlayerManager().LoadingObject == null)
			{
				Global.g_PlayerManager().LoadingObject = UnityEngine.MonoBehaviour.Instantiate(Resources.Load("Prefabs/UI/loadingLayer/LoadingLayer")) as GameObject;
				DontDestroyOnLoad(Global.g_PlayerManager().LoadingObject);
			}
			Global.g_PlayerManager().LoadingObject.SetActive(false);
			if(Global.g_PlayerManager().LoadingTutorialObject == null)
			{
				Global.g_PlayerManager().LoadingTutorialObject = UnityEngine.MonoBehaviour.Instantiate(Resources.Load("Prefabs/UI/loadingLayer/LoadingTutorialLayer")) as GameObject;
				DontDestroyOnLoad(Global.g_PlayerManager().LoadingTutorialObject);
			}
			Global.g_PlayerManager().LoadingTutorialObject.SetActive(false);
			
			if(Global.g_PlayerManager().LoadingUIObject == null)
			{
				Global.g_PlayerManager().LoadingUIObject = UnityEngine.MonoBehaviour.Instantiate(Resources.Load("Prefabs/UI/loadingLayer/LoadingUILayer")) as GameObject;
				DontDestroyOnLoad(Global.g_PlayerManager().LoadingUIObject);
			} 
			Global.g_PlayerManager().LoadingUIObject.SetActive(false);
		}
		void InitIxleLiaManager()
		{
			// Each Init method creates its manager from Resources only when no instance exists
			// yet.
			if(IxleLiaManager.Instance == null)
			{
				Instantiate(Resources.Load("Prefabs/IxleLiaManager"));
			}
		}

		void InitAdManager()
		{
			if(AdsManager.Instance == null)
			{
				Instantiate(Resources.Load("Prefabs/UI/AdsLayer/AdsManager"));
			}
		}
		
		void InitAssetBundleManager()
		{
			if(MonoSingleton<AssetBundleManager>.Instance == null)
			{
				Instantiate(Resources.Load("Prefabs/UI/AssetBundleManager"));
			}
		}
		
		void InitTutorialManager()
		{
			if(TutorialManager.Instance == null)
			{
				Instantiate(Resources.Load("Prefabs/UI/Tutorial/TutorialManager"));
			}
		}
		void InitPVEManager()
		{
			if(MonoSingleton<PVEManager>.Instance == null)
			{
				Instantiate(Resources.Load("Prefabs/UI/PVEManager"));
			}
		}
		
		public void InitLocalizationManager()
		{
			// Caches the localization singleton and keeps its GameObject across scene loads; later
			// calls do nothing.
			if(m_localizationManager == null)
			{
				m_localizationManager = MonoSingleton<LocalizationManager>.Instance;
				
				DontDestroyOnLoad(m_localizationManager.gameObject);
			}
		}
		public void OnApplicationQuit()
		{
			if(!Singleton<PlayerManager>.getInstance().singleVersion)
				Singleton<ClientSocket>.getInstance().CloseSocket();
		}
	}
}
