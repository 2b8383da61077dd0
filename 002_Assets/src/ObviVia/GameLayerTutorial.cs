/*
 * Runs the tutorial race: one lap against a single NPC, with no network update, no barrage, and
 * both the start and finish lines always shown. Awake builds the two-player list before
 * base.Awake(). When loading ends, the tutorial start dialog appears and StartTutorialOK begins
 * the countdown. The result step pauses time and shows the end dialog.
 */
using UnityEngine;
using ObviVia;

namespace ObviVia
{
    public class GameLayerTutorial : GameLayer
    {
        public override void Start()
        {
            base.Start();

            Global.g_HUDLayer().enableTutorialMask();
        }


        public override int GetMaxLap()
        {
            return 1;
        }

        public override bool isTutorial()
        {
            return true;
        }

        protected override void UpdateNet()
        {

        }

        /// <summary>
        /// The player list must be in place before base.Awake(). It holds the local user with role
        /// 1, plus an NPC with user id 1, role 6 and the local user as host.
        /// </summary>
        public override void Awake()
        {
            // prepare the tutorial play data.
            ValueVector tPlayerList = new ValueVector();
            ValueMap tSelfMap = new ValueMap();
            tSelfMap["userid"] = new Value(Singleton<LocalDataManager>.getInstance().gameData.userID);
            tSelfMap["nickname"] = new Value(Singleton<PlayerManager>.getInstance().PlayerInfoList ["nickname"].AsString());
            tSelfMap["role"] = new Value(1);
            tSelfMap["role_level"] = new Value(1);
            tPlayerList.Add(new Value(tSelfMap));

            ValueMap npcMap = new ValueMap();
            npcMap["userid"] = new Value(1);
            npcMap["nickname"] = new Value("鸟不拉屎大王");
            npcMap["role"] = new Value(6);
            npcMap["role_level"] = new Value(1);
            npcMap["host_userid"] = new Value(Singleton<LocalDataManager>.getInstance().gameData.userID);
            tPlayerList.Add(new Value(npcMap));

            Singleton<PlayerManager>.getInstance().PlayerList = tPlayerList;

            base.Awake();

            // Runs after base.Awake() and hides the HUD's lap circle.
            Global.g_HUDLayer().CircleObject.SetActive(false);

        }

        /// <summary>
        /// Builds the same two-player list as Awake, after loading default config and local data
        /// and turning off the player manager's EnableVelocityX.
        /// </summary>
        public override void GenerateSingleList()
        {
            Global.g_DataManager().loadDefaultConfigFiles();

            Global.g_LocalDataManager().InitLocalDataManagerAndLoad();

			Global.g_PlayerManager().EnableVelocityX = false;

            ValueVector tPlayerList = new ValueVector();
            ValueMap tSelfMap = new ValueMap();
            tSelfMap["userid"] = new Value(Singleton<LocalDataManager>.getInstance().gameData.userID);
            tSelfMap["nickname"] = new Value(Singleton<PlayerManager>.getInstance().PlayerInfoList ["nickname"].AsString());
            tSelfMap["role"] = new Value(1);
            tSelfMap["role_level"] = new Value(1);
            tPlayerList.Add(new Value(tSelfMap));

            ValueMap npcMap = new ValueMap();
            npcMap["userid"] = new Value(1);
            npcMap["nickname"] = new Value("鸟不拉屎大王");
            npcMap["role"] = new Value(6);
            npcMap["role_level"] = new Value(1);
            npcMap["host_userid"] = new Value(Singleton<LocalDataManager>.getInstance().gameData.userID);
            tPlayerList.Add(new Value(npcMap));

            Singleton<PlayerManager>.getInstance().PlayerList = tPlayerList;
            
        }
        
        /// <summary>
        /// Ignores the lap number and always shows both the start and finish lines, which it finds
        /// by tag.
        /// </summary>
        public override void OneCircleBegin(int circleNum)
        {
            GameObject tStartLine = GameObject.FindGameObjectWithTag("StartLine");
            GameObject tFinishLine = GameObject.FindGameObjectWithTag("FinishLine");
            bool tIsStartLine = true;
            bool tIsFinishLine = true;
            ToggleVisibility(tStartLine.transform, tIsStartLine);
            ToggleVisibility(tFinishLine.transform, tIsFinishLine);
        }

        public override void ProduceBarrage()
        {
        }
        public override void LoadingEnd()
        {
            // Destroys the tutorial loading screen and clears its reference before showing the
            // start dialog.
            Object.Destroy(Global.g_PlayerManager().LoadingTutorialObject);
            Global.g_PlayerManager().LoadingTutorialObject = null;
            Object.Instantiate(Resources.Load("Prefabs/UI/AlertDialog/TutorialStartLayer"));
        }

        public void StartTutorialOK()
        {
            Global.g_HUDLayer().ShowGameStartCountDown();
        }

        public override void ShowResultLayer()
        {
            // Stops game time before showing the tutorial end dialog.
            Time.timeScale = 0;
            Object.Instantiate(Resources.Load("Prefabs/UI/AlertDialog/TutorialEndLayer"));
        }

        void OnDestroy()
        {
            // Sets the PVE flag when the tutorial layer is destroyed. Outside single-version mode,
            // GameSceneLoad reads that flag and picks the PVE scene on its next load.
            Singleton<PlayerManager>.getInstance().IsPveMode = true;
        }
    }
}
