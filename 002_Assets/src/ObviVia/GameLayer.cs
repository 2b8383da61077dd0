/*
 * Runs one race scene. It builds the player roster, spawns and places the racers, fills object
 * pools for items, skills and floating barrage text, and each frame keeps the positions that
 * ranking reads, spawns barrage waves and collects tapped red bonuses. Awake fills the roster (a
 * local test roster in single, non-PVE builds), spawns each PlayerController, creates the HUD and
 * the item root, then builds the pools. Start reads the start and finish lines, sets the lap
 * markers, loads barrage config outside PVE and hands off either to the loading screen or to the
 * countdown. ShowItem and ShowSkillItem take pooled objects, set them up from item config or from
 * the user's character, and activate them. The mode checks cast the global layer to GameLayerPVE.
 */
namespace ObviVia
{
    using UnityEngine;
    using System.Collections.Generic;

    /// <summary>
    /// Game layer base class for stroage gamelogic object and define game logic base method
    /// </summary>
    public class GameLayer : MonoSingleton<GameLayer>
    {
        #region 弹幕参数
        /// <summary>
        /// Seconds between two barrage waves; Update compares _currentGetBarrageTime against it.
        /// </summary>
        private float _produceBarrageDuration;              // Produce Barrage Time
        /// <summary>
        /// Number of ordinary barrages fetched from BarrageManager for a wave once no salt waves
        /// remain.
        /// </summary>
        private int _produceBarrageCount;                   // Produce Barrage Count
        private float _barrageLayDownTime;                  // Barrage Layer Time
        /// <summary>
        /// Barrages per wave while salt waves are pending; ShowItem sets it when another racer uses
        /// SALT.
        /// </summary>
        private int _saltBarrageCount;                      // Salt Barrage Count
        /// <summary>
        /// Salt waves still to come; while it is non-zero, ProduceBarrage uses _saltBarrageCount as
        /// the wave size and takes one off per wave.
        /// </summary>
        private int _saltBarrageWave;                       // Salt Barrage Wave
        /// <summary>
        /// Centre of the spawn area relative to the local player: x shifts every barrage sideways
        /// and y is the middle lane.
        /// </summary>
        private Vector2 _produceBarrageOffset;              // Produce Barrage Offset
        /// <summary>
        /// Size of the spawn area: x is the width of the random sideways spread, and y is split
        /// evenly among all lanes.
        /// </summary>
        private Vector2 _produceBarrageRange;               // Produce Barrage Range
        /// <summary>
        /// Lanes on each side of the middle lane, so there are 2 × this + 1 lanes in total; a value
        /// of 2 gives 5 lanes.
        /// </summary>
        private int _produceBarrageHalfRoute;               // Barrage HalfRouteSum
        /// <summary>
        /// Starting weight given to every lane in _produceBarrageWeight.
        /// </summary>
        private int _produceBarrageBaseWeight;              // Barrage Base Weight
        /// <summary>
        /// Added to every lane that is not picked each time a barrage is placed, so lanes left
        /// unused become more likely.
        /// </summary>
        private int _prodeceBarrageAddWeight;               // Barrage Add Weight
        /// <summary>
        /// Count passed to BarrageManager when bonuses are requested; at zero or below, Update
        /// never sends the periodic request.
        /// </summary>
        private int _maxBonusCount;                         // Bonus Max Count
        /// <summary>
        /// Seconds between bonus requests; it is read through AsInt, so it holds a whole number.
        /// </summary>
        private float _getBonusDeltaTime;                   // Bonus Get Time
        /// <summary>
        /// Adds up frame time toward _getBonusDeltaTime and goes back to zero on each request.
        /// </summary>
        private float _currentGetBonusTime;                 // Current Get Bonus Time
        /// <summary>
        /// Red bonus barrages added to a wave when the bonus countdown reaches zero.
        /// </summary>
        private int _produceRedBonusCount;                  // Produce Red Bonus Count/Wave
        /// <summary>
        /// Ids of red bonuses the local player has tapped; they go to the server in one message
        /// once the local character has finished, and the list is then cleared.
        /// </summary>
        private ValueVector _redBonusUIDList;               // Red Bonus UID List
        /// <summary>
        /// Lower bound, inclusive, on the number of waves between two red bonus waves.
        /// </summary>
        private int _bonusIntervalWaveMin;                  // Bonus Interval Min
        private int _bonusIntervalWaveMax;                  // Bonus Interval Max
        /// <summary>
        /// Waves left until the next red bonus wave; after each bonus wave it is drawn again
        /// between min and max, both inclusive.
        /// </summary>
        private int _bonusIntervalWave;                     // Bonus Interval between Wave

        /// <summary>
        /// Adds up frame time toward _produceBarrageDuration and goes back to zero when a wave is
        /// produced.
        /// </summary>
        private float _currentGetBarrageTime;               // Current Get Barrage Time
        /// <summary>
        /// One weight per lane, using the same index as _produceBarrageRoute; a higher weight makes
        /// that lane more likely to be picked.
        /// </summary>
        private List<int> _produceBarrageWeight;            // Produce Barrage Random weight
        /// <summary>
        /// Vertical offset of each lane: index 0 is the middle lane, then the lanes alternate below
        /// and above, moving outward.
        /// </summary>
        private List<float> _produceBarrageRoute;           // Produce Barrage Random Route
        #endregion

        /// <summary>
        /// Controllers keyed by user id; the keys must match those of _playerInfo, and OffLine
        /// keeps them matched by rekeying both.
        /// </summary>
        protected Dictionary<int, PlayerController> _playerList;            // Player list
        /// <summary>
        /// Race state per player, keyed by user id: "circleNum" is the current lap, starting at 1,
        /// and "positionX" is refreshed every frame by UpdatePlayerInfo.
        /// </summary>
        protected Dictionary<int, ValueMap> _playerInfo;                    // PlayerInfo by key UserID

        protected int _currentItemUseTime = 0;                                   // Use item timestamp
        /// <summary>
        /// Root for items in play; GetItem searches only under it, and item placement parents
        /// objects here.
        /// </summary>
        protected GameObject _allItemNode;                  // All item node
        /// <summary>
        /// Parent of all barrage objects; InitPool creates it, and ProduceBarrage creates it again
        /// if it is missing.
        /// </summary>
        private GameObject _barrageParent;                  // Barrage Parent GameObject

        /// <summary>
        /// Parent of pooled and newly grown item objects; ResetItemPoolParent moves an item back
        /// under it.
        /// </summary>
        private GameObject mItemPoolParent;                 // Item Pool Parent GameObject
        /// <summary>
        /// Parent of pooled skill objects; ResetSkillPoolParent moves a skill object back under it.
        /// </summary>
        private GameObject mSkillPoolParent;                // Skill Item Pool Parent GameObject
        /// <summary>
        /// Laps in a race; OneCircleBegin treats the lap equal to GetMaxLap as the final lap.
        /// </summary>
        private int _maxLap = 3;
        /// <summary>
        /// The base layer is never a tutorial; a true result makes LoadScene skip extra items and
        /// makes Start skip the loading-screen handoff.
        /// </summary>
        public virtual bool isTutorial()
        {
            return false;
        }
        public virtual int GetMaxLap()
        {
            return _maxLap;
        }
        public virtual void SetMaxLap(int lap)
        {
            _maxLap = lap;
        }
        /// <summary>
        /// True only outside tutorials, in PVE, when the PVE layer's mode is racing; the cast
        /// expects the global layer to be a GameLayerPVE whenever IsPveMode is set.
        /// </summary>
        public bool IsRacingMode()
        {
            if (!isTutorial() && Singleton<PlayerManager>.getInstance().IsPveMode)
            {
                if ((Global.g_GameLayer() as GameLayerPVE).PveMode == PVEMode.RACINGMODE)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same check as IsRacingMode, for scoring mode.
        /// </summary>
        public bool IsScoringMode()
        {
            if (!isTutorial() && Singleton<PlayerManager>.getInstance().IsPveMode)
            {
                if ((Global.g_GameLayer() as GameLayerPVE).PveMode == PVEMode.SCORINGMODE)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same check as IsRacingMode, for endurance mode.
        /// </summary>
        public bool IsEnduranceMode()
        {
            if (!isTutorial() && Singleton<PlayerManager>.getInstance().IsPveMode)
            {
                if ((Global.g_GameLayer() as GameLayerPVE).PveMode == PVEMode.ENDURANCEMODE)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same check as IsRacingMode, for treasure mode.
        /// </summary>
        public bool IsTreasureMode()
        {
            if (!isTutorial() && Singleton<PlayerManager>.getInstance().IsPveMode)
            {
                if ((Global.g_GameLayer() as GameLayerPVE).PveMode == PVEMode.TREASUREMODE)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same check, for boss mode; InitPool, LoadPlayerList and ShowItem use it to pick
        /// boss-only pools, the boss AI and reversed darts.
        /// </summary>
        public bool IsBossMode()
        {
            if (!isTutorial() && Singleton<PlayerManager>.getInstance().IsPveMode)
            {
                if ((Global.g_GameLayer() as GameLayerPVE).PveMode == PVEMode.BOSSMODE)
                {
                    return true;
                }
            }
            return false;
        }

        public float BarrageLayDownTime
        {
            set { _barrageLayDownTime = value; }
            get { return _barrageLayDownTime; }
        }

        public int MaxBonusCount
        {
            set { _maxBonusCount = value; }
            get { return _maxBonusCount; }
        }

        /// <summary>
        /// The setter replaces the whole dictionary; GetPlayerRank and the other lookups expect its
        /// keys to match those of PlayerInfo.
        /// </summary>
        public Dictionary<int, PlayerController> PlayerList
        {
            get { return _playerList; }
            set { _playerList = value; }
        }

        public Dictionary<int, ValueMap> PlayerInfo
        {
            get { return _playerInfo; }
            set { _playerInfo = value; }
        }

        /// <summary>
        /// Reading this property increments the counter first, so each read returns a new number:
        /// with the field at 4, the next read returns 5 and the one after returns 6. The setter
        /// stores the value as given.
        /// </summary>
        public int CurrentItemUseTime
        {
            get { return ++_currentItemUseTime; }
            set { _currentItemUseTime = value; }
        }

        public GameObject AllItemNode
        {
            set { _allItemNode = value; }
            get { return _allItemNode; }
        }

        /// <summary>
        /// Get system Item By UID
        /// </summary>
        /// <param name="itemuid"></param>
        /// <returns></returns>
        public TriggerObject GetItem(string itemuid)
        {
            // Searches the TriggerObjects under the item root for one with a matching ItemUID.
            // GetComponentsInChildren without the includeInactive flag returns only active
            // components, so pooled items that are switched off are not found. Returns null when
            // nothing matches.
            TriggerObject[] all = _allItemNode.GetComponentsInChildren<TriggerObject>();
            for (int i = 0; i < all.Length; i++)
            {
                if (all[i].ItemUID == itemuid)
                {
                    return all[i];
                }
            }
            return null;
        }

        public GameObject BarrageParent
        {
            get { return _barrageParent; }
        }

        #region 新加的属性
        /// <summary>
        /// Track length along x, from start line to finish line; Start sets it.
        /// </summary>
        protected float _circleLength;
        protected float _beginPos;
        protected float _finishPos;
        /// <summary>
        /// Gates barrage waves, bonus requests and tap handling in Update; StartGame sets it.
        /// </summary>
        protected bool _beginGame = false;

        protected CameraFollow _cameraFollow;
        public float CircleLength
        {
            set
            {
                _circleLength = value;
            }
            get
            {
                return _circleLength;
            }
        }

        public float BeginPos
        {
            set
            {
                _beginPos = value;
            }
            get
            {
                return _beginPos;
            }
        }

        public float FinishPos
        {
            set
            {
                _finishPos = value;
            }
            get
            {
                return _finishPos;
            }
        }

        public bool BeginGame
        {
            set
            {
                _beginGame = value;
            }
            get
            {
                return _beginGame;
            }
        }

        public CameraFollow CameraFollow
        {
            set
            {
                _cameraFollow = value;
            }
            get
            {
                return _cameraFollow;
            }
        }
        #endregion

        /// 场景内所有可以点击的对象
        protected List<GameObject> _interactiveGameObject = new List<GameObject>();
        public List<GameObject> InteractiveGameObject
        {
            get { return _interactiveGameObject; }
            set { _interactiveGameObject = value; }
        }

        /// <summary>
        /// Create all gamelayer one time and do instance in sub class
        /// </summary>
        public override void Awake()
        {
            // GenerateSingleList must run before LoadPlayerList, because it may fill the
            // PlayerManager roster that LoadPlayerList spawns from. LoadScene comes last and reads
            // the scene name that GenerateSingleList set.
            base.Awake();
            // The dictionary is created here, before any player is spawned into it.
            _playerList = new Dictionary<int, PlayerController>();
            GenerateSingleList();
            LoadPlayerList();
            LoadScene();
        }

        /// <summary>
        /// Load extra config for scene
        /// </summary>
        public virtual void LoadScene()
        {
            // Tutorials load no extra items.
            if (isTutorial())
            {
                return;
            }
            // Single builds take the scene name from the level that is loaded now, replacing the
            // name GenerateSingleList copied from EmptyScene.
            if (Singleton<PlayerManager>.getInstance().singleVersion)
            {
                Global.g_PlayerManager().GameSceneName = Application.loadedLevelName;
            }
            // The file name is this prefix followed by the scene name; a scene named "Track1"
            // gives "ExtraItem_PVP_Track1".
            string extraItemFileName = "ExtraItem_PVP_";
            string sceneName = Global.g_PlayerManager().GameSceneName;
            extraItemFileName += sceneName;
            MonoSingleton<GameSceneLoad>.instance.LoadExtraItem(extraItemFileName);
        }

        
        public virtual void GenerateSingleList()
        {
            // Config and local data load first in every build, because the test roster below reads
            // the local user id.
            Global.g_DataManager().loadDefaultConfigFiles();
            Global.g_LocalDataManager().InitLocalDataManagerAndLoad();
            // The scene name comes from EmptyScene here; in single builds LoadScene may replace it
            // later.
            Global.g_PlayerManager().GameSceneName = EmptyScene.NextGameSceneName;
            Global.g_PlayerManager().EnableVelocityX = false;

            // Networked builds keep the roster PlayerManager already holds, and PVE builds return
            // here too, so only single non-PVE builds get the test roster below.
            if (!Singleton<PlayerManager>.getInstance().singleVersion)
            {
                return;
            }

            if (Singleton<PlayerManager>.getInstance().IsPveMode)
            {
                
                return;
            }


            // Two-entry test roster. The first is the local user with the chosen role (index 0
            // becomes 1) at level 50. The second is an AI racer with user id 1, the WuWa role and
            // level 1, hosted by the local user, so LoadPlayerList gives it an AIController.
            ValueVector playerVector = new ValueVector();
            ValueMap playeMap = new ValueMap();
            playeMap["userid"] = new Value(Singleton<LocalDataManager>.getInstance().gameData.userID);
            playeMap["nickname"] = new Value("role0");
            playeMap["role"] = new Value(Singleton<PlayerManager>.getInstance().roleIndex == 0 ? 1 : Singleton<PlayerManager>.getInstance().roleIndex);
            playeMap["role_level"] = new Value(50);
            playerVector.Add(new Value(playeMap));

            ValueMap playeMap1 = new ValueMap();
            playeMap1["userid"] = new Value(1);
            playeMap1["nickname"] = new Value("role1");
            playeMap1["role"] = new Value((int)eRoleType.WuWa);
            playeMap1["role_level"] = new Value(1);
            playeMap1["host_userid"] = new Value(Singleton<LocalDataManager>.getInstance().gameData.userID);
            playerVector.Add(new Value (playeMap1));

            Singleton<PlayerManager>.getInstance().PlayerList = playerVector;
        }

        /// <summary>
        /// Load Player list
        /// </summary>
        public virtual void LoadPlayerList()
        {
            // Spawn slots are scene objects tagged "trackplayer1", "trackplayer2" and so on,
            // handed out in roster order.
            int trackNumber = 1;
            foreach (Value pvalue in Singleton<PlayerManager>.getInstance().PlayerList)
            {
                PlayerController player = null;
                // Each roster entry needs "role", "userid" and "role_level"; the role id picks the
                // prefab name from the RolePrefab table.
                ValueMap playerMap = pvalue.AsValueMap();
                int roleID = playerMap["role"].AsInt();
                string rolePrefabName = Global.g_DataManager().GetPrefabByIndex("RolePrefab", roleID);
                GameObject playerObject = Instantiate(Resources.Load("Prefabs/Character/" + rolePrefabName)) as GameObject;
                player = playerObject.GetComponent<PlayerController>();
                player.name = rolePrefabName;
                player.UserID = playerMap["userid"].AsInt();
                player.RoleID = roleID;
                player.RoleLevel = playerMap["role_level"].AsInt();
                // 设置游戏开始时的运动员位置
                player.transform.position = GameObject.FindGameObjectWithTag("trackplayer" + trackNumber).transform.position;
                trackNumber++;
                
                // The entry with the local user id is the local racer. An entry hosted by the
                // local user becomes an AI driven on this client, with the boss AI in boss mode.
                // An entry hosted by someone else only records its host. Entries with a
                // host_userid of zero or below get none of these.
                if (playerMap["userid"].AsInt() == Singleton<LocalDataManager>.getInstance().gameData.userID)
                {
                    player.LocalPlayer = true;
                }
                else if (playerMap["host_userid"].AsInt() == Singleton<LocalDataManager>.getInstance().gameData.userID)
                {
                    player.AIPlayer = true;
                    player.HostUserID = Singleton<LocalDataManager>.getInstance().gameData.userID;
                    if (!IsBossMode())
                    {
                        player.gameObject.AddComponent<AIController>();
                    }
                    else
                    {
                        player.gameObject.AddComponent<BossAIController>();
                        player.BossPlayer = true;
                    }
                    
                }
                else if (playerMap["host_userid"].AsInt() > 0)
                {
                    player.HostUserID = playerMap["host_userid"].AsInt();
                }
                // The dictionary is keyed by user id, so a later entry with the same id replaces
                // the earlier one here.
                _playerList[player.UserID] = player;
                player.InitPlayerController();
            }

            // Every racer starts on lap 1 at x 0; UpdatePlayerInfo overwrites positionX from the
            // first Update on.
            _playerInfo = new Dictionary<int, ValueMap>();
            foreach (int key in _playerList.Keys)
            {
                ValueMap tmap = new ValueMap();
                tmap["circleNum"] = new Value(1);
                tmap["positionX"] = new Value(0.0f);       // Hard Code
                _playerInfo[key] = tmap;
            }

            // The HUD prefab is spawned before InitHUDLayer runs on the HUD reached through
            // Global. Each racer then gets a HUD entry placed by PlayerManager's sort value for
            // that id.
            GameObject hudLayer = Instantiate(Resources.Load("Prefabs/UI/HUDLayer/HUDLayer")) as GameObject;
            Global.g_HUDLayer().InitHUDLayer();

            foreach (PlayerController player in _playerList.Values)
            {
                Global.g_HUDLayer().InitCharacterInfo(player, Global.g_PlayerManager().GetPlayerSort(player.UserID));
            }

            // The item root is placed at the origin. InitPool runs last, after every racer has
            // been spawned and stored.
            _allItemNode = Instantiate(Resources.Load("Prefabs/GameObject/GameItem/AllItemNode")) as GameObject;
            _allItemNode.transform.position = new Vector3(0, 0, 0);
            InitPool();
        }
        #region 子弹接口
        /// <summary>
        /// In each pool map the key is a spawned object and the bool marks it as handed out; an
        /// entry is reused only when its object is inactive and its flag is false.
        /// </summary>
        public Dictionary<GameObject, bool> mBarrageItemPool = new Dictionary<GameObject, bool>();
        public Dictionary<GameObject, bool> mCloudItemPool = new Dictionary<GameObject, bool>();
        /// <summary>
        /// One pool per item type; types that InitPool leaves out have no entry, and
        /// GetEnvItemFromPool rejects them.
        /// </summary>
        public Dictionary<ItemType, Dictionary<GameObject, bool>> mEnvItemPool = new Dictionary<ItemType, Dictionary<GameObject, bool>>();
        public Dictionary<SkillType, Dictionary<GameObject, bool>> mSkillItemPool = new Dictionary<SkillType, Dictionary<GameObject, bool>>();
        #endregion
        #region 基类GameLayer定义方法
        /// <summary>
        /// Init the data in scene and baseplayermanager data
        /// </summary>
        public virtual void Start()
        {
            // Outside PVE the interactive manager is pointed at this layer.
            if (!Singleton<PlayerManager>.getInstance().IsPveMode)
            {
                Global.g_InteractiveManager().GameLayer = this;
            }
            // Init GameScene 
            OneCircleBegin(_playerInfo[GetLocalPlayer().UserID]["circleNum"].AsInt());
            _beginPos = GameObject.FindGameObjectWithTag("StartLine").transform.position.x;
            _finishPos = GameObject.FindGameObjectWithTag("FinishLine").transform.position.x;
            // Track length is finish x minus start x; with the start at 0 and the finish at 120 it
            // is 120.
            _circleLength = _finishPos - _beginPos;

            Singleton<PlayerManager>.getInstance().gameRunTime = 0;
            // GameTime runs once a second from now on, so gameRunTime counts whole seconds since
            // Start.
            InvokeRepeating("GameTime", 0.0f, 1.0f);

            if (!Singleton<PlayerManager>.getInstance().IsPveMode)
            {
                // Barrage state exists only outside PVE; the weight and route lists below depend
                // on the config read here.
                InitBarrageConfig();

                _produceBarrageWeight = new List<int>();
                // Creates 2H + 1 lanes, all at the base weight; with H = 2 and a base of 10 the
                // list is [10, 10, 10, 10, 10].
                for (int i = 0; i < _produceBarrageHalfRoute * 2 + 1; i++)
                {
                    _produceBarrageWeight.Add(_produceBarrageBaseWeight);
                }

                _produceBarrageRoute = new List<float>();
                // The lane step is range.y / (2H + 1). With offset.y = 1, range.y = 5 and H = 2
                // the step is 1 and the routes are [1, 0, 2, -1, 3]: the middle first, then each
                // pair below and above.
                _produceBarrageRoute.Add(_produceBarrageOffset.y);
                for (int i = 1; i < _produceBarrageHalfRoute + 1; i++)
                {
                    _produceBarrageRoute.Add(_produceBarrageOffset.y + -i * (_produceBarrageRange.y / (_produceBarrageHalfRoute * 2 + 1)));
                    _produceBarrageRoute.Add(_produceBarrageOffset.y + i * (_produceBarrageRange.y / (_produceBarrageHalfRoute * 2 + 1)));
                }

                _redBonusUIDList = new ValueVector();
            }

            // With a loading screen and outside a tutorial, the loading layer is told loading is
            // over. Otherwise single builds keep horizontal movement off and LoadingEnd shows the
            // start countdown directly.
            if (Global.g_PlayerManager().LoadingObject != null && !isTutorial())
            {
                LoadingLayer loadingObj = Global.g_PlayerManager().LoadingObject.GetComponentInChildren<LoadingLayer>();
                loadingObj.LoadingOver();
            }
            else
            {
                if (Global.g_PlayerManager().singleVersion)
                {
                    Global.g_PlayerManager().EnableVelocityX = false;
                }
                LoadingEnd();
            }
            SetGameBgm();
        }
        
        /// <summary>
        /// Passes null to the sound manager; subclasses can override this to pick their own music.
        /// </summary>
        public virtual void SetGameBgm()
        {
            Global.g_SoundManager().SetGameBgm(null);
        }
        /// <summary>
        /// init barragecofig paketdatafield
        /// </summary>
        private void InitBarrageConfig()
        {
            // Every value comes from the barrage config table by key; Start calls this only
            // outside PVE.
            DataManager datamgr = Global.g_DataManager();
            _produceBarrageDuration = (float)datamgr.GetBarrageConfig("BarrageWaveInterval").AsDouble();
            _produceBarrageCount = datamgr.GetBarrageConfig("BarrageNumInWave").AsInt();
            _produceBarrageOffset = new Vector2((float)datamgr.GetBarrageConfig("BarrageGeneralPosX").AsDouble(), (float)datamgr.GetBarrageConfig("BarrageGeneralPosY").AsDouble());
            _produceBarrageRange = new Vector2((float)datamgr.GetBarrageConfig("BarrageGeneralRectX").AsDouble(), (float)datamgr.GetBarrageConfig("BarrageGeneralRectY").AsDouble());
            _produceBarrageHalfRoute = datamgr.GetBarrageConfig("BarrageLineNum").AsInt();
            _produceBarrageBaseWeight = datamgr.GetBarrageConfig("LineBaseWeight").AsInt();
            _prodeceBarrageAddWeight = datamgr.GetBarrageConfig("WeightIncreasing").AsInt();
            _barrageLayDownTime = (float)datamgr.GetBarrageConfig("BarrageLayDownTime").AsDouble();

            _maxBonusCount = datamgr.GetBarrageConfig("BonusMaxNum").AsInt();
            _getBonusDeltaTime = datamgr.GetBarrageConfig("BonusGetInterval").AsInt();
            _produceRedBonusCount = datamgr.GetBarrageConfig("BonusNumInWave").AsInt();
            _bonusIntervalWaveMin = datamgr.GetBarrageConfig("BonusIntervalWaveMin").AsInt();
            _bonusIntervalWaveMax = datamgr.GetBarrageConfig("BonusIntervalWaveMax").AsInt();
            // Random.Range on integers excludes its upper bound, so adding 1 makes max reachable;
            // with min 2 and max 4, the first bonus wave comes after 2, 3 or 4 waves.
            _bonusIntervalWave = Random.Range(_bonusIntervalWaveMin, _bonusIntervalWaveMax + 1);
        }

        public virtual void InitPool()
        {
            // Clearing drops the entries, not the objects they point to.
            mBarrageItemPool.Clear();
            mCloudItemPool.Clear();
            mEnvItemPool.Clear();
            mSkillItemPool.Clear();

            // The parent objects are created once and reused if InitPool runs again.
            if (mItemPoolParent == null)
            {
                mItemPoolParent = new GameObject();
                mItemPoolParent.name = "ItemPool";
            }
            if (mSkillPoolParent == null)
            {
                mSkillPoolParent = new GameObject();
                mSkillPoolParent.name = "SkillItemPool";
            }
            if (_barrageParent == null)
            {
                _barrageParent = new GameObject();
                _barrageParent.name = "Barrage";
            }


            // 弹幕资源池
            const int kBarragePoolMaxCount = 10;
            // Ten barrage items, each given a trigger BoxCollider2D so that OverlapPointAll in
            // Update can find them when tapped; they start inactive and not handed out.
            GameObject barrageGameObject = Resources.Load("Prefabs/GameObject/GameItem/BarrageItem") as GameObject;
            for (int i = 0; i < kBarragePoolMaxCount; i++)
            {
                GameObject barrageItem = Instantiate(barrageGameObject) as GameObject;
                BoxCollider2D box = barrageItem.AddComponent<BoxCollider2D>();
                box.isTrigger = true;
                barrageItem.transform.parent = _barrageParent.transform;
                mBarrageItemPool.Add(barrageItem, false);
                barrageItem.SetActive(false);
            }

            //负面道具资源池
            const int kCloudPoolMaxCount = 40;
            // Forty cloud items, parked inactive under the item pool parent.
            GameObject cloudGameObject = Resources.Load("Prefabs/GameObject/GameItem/CloudItem") as GameObject;
            for (int i = 0; i < kCloudPoolMaxCount; i++)
            {
                GameObject cloudItem = Instantiate(cloudGameObject) as GameObject;
                cloudItem.transform.parent = mItemPoolParent.transform;
                mCloudItemPool.Add(cloudItem, false);
                cloudItem.SetActive(false);
            }

            // ItemType values 0 to 17 are scanned, with five objects each; the checks below skip
            // types that never use a pooled object and types that only a certain boss uses.
            const int kEnvItemPoolMaxCount = 18;
            const int kEveryItemPoolCount = 5;
            for (int i = 0; i < kEnvItemPoolMaxCount; i++)
            {
                ItemType tmptype = (ItemType)i;

                // SALT, DIALOGBOX and FLYINGSHOE are handled in ShowItem without a pooled object.
                if (tmptype == ItemType.SALT || tmptype == ItemType.DIALOGBOX || tmptype == ItemType.FLYINGSHOE)
                {
                    continue;
                }
                else if (tmptype == ItemType.TRAP)
                {
                    // TRAP is pooled only in boss mode against a BossKingNewBlashPlayerController;
                    // the empty branch lets that case fall through to pool creation.
                    if (IsBossMode())
                    {
                        if ((this as GameLayerPVE).GetBossPlayerController() is BossKingNewBlashPlayerController)
                        {

                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
                else if (tmptype == ItemType.FREEZETRAP)
                {
                    // FREEZETRAP is pooled only in boss mode against a BossMrKongPlayerController.
                    if (IsBossMode())
                    {
                        if ((this as GameLayerPVE).GetBossPlayerController() is BossMrKongPlayerController)
                        {

                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
                else if (tmptype == ItemType.FLAMETRAP)
                {
                    // FLAMETRAP has the same condition as FREEZETRAP.
                    if (IsBossMode())
                    {
                        if ((this as GameLayerPVE).GetBossPlayerController() is BossMrKongPlayerController)
                        {

                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
                else if(tmptype == ItemType.TOOTWOMANCARD)
                {
                    // TOOTWOMANCARD only shows a HUD card in ShowItem, so it gets no pool.
                    continue;
                }

                mEnvItemPool.Add(tmptype, new Dictionary<GameObject, bool>());

                // The prefab name comes from the item's client config, looked up by the type's
                // index.
                ValueMap tmpItem = Singleton<DataManager>.getInstance().getItemClientInfo(i);
                string prefabName = tmpItem["ItemPrefabName"].AsString();
                GameObject tmpEnvGameObject = Resources.Load("Prefabs/GameObject/GameItem/" + prefabName) as GameObject;
                for (int j = 0; j < kEveryItemPoolCount; j++)
                {
                    GameObject tmpItemGameObject = Instantiate(tmpEnvGameObject) as GameObject;
                    TriggerObject item = tmpItemGameObject.GetComponent<TriggerObject>();
                    // Objects without a TriggerObject are still pooled, just without the type
                    // stamp.
                    if (item != null)
                    {
                        item.TOItemType = tmptype;
                    }
                    
                    tmpItemGameObject.transform.parent = mItemPoolParent.transform;
                    // Parked far below the track before being switched off.
                    tmpItemGameObject.transform.position = Vector3.up * (-1000.0f);
                    mEnvItemPool[tmptype].Add(tmpItemGameObject, false);
                    tmpItemGameObject.SetActive(false);
                }
            }

            const int kSkillItemPoolMaxCount = 12;
            const int kEverySkillItemPoolCount = 5;
            // SkillType values 0 to 11 are scanned, with five objects each, apart from the types
            // skipped below.
            for (int i = 0; i < kSkillItemPoolMaxCount; i++)
            {
                SkillType tmptype = (SkillType)i;
                // 通天塔子弹2 - 忍术蓄力
                if (tmptype == SkillType.LIJINGATTACK2 ||
                    tmptype == SkillType.LIJINGATTACK3)
                {
                    continue;
                }
                // 汪汪子弹
                if (tmptype == SkillType.FROGRUSH)
                {
                    // FROGRUSH is pooled only in boss mode against a
                    // BossQueenSnakePlayerController; NUCLEAR below is pooled only against a
                    // BossKingNewBlashPlayerController.
                    if (IsBossMode())
                    {
                        if ((this as GameLayerPVE).GetBossPlayerController() is BossQueenSnakePlayerController)
                        {

                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
                // 小砖家子弹
                if (tmptype == SkillType.NUCLEAR)
                {
                    if (IsBossMode())
                    {
                        if ((this as GameLayerPVE).GetBossPlayerController() is BossKingNewBlashPlayerController)
                        {

                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
                mSkillItemPool.Add(tmptype, new Dictionary<GameObject, bool>());

                // 技能子弹prefab名称在技能技能配置表中取，和RoleID一一对应
                string prefabName = Global.g_DataManager().GetPrefabByIndex("SkillItemPrefab", i);
                // The skill prefab name comes from the SkillItemPrefab table, indexed by the skill
                // type's value.
                GameObject tmpSkillGameObject = Resources.Load("Prefabs/GameObject/GameItem/" + prefabName) as GameObject;
                for (int j = 0; j < kEverySkillItemPoolCount; j++)
                {
                    GameObject tmpItemGameObject = Instantiate(tmpSkillGameObject) as GameObject;
                    TriggerObject skill = tmpItemGameObject.GetComponent<TriggerObject>();
                    if (skill != null)
                    {
                        skill.TOSkillType = tmptype;
                    }
                    tmpItemGameObject.transform.parent = mSkillPoolParent.transform;
                    tmpItemGameObject.transform.position = Vector3.up * (-1000.0f);
                    mSkillItemPool[tmptype].Add(tmpItemGameObject, false);
                    tmpItemGameObject.SetActive(false);
                }
            }
            Debug.Log("Init Pool!");
        }

        public GameObject GetEnvItemFromPool(ItemType itemType, string prefabName)
        {
            // A type without a pool logs an error and returns null.
            if (mEnvItemPool.ContainsKey(itemType))
            {
                bool full = false;
                // The first free entry is flagged as handed out and returned as it is; it is not
                // activated here.
                foreach (KeyValuePair<GameObject, bool> tmpValue in mEnvItemPool[itemType])
                {
                    if (tmpValue.Key.activeSelf == false && tmpValue.Value == false)
                    {
                        full = true;
                        mEnvItemPool[itemType][tmpValue.Key] = true;
                        return tmpValue.Key;
                    }
                }
                // When every entry is busy, a new object is built from prefabName, flagged as
                // handed out and added to the pool, so the pool grows with demand.
                if (!full)
                {
                    GameObject tmplGameObject = Instantiate(Resources.Load("Prefabs/GameObject/GameItem/" + prefabName) as GameObject) as GameObject;
                    tmplGameObject.transform.parent = mItemPoolParent.transform;
                    mEnvItemPool[itemType].Add(tmplGameObject, true);
                    TriggerObject item = tmplGameObject.GetComponent<TriggerObject>();
                    if (item != null)
                    {
                        item.TOItemType = itemType;
                    }
                    return tmplGameObject;
                }
                else
                {
                    Debug.LogError("Pool Error!");
                    return null;
                }
            }
            else
            {
                Debug.LogError("Invaild Item Type!");
                return null;
            }
        }

        public GameObject GetSkillItemFromPool(SkillType skillType)
        {
            // Same lookup and growth as GetEnvItemFromPool, except that a new object's prefab
            // comes from the SkillItemPrefab table for the skill type.
            if (mSkillItemPool.ContainsKey(skillType))
            {
                bool full = false;
                foreach (KeyValuePair<GameObject, bool> tmpValue in mSkillItemPool[skillType])
                {
                    if (tmpValue.Key.activeSelf == false && tmpValue.Value == false)
                    {
                        full = true;
                        mSkillItemPool[skillType][tmpValue.Key] = true;
                        return tmpValue.Key;
                    }
                }
                if (!full)
                {
                    GameObject tmplGameObject = Instantiate(Resources.Load("Prefabs/GameObject/GameItem/" + Global.g_DataManager().GetPrefabByIndex("SkillItemPrefab", (int)skillType)) as GameObject) as GameObject;
                    tmplGameObject.transform.parent = mSkillPoolParent.transform;
                    mSkillItemPool[skillType].Add(tmplGameObject, true);
                    TriggerObject skill = tmplGameObject.GetComponent<TriggerObject>();
                    if (skill != null)
                    {
                        skill.TOSkillType = skillType;
                    }
                    return tmplGameObject;
                }
                else
                {
                    Debug.LogError("Pool Error!");
                    return null;
                }
            }
            else
            {
                Debug.LogError("Invaild Skill Type!");
                return null;
            }
        }

        /// <summary>
        /// Moves an object back under the item pool parent; the handed-out flag is not changed
        /// here.
        /// </summary>
        public void ResetItemPoolParent(GameObject go)
        {
            go.transform.parent = mItemPoolParent.transform;
        }

        public void ResetSkillPoolParent(GameObject go)
        {
            go.transform.parent = mSkillPoolParent.transform;
        }

        /// <summary>
        /// Game time
        /// </summary>
        public void GameTime()
        {
            // InvokeRepeating in Start calls this once a second.
            Global.g_PlayerManager().gameRunTime++;
        }

        /// <summary>
        /// Show ResultLayer
        /// </summary>
        public virtual void ShowResultLayer()
        {
            // Spawns the PVP result screen; subclasses can override it.
            Instantiate(Resources.Load("Prefabs/UI/ResultLayer/PVP_AccountsLayer"));
        }

        /// <summary>
        /// Get localplayercontroller in player list
        /// </summary>
        /// <returns></returns>
        public PlayerController GetLocalPlayer()
        {
            // Returns the first controller flagged LocalPlayer, or null if there is none.
            foreach (PlayerController character in _playerList.Values)
            {
                if (character.LocalPlayer)
                {
                    return character;
                }
            }
            return null;
        }

        public BaseCharacter GetPlayerByUserID(int playerID)
        {
            // Returns the player's current character rather than the controller, or null for an
            // unknown id.
            foreach (PlayerController player in _playerList.Values)
            {
                if (player.UserID == playerID)
                {
                    return player.getCurrentCharacter();
                }
            }
            return null;
        }

        /// <summary>
        /// Get Localplayer's rank
        /// </summary>
        /// <returns></returns>
        public int GetLocalRank()
        {
            // Needs a local player; returns -1 once the local character has finished.
            return GetPlayerRank(GetLocalPlayer().UserID);
        }

        public bool IsPlayerAI(int userid)
        {
            foreach (PlayerController playerController in _playerList.Values)
            {
                if (playerController.AIPlayer && playerController.UserID == userid)
                {
                    return true;
                }
            }
            return false;
        }

        public List<PlayerController> GetAIPlayerList()
        {
            List<PlayerController> ai = new List<PlayerController>();
            foreach (PlayerController cur in _playerList.Values)
            {
                if (cur.AIPlayer)
                {
                    ai.Add(cur);
                }
            }
            return ai;
        }

        /// <summary>
        /// Input the playerID and return the player's rank
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public int GetPlayerRank(int userid)
        {
            // A finished racer gets -1. Otherwise the rank starts at 1 and goes up by one for each
            // other racer who has finished, is on a later lap, or is on the same lap further
            // right; a tie keeps the better rank. Example: this racer is on lap 2 at x 40, and the
            // others are on lap 3, lap 2 at x 55, and lap 2 at x 30; the rank is 3.
            if (GetPlayerByUserID(userid).RunOver)
            {
                return -1;
            }
            int circleNum = _playerInfo[userid]["circleNum"].AsInt();
            float positionX = (float)_playerInfo[userid]["positionX"].AsDouble();
            int rank = 1;

            // Loops over the _playerInfo keys but reads _playerList with the same key, so both
            // dictionaries must hold the same ids.
            foreach (int key in _playerInfo.Keys)
            {
                if (userid == key)
                {
                    continue;
                }

                if (_playerList[key].getCurrentCharacter().RunOver)
                {
                    ++rank;
                }
                else
                {
                    ValueMap curPlayerInfo = _playerInfo[key];
                    if (curPlayerInfo["circleNum"].AsInt() > circleNum)
                    {
                        ++rank;
                    }
                    else if (curPlayerInfo["circleNum"].AsInt() == circleNum && curPlayerInfo["positionX"].AsDouble() > positionX)
                    {
                        ++rank;
                    }
                }
            }

            return rank;
        }

        /// <summary>
        /// Input the playerID and return the player's former player's ID
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public int GetFormerPlayerID(int userid)
        {
            // Returns the id of the unfinished racer ranked exactly one place ahead, or the given
            // id when there is none, as for the leader. Ranks are worked out again for every
            // comparison.
            int formerid = userid;

            foreach (PlayerController cur in _playerList.Values)
            {
                if (cur.UserID == userid)
                {
                    continue;
                }

                if ((GetPlayerRank(cur.UserID) + 1 == GetPlayerRank(userid)) && (cur.getCurrentCharacter().RunOver == false))
                {
                    formerid = cur.UserID;
                    break;
                }
            }
            return formerid;
        }

        /// <summary>
        /// Get first player's ID in playerList
        /// </summary>
        /// <param name="targetPlayer"></param>
        /// <returns></returns>
        public int GetFirstPlayerID(PlayerController targetPlayer)
        {
            // Starts from the target and keeps the unfinished racer with the lowest rank. A
            // finished target has rank -1, which no one beats, so its own id comes back.
            int firstid = targetPlayer.UserID;
            int rank = GetPlayerRank(firstid);
            foreach (PlayerController cur in _playerList.Values)
            {
                if (GetPlayerRank(cur.UserID) < rank && (cur.getCurrentCharacter().RunOver == false))
                {
                    firstid = cur.UserID;
                    rank = GetPlayerRank(cur.UserID);
                }
            }
            return firstid;
        }

        /// <summary>
        /// Update info in every frame
        /// </summary>
        public virtual void Update() 
        {
            // Network messages and positions are refreshed before anything reads ranks or
            // positions this frame.
            UpdateNet();
            UpdatePlayerInfo();
            if (_beginGame)
            {
                // Wave timer: with a 3-second interval, frames adding up to 3 seconds trigger one
                // wave and the timer restarts at zero, dropping any overshoot.
                _currentGetBarrageTime += Time.deltaTime;
                if (_currentGetBarrageTime >= _produceBarrageDuration)
                {
                    _currentGetBarrageTime = 0.0f;
                    ProduceBarrage();
                    
                }
                _currentGetBonusTime += Time.deltaTime;
                // Bonus requests run on their own timer, and only when _maxBonusCount is positive.
                if (_currentGetBonusTime >= _getBonusDeltaTime && _maxBonusCount > 0)
                {
                    _currentGetBonusTime = 0.0f;
                    MonoSingleton<BarrageManager>.Instance.RequestBonusListFromServer(_maxBonusCount);
                }

                // A mouse click, or a first touch that has just begun, becomes a world point using
                // the camera's distance to z = 0 as depth, and every collider under that point is
                // checked.
                if (Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began))
                {
                    Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition + new Vector3(0, 0, -Camera.main.transform.position.z));
                    Collider2D[] col = Physics2D.OverlapPointAll(pos);
                    if (col.Length > 0)
                    {
                        foreach (Collider2D c in col)
                        {
                            BarrageItem bagin = c.transform.GetComponent<BarrageItem>();
                            // Only salt-tagged barrages still marked as a bonus count. The id is
                            // queued, the bonus opening and HUD are shown, and IsBonus is cleared
                            // so a second tap on the same barrage adds nothing.
                            if (c.tag == "salt" && bagin.IsBonus)
                            {
                                ValueMap map = new ValueMap();
                                map["red_bonus_id"] = new Value(bagin.RedBonusID);
                                _redBonusUIDList.Add(new Value(map));
                                bagin.BonusOpen();
                                GetLocalPlayer().CharacterHUD.ShowBonus();
                                bagin.IsBonus = false;
                            }
                        }
                    }
                }
            }
            // Runs every frame, outside the _beginGame check. Once the local character has
            // finished, the tapped bonus ids go to the server in one CMD_COLLECT_RED_BONUS
            // message, and the list is emptied so each id is sent once.
            if (GetLocalPlayer().getCurrentCharacter().RunOver && _redBonusUIDList.Count != 0)
            {
                ValueMap map = new ValueMap();
                map["red_bonus_list"] = new Value(_redBonusUIDList);
                Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_COLLECT_RED_BONUS, map);
                _redBonusUIDList.Clear();
            }
        }

        /// <summary>
        /// Update net message in subclass
        /// </summary>
        protected virtual void UpdateNet() { Global.g_InteractiveManager().NetMessageUpdate(); }

        /// <summary>
        /// Update positionx in player's every frame
        /// </summary>
        protected void UpdatePlayerInfo()
        {
            // Copies each controller's x into _playerInfo so that ranking uses this frame's
            // positions; circleNum is not changed here.
            foreach (PlayerController player in _playerList.Values)
            {
                _playerInfo[player.UserID]["positionX"] = new Value(player.transform.position.x);
            }
        }

        /// <summary>
        /// Shows the bubble and plays the sound for any item, then sets up the item's effect. Most
        /// types take a pooled object, place it at an offset from the user's position controller,
        /// copy values from the item's client config and activate it. DIALOGBOX and TOOTWOMANCARD
        /// skip the switch and are handled at the end.
        /// </summary>
        public void ShowItem(BaseCharacter useItemObject, ItemType type, string itemuid, int target_userid = 0, int ufo_time = 0)
        {
            // 显示道具气泡
            if (useItemObject.PlayerCtl.BubbleController != null)
            {
                useItemObject.PlayerCtl.BubbleController.GetComponent<ItemBubbleController>().ShowUseItemBubble(type);
            }
            // 显示道具音效
            if (useItemObject.SoundController != null)
            {
                useItemObject.SoundController.PlayUseItemSoundEffect(type);
            }

            // These two types need no config-driven object in the switch.
            if (type != ItemType.DIALOGBOX && type != ItemType.TOOTWOMANCARD)
            {
                // 取道具参数
                ValueMap tmpItem = Singleton<DataManager>.getInstance().getItemClientInfo((int)type);
                // Every other type reads its config row by type value; ItemPrefabName names the
                // prefab used if the pool has to grow.
                string prefabName = tmpItem["ItemPrefabName"].AsString();
                GameObject tmpGameObject;
                switch (type)
                {
                    case ItemType.DART: // 飞镖
                    case ItemType.EXTRA_DART:
                        // 从资源池取对象，会激活对象                                              
                        GameObject tmpDartGameObject1 = GetEnvItemFromPool(type, prefabName);
                        // A dart starts at the user's dart offset, belongs to the user through
                        // collisionRole, and takes its lifetime and speeds from config along with
                        // the user's power change.
                        DartItem tmpDart = tmpDartGameObject1.GetComponent<DartItem>();
                        Vector3 pos = useItemObject.transform.position + useItemObject.positionController._dartPos;
                        tmpDartGameObject1.transform.position = pos;
                        tmpDart.collisionRole = useItemObject;
                        // Set item uid for counter collision
                        tmpDartGameObject1.GetComponent<TriggerObject>().ItemUID = itemuid;
                        // Change item power according to skill and role config
                        tmpDart.powerChange = useItemObject.getItemPowerChange();
                        tmpDart.LifeCircle = (float)tmpItem["Duration"].AsDouble();
						tmpDart.ForwardSpeed = (float)tmpItem["ForwardSpeed"].AsDouble();
                        tmpDart.UpwardSpeed = (float)tmpItem["UpwardSpeed"].AsDouble();
                        tmpDartGameObject1.transform.parent = _allItemNode.transform;
                        // In boss mode, darts thrown by these two bosses get a negated forward
                        // speed, so they fly the other way.
                        if (IsBossMode())
                        {
                            if (useItemObject is BossKingNewBlashCharacter ||
                                useItemObject is BossMrKongCharacter)
                            {
                                tmpDart.ForwardSpeed *= -1;
                            }
                        }

                        tmpDart.Active();

                        // DART and EXTRA_DART differ only in the appear sound.
                        if (type == ItemType.DART)
                        {
                            Global.g_SoundManager().PlayItemSoundEffect(tmpDartGameObject1, tmpDart._appearSound, false, true);
                        }
                        else
                        {
                            Global.g_SoundManager().PlayItemSoundEffect(tmpDartGameObject1, tmpDart._extraAppearSound, false, true);
                        }
                        break;

                    case ItemType.UFO:
                        // A UFO goes to every other racer who has not finished, has no UFO yet and
                        // is not a CharacterDogCharacter. Each one gets its own pooled object,
                        // parented to that racer so it follows them, and all of them share the
                        // same itemuid.
                        foreach (PlayerController tmppc in _playerList.Values)
                        {
                            if (tmppc.UserID != useItemObject.PlayerCtl.UserID && tmppc.ufoItem == null && !tmppc.getCurrentCharacter().RunOver)
                            {
                                if (tmppc.getCurrentCharacter() is CharacterDogCharacter)
                                {
                                    continue;
                                }
                                BaseCharacter useObject = tmppc.getCurrentCharacter();
                                useObject.PlayerCtl.ufoItem = GetEnvItemFromPool(type, prefabName);
                                UFO tmpUFO = useObject.PlayerCtl.ufoItem.GetComponent<UFO>();
                                Vector3 ufo_pos = useObject.transform.position + useObject.positionController._ufoPos;
                                useObject.PlayerCtl.ufoItem.transform.position = ufo_pos;
                                tmpUFO.User = useItemObject;
                                tmpUFO.ufoTime = tmpItem["Duration"].AsInt();
                                tmpUFO.SpeedDownValue = (float)tmpItem["ReduceSpeed"].AsDouble();
                                tmpUFO.HurtCount = tmpItem["HurtCount"].AsInt();
                                // Set item uid for counter collision
                                useObject.PlayerCtl.ufoItem.GetComponent<TriggerObject>().ItemUID = itemuid;
                                useObject.PlayerCtl.ufoItem.transform.parent = tmppc.transform;
                                tmpUFO.Active();
                            }
                        }
                        break;

                    case ItemType.SHIELD:          //护盾
                    case ItemType.PERFECT_SHIELD:  //完美护盾
                        // 删除原有的护盾对象
                        if (useItemObject.PlayerCtl.ShieldEffect != null)
                        {
                            // Any existing shield is destroyed and dropped first, so a player
                            // holds at most one shield object.
                            useItemObject.PlayerCtl.ShieldEffect.GetComponent<ShieldItem>().DestroyShield();
                            useItemObject.PlayerCtl.ShieldEffect = null;
                        }
                        GameObject tmpShieldEffect = GetEnvItemFromPool(type, prefabName);
                        ShieldItem tmpShield = tmpShieldEffect.GetComponent<ShieldItem>();
                        tmpShield.Active();
                        Vector3 shield_pos = useItemObject.transform.position + useItemObject.positionController._shieldPos;
                        tmpShieldEffect.transform.position = shield_pos;
                        // Grade, lifetime and type come from config; in this code only the appear
                        // sound depends on which of the two shield types was used.
                        tmpShield.ShieldGrade = tmpItem["ShieldGrade"].AsInt();
                        tmpShield.lifeCircle = (float)tmpItem["Duration"].AsDouble();
                        tmpShield.ShieldType = type;
                        tmpShield.PlayerController = useItemObject.PlayerCtl;
                        useItemObject.PlayerCtl.ShieldEffect = tmpShieldEffect;
                        // Set item uid for counter collision
                        useItemObject.PlayerCtl.ShieldEffect.GetComponent<TriggerObject>().ItemUID = itemuid;
                        // Parented to the user's controller so the shield moves with them.
                        useItemObject.PlayerCtl.ShieldEffect.transform.parent = useItemObject.PlayerCtl.transform;
                        if (type == ItemType.SHIELD)
                        {
                            Global.g_SoundManager().PlayItemSoundEffect(useItemObject.PlayerCtl.ShieldEffect, tmpShield._appearSound, false, true);
                        }
                        else
                        {
                            Global.g_SoundManager().PlayItemSoundEffect(useItemObject.PlayerCtl.ShieldEffect, tmpShield._perfectAppearSound, false, true);
                        }
                        break;

                    case ItemType.DOG:
                        // The item appears near the user, but the hit goes to target_userid, and
                        // only when that character accepts it through CanHitedByHuangFeiHong.
                        GameObject tmpHuangFeiHongItem = GetEnvItemFromPool(type, prefabName);
                        Vector3 dog_pos = useItemObject.transform.position + useItemObject.positionController._huangFeiHongPos;
                        tmpHuangFeiHongItem.transform.position = dog_pos;
                        tmpHuangFeiHongItem.GetComponent<TriggerObject>().ItemUID = itemuid;
                        tmpHuangFeiHongItem.GetComponent<HuangFeiHongItem>().InUserObject = true;
                        tmpHuangFeiHongItem.GetComponent<HuangFeiHongItem>().Active();
                        BaseCharacter target_character = GetPlayerByUserID(target_userid);
                        if (target_character.CanHitedByHuangFeiHong())
                        {
                            target_character.CounterItem(tmpHuangFeiHongItem);
                        }
                        break;
                    case ItemType.RICECOOK:
                        // The rice cooker is placed at the user's offset and left under the item
                        // root.
                        GameObject tmpRiceCookerItem = GetEnvItemFromPool(type, prefabName);
                        Vector3 cooker_pos = useItemObject.transform.position + useItemObject.positionController._riceCookerPos;
                        tmpRiceCookerItem.transform.position = cooker_pos;
                        tmpRiceCookerItem.GetComponent<TriggerObject>().ItemUID = itemuid;
                        tmpRiceCookerItem.transform.parent = _allItemNode.transform;
                        tmpRiceCookerItem.GetComponent<RiceCookerItem>().Active();
                        break;

                    case ItemType.CLOUD:
                        // The cloud is tied to the user's controller; OffsetY, DailyTime, CDTime,
                        // Waves and RandomRadius come straight from config.
                        GameObject tmpCloudEffect = GetEnvItemFromPool(type, prefabName);
                        CloudController tmpcloud = tmpCloudEffect.GetComponent<CloudController>();
                        tmpcloud.PlayerController = useItemObject.PlayerCtl;
                        tmpcloud.OffsetY = (float)tmpItem["OffsetY"].AsDouble();
                        tmpcloud.DailyTime = (float)tmpItem["DailyTime"].AsDouble();
                        tmpcloud.CdTime = (float)tmpItem["CDTime"].AsDouble();
                        tmpcloud.Counts = (float)tmpItem["Waves"].AsDouble();
                        tmpcloud.RandomRadius = (float)tmpItem["RandomRadius"].AsDouble();
                        tmpcloud.Active();
                        Global.g_SoundManager().PlayItemSoundEffect(tmpCloudEffect, tmpcloud._appearSound, false, true);
                        break;

                    case ItemType.SALT:
                        if (useItemObject.PlayerCtl.LocalPlayer) // 给自己发送弹幕不作处理，已在子弹的发送处做处理
                        {
                            return;
                        }
                        // Salt thrown by another racer: that racer's HUD shows the salt effect if
                        // they are still running, then the salt wave fields are overwritten, so a
                        // newer salt replaces any salt waves still pending.
                        if (!useItemObject.RunOver)
                        {
                            useItemObject.PlayerCtl.CharacterHUD.ShowSaltBarrage();
                        }
                        int tmpc = tmpItem["BarrageFill"].AsInt(); // 首次弹幕数
                        _saltBarrageCount = tmpItem["BarrageCount"].AsInt(); // 每波弹幕数量
                        _saltBarrageWave = tmpItem["BarrageWave"].AsInt(); // 弹幕波数
                        // BarrageFill barrages are queued at once. Each reads CurrentItemUseTime
                        // afresh, so with the counter at 4 and user 1003 the first gets "5_1003"
                        // and the second "6_1003". Font colour and size are drawn from each
                        // entry's min to max, both inclusive.
                        for (int i = 0; i < tmpc; i++)
                        {
                            ValueMap barrage = new ValueMap();
                            barrage ["userid"] = new Value(useItemObject.PlayerCtl.UserID);
                            barrage ["salt_userid"] = new Value(Global.g_GameLayer().CurrentItemUseTime.ToString() + "_" + useItemObject.PlayerCtl.UserID);
                            ValueMap tmpMap = Global.g_DataManager().GetRandomSaltBarrage();
                            barrage ["barrage_content"] = new Value(Global.g_DataManager().GetChineseString(tmpMap["Barrage"].AsString()));
                            barrage ["font_color"] = new Value(Random.Range(tmpMap["FontColorMin"].AsInt(), tmpMap["FontColorMax"].AsInt() + 1));
                            barrage ["font_size"] = new Value(Random.Range(tmpMap["FontSizeMin"].AsInt(), tmpMap["FontSizeMax"].AsInt() + 1));
                            MonoSingleton<BarrageManager>.Instance.AddBarrageToList(barrage); //调用子弹管理类添加弹幕方法
                        }
                        break;

                    case ItemType.JINDOUCLOUD: //筋斗云
                        // The flight values are stored on the user's character, and the cloud
                        // object is given the user's controller.
                        useItemObject.JinDouCloudUpdate = true;
                        tmpGameObject = GetEnvItemFromPool(type, prefabName);
                        Vector3 jindou_oldpos;
                        jindou_oldpos = useItemObject.transform.position + useItemObject.positionController._jinDouCloudFlyInOffset;
                        tmpGameObject.transform.position = jindou_oldpos;
                        JinDouCloud tmpJinDouCloud = tmpGameObject.GetComponent<JinDouCloud>();
                        tmpJinDouCloud.UsePlayer = useItemObject.PlayerCtl;
                        useItemObject.JinDouCloudFlyTime = (float)tmpItem["Duration"].AsDouble();
                        useItemObject.JinDouCloudSpeedX = (float)tmpItem["JinDouCloudSpeedX"].AsDouble();
                        useItemObject.JinDouStageOneSpeedY = (float)tmpItem["JinDouCloudSpeedY"].AsDouble();
                        useItemObject.JinDouStageThreeSpeedY = (float)tmpItem["JinDouCloudDownY"].AsDouble();
                        useItemObject.JinDouCloudFlyHeight = (float)tmpItem["JinDouCloudFlyHeight"].AsDouble();
                        useItemObject.JinDouCloudSwingA = (float)tmpItem["JinDouCloudSwingA"].AsDouble();
                        useItemObject.JinDouCloudSwingCyc = (float)tmpItem["JinDouCloudSwingCyc"].AsDouble();
                        tmpJinDouCloud.Active();
                        Global.g_SoundManager().PlayItemSoundEffect(tmpGameObject, tmpJinDouCloud._appearSound, false, true);
                        break;
                    case ItemType.FLYINGSHOE: //飞天鞋
                        // Flying shoes only set a flag and values on the controller; nothing is
                        // spawned.
                        useItemObject.PlayerCtl.FlyingShoeFlag = true;
                        useItemObject.PlayerCtl.FlyingShoeDuration = (float)tmpItem["Duration"].AsDouble();
                        useItemObject.PlayerCtl.FlyingShoeSpeed = (float)tmpItem["SpeedUp"].AsDouble();
                        break;
                    case ItemType.TRAP:
                        // Trap lifetime and lay-down time come from the user cast to
                        // BossKingNewBlashCharacter, so this case expects that boss as the user.
                        tmpGameObject = GetEnvItemFromPool(type, prefabName);
                        Vector3 treap_pos;
                        treap_pos = useItemObject.transform.position + useItemObject.positionController._trapPos;
                        tmpGameObject.transform.position = treap_pos;
                        tmpGameObject.GetComponent<TriggerObject>().ItemUID = itemuid;
                        // 新国王子弹有所不同
                        tmpGameObject.GetComponent<TrapItem>().LifeCircle = (useItemObject as BossKingNewBlashCharacter).GetTrapLifeTime();
                        tmpGameObject.GetComponent<TrapItem>().LayDownTime = (useItemObject as BossKingNewBlashCharacter).GetTrapLayDownTime();
                        tmpGameObject.transform.parent = _allItemNode.transform;
                        tmpGameObject.GetComponent<TrapItem>().Active();
                        break;
                    case ItemType.FREEZETRAP:
                        // Freeze trap lifetime, slowdown and its duration come from the user as a
                        // BossMrKongCharacter.
                        tmpGameObject = GetEnvItemFromPool(type, prefabName);
                        Vector3 freezetrap_pos;
                        freezetrap_pos = useItemObject.transform.position + useItemObject.positionController._freezeTrapPos;
                        tmpGameObject.transform.position = freezetrap_pos;
                        tmpGameObject.GetComponent<TriggerObject>().ItemUID = itemuid;
                        // 新国王子弹有所不同
                        tmpGameObject.GetComponent<FreezeTrapItem>().LifeCircle = (useItemObject as BossMrKongCharacter).GetFreezeTrapLifeTime();
                        tmpGameObject.GetComponent<FreezeTrapItem>().SpeedReduce = (useItemObject as BossMrKongCharacter).GetFreezeTrapSpeedReduce();
                        tmpGameObject.GetComponent<FreezeTrapItem>().FreezeDuration = (useItemObject as BossMrKongCharacter).GetFreezeTrapSpeedRedDuration();
                        tmpGameObject.transform.parent = _allItemNode.transform;
                        tmpGameObject.GetComponent<FreezeTrapItem>().Active();
                        break;
                    case ItemType.FLAMETRAP:
                        // Flame trap lifetime and lay-down time also come from the user as a
                        // BossMrKongCharacter.
                        tmpGameObject = GetEnvItemFromPool(type, prefabName);
                        Vector3 flametrap_pos;
                        flametrap_pos = useItemObject.transform.position + useItemObject.positionController._flameTrapPos;
                        tmpGameObject.transform.position = flametrap_pos;
                        tmpGameObject.GetComponent<TriggerObject>().ItemUID = itemuid;
                        // 新妈妈子弹有所不同
                        tmpGameObject.GetComponent<FlameTrapItem>().LifeCircle = (useItemObject as BossMrKongCharacter).GetFlameTrapLifeTime();
                        tmpGameObject.GetComponent<FlameTrapItem>().LayDownTime = (useItemObject as BossMrKongCharacter).GetFlameTrapLayDownTime();
                        tmpGameObject.transform.parent = _allItemNode.transform;
                        tmpGameObject.GetComponent<FlameTrapItem>().Active();
                        break;
                    case ItemType.TOOTWOMANRENAME:
                        // While a shield is up, the rename only weakens the shield and the method
                        // stops here.
                        if (useItemObject.PlayerCtl.ShieldEffect != null)
                        {
                            useItemObject.PlayerCtl.ReduceShieldEffect();
                            // 防止护盾异常情况
                            return;
                        }
                        // 增加持续时间
                        if (useItemObject.PlayerCtl.RenameItem != null)
                        {
                            // A rename already showing just has its duration refilled; otherwise a
                            // new one is attached at the user's nickname offset and parented to
                            // their controller.
                            useItemObject.PlayerCtl.CurrentRenameDuraion = useItemObject.PlayerCtl.RenameDuration;
                        }
                        else
                        {
                            tmpGameObject = GetEnvItemFromPool(type, prefabName);
                            Vector3 rename_pos;
                            rename_pos = useItemObject.transform.position + useItemObject.positionController._nickNamePos;
                            tmpGameObject.transform.position = rename_pos;
                            tmpGameObject.transform.parent = useItemObject.PlayerCtl.transform;
                            useItemObject.PlayerCtl.RenameItem = tmpGameObject;
                            useItemObject.PlayerCtl.CurrentRenameDuraion = useItemObject.PlayerCtl.RenameDuration;
                            tmpGameObject.GetComponent<TriggerObject>().Active();
                        }
                        break;
                    case ItemType.TOOTWOMANHORSE:
                        // The horse is taken from this layer's pool through the global accessor
                        // and parented to the item root.
                        tmpGameObject = Global.g_GameLayer().GetEnvItemFromPool (ItemType.TOOTWOMANHORSE, prefabName);
                        Vector3 horse_pos;
                        horse_pos = useItemObject.transform.position + useItemObject.positionController._horsePos;
                        tmpGameObject.transform.position = horse_pos;
                        tmpGameObject.GetComponent<TriggerObject>().ItemUID = itemuid;
                        tmpGameObject.GetComponent<TooTwoManHorse>().HorseHitLayDownTime = useItemObject.PlayerCtl.HorseHitLayDownTime;
                        tmpGameObject.transform.parent = Global.g_GameLayer().AllItemNode.transform;
                        tmpGameObject.GetComponent<TooTwoManHorse>().Active();
                        // The user is told about the counter item under the same uid.
                        useItemObject.NotifyCounterItem(ItemType.TOOTWOMANHORSE, itemuid);

                        // When an AI threw it, the part of itemuid after the first underscore is
                        // read as the target's user id; for "7_1003" that is 1003. If that id is
                        // the local user, the local character counters the horse.
                        if (useItemObject.PlayerCtl.AIPlayer && itemuid != null)
                        {
                            PlayerController cur = Global.g_GameLayer().GetLocalPlayer();
                            int cur_id = cur.UserID;
                            int aim_id = int.Parse(itemuid.Split('_')[1]);
                            if (cur_id == aim_id)
                            {
                                cur.getRealCharacter().itemCountered(useItemObject.PlayerCtl.UserID, itemuid, ItemType.TOOTWOMANHORSE);
                            }
                        }
                        break;
                }
            }

            // Dialog box: a local target that is still running and allowed to move gets a click
            // count from config and the handle animation. The target's HUD shows the box if it has
            // a HUD and has not finished.
            if (type == ItemType.DIALOGBOX)
            {
                if (GetLocalPlayer().UserID == target_userid && !GetLocalPlayer().getCurrentCharacter().RunOver && Global.g_PlayerManager().EnableVelocityX)
                {
                    ValueMap tmpItem = Singleton<DataManager>.getInstance().getItemClientInfo((int)type);
                    Global.g_HUDLayer().ClickCount = tmpItem["ClickCount"].AsInt();
                    Global.g_HUDLayer().PlayHandleAnimation();
                }
                if (!GetPlayerByUserID(target_userid).RunOver && GetPlayerByUserID(target_userid).PlayerCtl.CharacterHUD != null)
                {
                    GetPlayerByUserID(target_userid).PlayerCtl.CharacterHUD.ShowDialogBox();
                }
            }
            else if (type == ItemType.TOOTWOMANCARD) // 显示商业联系
            {
                // The business card shows on the HUD only for the local user, for the controller's
                // CardDuration.
                if (useItemObject.PlayerCtl.LocalPlayer)
                {
                    Global.g_HUDLayer().ShowBusinessCard(useItemObject.PlayerCtl.CardDuration);
                }
            }
        }

        /// <summary>
        /// A skill either comes from the skill pool and is set up from the user's character, cast
        /// to the class that owns the skill, or is built by the character itself under the item
        /// root. Skill types without a case do nothing.
        /// </summary>
        public void ShowSkillItem(BaseCharacter useItemObject, SkillType type, string skilluid, Vector3 skillItemPos = default(Vector3))
        {
            switch (type)
            {
                case SkillType.FROG:
                    GameObject tmpFrogItem = GetSkillItemFromPool(type);
                    // Frog time and back speed come from the user as a QueenSnakeCharacter.
                    tmpFrogItem.transform.position = useItemObject.transform.position + useItemObject.positionController._frogPos;
                    FrogItem tmpfrogItemBullet = tmpFrogItem.GetComponent<FrogItem>();
                    tmpfrogItemBullet.ItemUID = skilluid;
                    tmpfrogItemBullet.transform.parent = _allItemNode.transform;
                    tmpfrogItemBullet.frogTime = (useItemObject as QueenSnakeCharacter).getFrogTime();
                    tmpfrogItemBullet.frogBackSpeed = (useItemObject as QueenSnakeCharacter).getFrogBackSpeed();
                    tmpfrogItemBullet.Active();
                    break;

                case SkillType.SLAP:
                    GameObject itemNataAttack = GetSkillItemFromPool(type);
                    NaTaAttackItem ItemNataAttackScript = itemNataAttack.GetComponent<NaTaAttackItem>();

                    // The slap starts at the user's own position; its lay-down time comes from
                    // NaTaNewCharacter.
                    Vector3 pos = useItemObject.transform.position;
                    itemNataAttack.transform.position = pos;
                    ItemNataAttackScript.ItemUID = skilluid;
                    itemNataAttack.transform.parent = _allItemNode.transform;

                    ItemNataAttackScript.UserID = useItemObject.PlayerCtl.UserID;

                    ItemNataAttackScript.LayDownTime = ((NaTaNewCharacter)useItemObject).getNataSlapTime();
                    ItemNataAttackScript.Active();

                    break;
                case SkillType.LIJINGATTACK1: //通天塔技能1 - 百变大咖秀子弹
                case SkillType.LIJINGATTACK2: //通天塔技能1 - 忍术蓄力子弹
                case SkillType.LIJINGATTACK3: //通天塔技能1 - 录剑子弹开始显示 
                    // All three LiJing attacks share one setup, with the sword catch time taken
                    // from LiJingCharacter.
                    GameObject itemLijingAttack = GetSkillItemFromPool(type);
                    LiJingAttackItem ItemLijingAttackScript = itemLijingAttack.GetComponent<LiJingAttackItem>();

                    pos = useItemObject.transform.position;
                    itemLijingAttack.transform.position = pos;
                    ItemLijingAttackScript.ItemUID = skilluid;
                    itemLijingAttack.transform.parent = _allItemNode.transform;

                    ItemLijingAttackScript.UserID = useItemObject.PlayerCtl.UserID;

                    ItemLijingAttackScript.CatchSwordTime = ((LiJingCharacter)useItemObject).getSwordCatchTime();
                    ItemLijingAttackScript.Active();

                    break;
                // PKILL, BURN and RAIN are built by the character under the item root rather than
                // taken from a pool here.
                case SkillType.PKILL:
                    // 皮诺曹的技能有两件套
                    (useItemObject as PinocchioCharacter).GenerateLaunchLandItem(skilluid, _allItemNode.transform);
                    break;
                case SkillType.BURN:
                    // 杨国忠的技能
                    (useItemObject as KingNewBlashCharacter).GenerateBurnItem(skilluid, _allItemNode.transform);
                    break;
                case SkillType.NUCLEAR:
                    // Nuclear lay-down time comes from the user as a BossKingNewBlashCharacter.
                    GameObject itemNuclearAttack = GetSkillItemFromPool(type);
                    NuclearAttackItem nuclearAttackBullet = itemNuclearAttack.GetComponent<NuclearAttackItem>();

                    pos = useItemObject.transform.position;
                    itemNuclearAttack.transform.position = pos;
                    itemNuclearAttack.transform.parent = _allItemNode.transform;
                    nuclearAttackBullet.ItemUID = skilluid;
                    nuclearAttackBullet.UserID = useItemObject.PlayerCtl.UserID;

                    nuclearAttackBullet.NuclearLayDownTime = (useItemObject as BossKingNewBlashCharacter).GetNuclearLayDownTime();
                    nuclearAttackBullet.Active();
                    break;
                case SkillType.RAIN:
                    (useItemObject as WuWaCharacter).GenerateRainItem(skilluid, _allItemNode.transform);
                    break;
                case SkillType.FIRE:
                    // Fire fear speed and total time come from SiWaCharacter.
                    GameObject itemSiWaAttack = GetSkillItemFromPool(type);
                    SiWaAttackItem SiWaAttackItemBullet = itemSiWaAttack.GetComponent<SiWaAttackItem>();

                    pos = useItemObject.transform.position;
                    itemSiWaAttack.transform.position = pos;
                    SiWaAttackItemBullet.ItemUID = skilluid;
                    itemSiWaAttack.transform.parent = _allItemNode.transform;

                    SiWaAttackItemBullet.UserID = useItemObject.PlayerCtl.UserID;

                    SiWaAttackItemBullet.FireFearSpeed = ((SiWaCharacter)useItemObject).GetFireFearSpeed();
                    SiWaAttackItemBullet.FireFearTotalTime = ((SiWaCharacter)useItemObject).GetFireFearTotalTime();
                    SiWaAttackItemBullet.Active();
                    break;
                case SkillType.ROCKETFIST:
                    // The rocket fist offset comes from NaTaNewPositionController; speed, life and
                    // lay-down time come from NaTaNewCharacter.
                    GameObject tmpRocketFistItem = GetSkillItemFromPool(type);
                    // 坐标偏移参数还是放到positionController中
                    tmpRocketFistItem.transform.position = useItemObject.transform.position + (useItemObject.positionController as NaTaNewPositionController)._rocketFistPos;
                    RocketFistItem rocketFistItemBullet = tmpRocketFistItem.GetComponent<RocketFistItem>();
                    rocketFistItemBullet.ItemUID = skilluid;
                    rocketFistItemBullet.UserID = useItemObject.PlayerCtl.UserID;
                    rocketFistItemBullet.transform.parent = _allItemNode.transform;
                    rocketFistItemBullet.RocketFistSpeed = (useItemObject as NaTaNewCharacter).GetRocketFistSpeed();
                    rocketFistItemBullet.RocketFistLife = (useItemObject as NaTaNewCharacter).GetRocketFistLife();
                    rocketFistItemBullet.RocketFistLayDownTime = (useItemObject as NaTaNewCharacter).GetRocketFistLayDownTime();
                    rocketFistItemBullet.Active();
                    break;
            }
        }
        public void showFrogCatchItem(BaseCharacter useItemObject)
        {
            // The catch effect is instantiated fresh on each call rather than pooled.
            Object effect_obj = Resources.Load("Prefabs/GameObject/GameItem/FrogCatch");
            GameObject catchEffect = Instantiate(effect_obj) as GameObject;
            catchEffect.transform.position = useItemObject.transform.position + useItemObject.positionController._frogCatchPos;
        }

        public virtual void LoadingEnd()
        {
            // After loading, the base layer shows the start countdown.
            Global.g_HUDLayer().ShowGameStartCountDown();
        }

        public void StartGame()
        {
            // Turns on horizontal movement and barrage timing, then tells every racer's current
            // character that the race has begun.
            Global.g_PlayerManager().EnableVelocityX = true;
            _beginGame = true;

            foreach (PlayerController player in _playerList.Values)
            {
                player.getCurrentCharacter().GameStart();
            }
        }

        /// <summary>
        /// Lap 1 shows the start line and the finish portal, and lap 2 or later shows both portals.
        /// The final lap, checked after the switch, shows the start portal and the finish line.
        /// With GetMaxLap at 3: lap 1 gives start line and finish portal, lap 2 both portals, lap 3
        /// start portal and finish line. With GetMaxLap at 1, the final-lap setup replaces the lap
        /// 1 setup.
        /// </summary>
        public virtual void OneCircleBegin(int circleNum)
        {
            GameObject startPortal = GameObject.FindGameObjectWithTag("StartPortal");
            GameObject finishPortal = GameObject.FindGameObjectWithTag("FinishPortal");
            GameObject startLine = GameObject.FindGameObjectWithTag("StartLine");
            GameObject finishLine = GameObject.FindGameObjectWithTag("FinishLine");

            bool portal1Active = false;
            bool portal2Active = false;
            bool line1Active = false;
            bool line2Active = false;

            switch (circleNum)
            {
                case 1:
                    portal1Active = false;
                    portal2Active = true;
                    line1Active = true;
                    line2Active = false;
                    break;
                case 2:
                    portal1Active = true;
                    portal2Active = true;
                    line1Active = false;
                    line2Active = false;
                    break;
                default:
                    portal1Active = true;
                    portal2Active = true;
                    line1Active = false;
                    line2Active = false;
                    break;
            }
            if (circleNum == GetMaxLap())
            {
                portal1Active = true;
                portal2Active = false;
                line1Active = false;
                line2Active = true;
            }

            ToggleVisibility(startPortal.transform, portal1Active);
            ToggleVisibility(finishPortal.transform, portal2Active);
            ToggleVisibility(startLine.transform, line1Active);
            ToggleVisibility(finishLine.transform, line2Active);
        }

        protected void ToggleVisibility(Transform obj, bool state)
        {
            // Only renderers and canvases are switched, including those on children; the objects
            // stay active, so their scripts and colliders keep running.
            Renderer[] renderers = obj.GetComponentsInChildren<Renderer>();
            foreach (Renderer rd in renderers)
            {
                rd.enabled = state;
            }
            Canvas[] canvases = obj.GetComponentsInChildren<Canvas>();
            foreach (Canvas cv in canvases)
            {
                cv.enabled = state;
            }
        }

        /// <summary>
        /// A racer who left keeps their controller and state under a new id: both dictionaries are
        /// rekeyed and the controller's UserID changes. If the local user is the new host, the
        /// racer becomes an AI run on this client and the PlayerManager roster is updated.
        /// </summary>
        public void OffLine(int oldUserID, int newUserID, int hostID)
        {
            // 替换控制器的UserID
            ValueMap toChange = _playerInfo[oldUserID];
            PlayerController tmpPlayer = _playerList[oldUserID];
            // Removing before adding keeps this correct even when the old and new ids are equal.
            _playerInfo.Remove(oldUserID);
            _playerList.Remove(oldUserID);
            _playerInfo[newUserID] = toChange;
            _playerList[newUserID] = tmpPlayer;
            tmpPlayer.UserID = newUserID;

            if (hostID == GetLocalPlayer().UserID)
            {
                tmpPlayer.gameObject.AddComponent<AIController>();
                tmpPlayer.AIPlayer = true;
                tmpPlayer.HostUserID = hostID;

                // Every roster entry with the old id gets the new id and the host id.
                for (int i = 0; i < Singleton<PlayerManager>.getInstance().PlayerList.Count; i++)
                {
                    if (Singleton<PlayerManager>.getInstance().PlayerList[i].AsValueMap()["userid"].AsInt () == oldUserID)
                    {
                        Singleton<PlayerManager>.getInstance().PlayerList[i].AsValueMap()["userid"] = new Value(newUserID);
                        Singleton<PlayerManager>.getInstance().PlayerList[i].AsValueMap()["host_userid"] = new Value(hostID);
                    }
                }
            }
        }

        public void ExitGame()
        {
            // Clears salt barrages from the list, sends CMD_EXIT_RUN, shows the loading UI and
            // loads the UI scene.
            MonoSingleton<BarrageManager>.Instance.RemoveSaltFromList();

            // 发送退出游戏消息
            Singleton<NetManager>.getInstance().sendMessage(pb.PROTOCOL.CMD_EXIT_RUN, null);
            Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_EXIT_RUN, null);
            Global.g_PlayerManager().LoadingUIObject.SetActive(true);
            UIScene.LoadUIScene();
        }

        public void OnApplicationQuit()
        {
            // 关闭Socket
            if (!Singleton<PlayerManager>.getInstance().singleVersion)
            {
                // Single builds have no socket to close.
                Singleton<ClientSocket>.getInstance().CloseSocket();
            }
        }

        public void OnApplicationPause(bool paused)
        {
            // Pausing stops game time; resuming sets the scale to 1 whatever it was before.
            if (paused)
            {
                Time.timeScale = 0;
            }
            else
            {
                Time.timeScale = 1;
            }
        }

        /// <summary>
        /// Destroys every object in the four pools with DestroyImmediate and empties each pool. It
        /// then destroys each PlayerController component (the component, not its GameObject) and
        /// clears the player list.
        /// </summary>
        private void OnDestory()
        {
            foreach (KeyValuePair<GameObject, bool> tmpValue in mBarrageItemPool)
            {
                DestroyImmediate(tmpValue.Key);
            }
            mBarrageItemPool.Clear();

            foreach (KeyValuePair<GameObject, bool> tmpValue in mCloudItemPool)
            {
                DestroyImmediate(tmpValue.Key);
            }
            mCloudItemPool.Clear();


            foreach (KeyValuePair<ItemType, Dictionary<GameObject, bool>> tmpValues in mEnvItemPool)
            {
                foreach (KeyValuePair<GameObject, bool> tmpValue in tmpValues.Value)
                {
                    DestroyImmediate(tmpValue.Key);
                }
                tmpValues.Value.Clear();
            }
            mEnvItemPool.Clear();

            foreach (KeyValuePair<SkillType, Dictionary<GameObject, bool>> tmpValues in mSkillItemPool)
            {
                foreach (KeyValuePair<GameObject, bool> tmpValue in tmpValues.Value)
                {
                    DestroyImmediate(tmpValue.Key);
                }
                tmpValues.Value.Clear();
            }
            mSkillItemPool.Clear();

            foreach (KeyValuePair<int, PlayerController> tmppc in _playerList)
            {
                DestroyImmediate(tmppc.Value);
                _playerList[tmppc.Key] = null;
            }
            _playerList.Clear();
        }
        #endregion

        #region 子弹逻辑
        /// <summary>
        /// Produce barrage
        /// </summary>
        public virtual void ProduceBarrage()
        {
            // The barrage parent is created again if it is missing.
            if (_barrageParent == null)
            {
                _barrageParent = new GameObject();
                _barrageParent.name = "Barrage";
            }

            List<ValueMap> produceBarrage = null;
            // Salt waves come first: while any remain, the wave size is _saltBarrageCount and one
            // salt wave is used up.
            if (_saltBarrageWave != 0) // 撒盐弹幕
            {
                produceBarrage = MonoSingleton<BarrageManager>.Instance.GetBrragesFromList(_saltBarrageCount);
                _saltBarrageWave--;
            }
            else // 普通弹幕
            {
                produceBarrage = MonoSingleton<BarrageManager>.Instance.GetBrragesFromList(_produceBarrageCount);
            }
            // The bonus countdown drops on every wave. When it reaches zero, the wave also gets
            // _produceRedBonusCount red bonuses and the countdown is drawn again; with the
            // countdown at 1 before this line, this wave carries the bonuses.
            _bonusIntervalWave--;
            if (_bonusIntervalWave <= 0) // 红包弹幕
            {
                produceBarrage.AddRange(MonoSingleton<BarrageManager>.Instance.GetRedBonusFromList(_produceRedBonusCount));
                _bonusIntervalWave = Random.Range(_bonusIntervalWaveMin, _bonusIntervalWaveMax + 1);
            }

            foreach (ValueMap barrage in produceBarrage)
            {
                // Each barrage map must hold content, colour and size; the effects, the salt uid
                // and the red bonus id are optional, and -1 means no bonus.
                string content = barrage["barrage_content"].AsString();
                int fontColor = barrage["font_color"].AsInt();
                int fontSize = barrage["font_size"].AsInt();
                ValueVector barrageEffect = null;
                if (barrage.ContainsKey("font_effect_list"))
                {
                    barrageEffect = barrage["font_effect_list"].AsValueVector();
                }
                string saltUserID = null;
                if (barrage.ContainsKey("salt_userid"))
                {
                    saltUserID = barrage["salt_userid"].AsString();
                }
                int redBonusID = -1;
                if (barrage.ContainsKey("red_bonus_id"))
                {
                    redBonusID = barrage["red_bonus_id"].AsInt();
                }
                ProduceEveryBarrage(content, fontSize, fontColor, barrageEffect, saltUserID, redBonusID);
            }
        }

        /// <summary>
        /// 生成一个弹幕
        /// </summary>
        /// <param name="content">弹幕内容</param>
        /// <param name="fontSize">弹幕字号</param>
        /// <param name="fontColor">弹幕颜色</param>
        /// <param name="barrageEffect">效果</param>
        /// <param name="saltUserID">弹幕UID</param>
        /// <param name="redBonusID">红包ID</param>
        private void ProduceEveryBarrage(string content, int fontSize, int fontColor, ValueVector barrageEffect = null, string saltUserID = null, int redBonusID = -1)
        {
            GameObject barrage = null;
            // Takes the first idle pooled barrage; if there is none, a new one is built with a
            // trigger collider and added as handed out, as in the pool setup.
            foreach (KeyValuePair<GameObject, bool> pair in mBarrageItemPool)
            {
                if (pair.Key.activeSelf == false && pair.Value == false)
                {
                    barrage = pair.Key;
                    mBarrageItemPool[barrage] = true;
                    break;
                }
            }
            if (barrage == null)
            {
                barrage = Instantiate(Resources.Load("Prefabs/GameObject/GameItem/BarrageItem") as GameObject) as GameObject;
                BoxCollider2D box = barrage.AddComponent<BoxCollider2D>();
                box.isTrigger = true;
                barrage.transform.parent = _barrageParent.transform;
                mBarrageItemPool.Add(barrage, true);
            }

            BarrageItem tmpitem = barrage.GetComponent<BarrageItem>();
            TextMesh tmpText = barrage.GetComponent<TextMesh>();
            tmpText.text = content;
            // Size and colour arrive as indices, which DataManager turns into real values.
            tmpText.fontSize = Global.g_DataManager().GetBarrageFontSize(fontSize);
            tmpText.color = Global.g_DataManager().GetBarrageFontColor(fontColor);

            if (saltUserID != null)
            {
                tmpitem.ItemUID = saltUserID;
            }
            // A red bonus id marks the barrage as a bonus, which is what taps in Update look for.
            if (redBonusID != -1)
            {
                tmpitem.RedBonusID = redBonusID;
                tmpitem.IsBonus = true;
            }

            // 弹幕效果
            if (barrageEffect != null && barrageEffect.Count != 0)
            {
                // Each effect entry is a map whose "font_effect" is cast to BarrageEffectEnum;
                // values with no case are ignored, and this loop only sets flags to true.
                foreach (Value tmpe in barrageEffect)
                {
                    switch ((BarrageEffectEnum)tmpe.AsValueMap()["font_effect"].AsInt())
                    {
                        case BarrageEffectEnum.EFFECT_BOLD:
                            tmpitem.IsBold = true;
                            break;
                        case BarrageEffectEnum.EFFECT_BLIND:
                            tmpitem.IsBlind = true;
                            break;
                        case BarrageEffectEnum.EFFECT_BONUS:
                            tmpitem.IsBonus = true;
                            break;
                        case BarrageEffectEnum.EFFECT_ITALIC:
                            tmpitem.IsItalic = true;
                            break;
                        case BarrageEffectEnum.EFFECT_MULTI:
                            tmpitem.IsMulti = true;
                            break;
                        case BarrageEffectEnum.EFFECT_RAPID:
                            tmpitem.IsRapid = true;
                            break;
                        case BarrageEffectEnum.EFFECT_STROKE:
                            tmpitem.IsStroke = true;
                            break;
                        case BarrageEffectEnum.EFFECT_SWING:
                            tmpitem.IsSwing = true;
                            break;
                    }
                }
            }

            // 根据权值计算路径
            float posOffsetX = _produceBarrageOffset.x + Random.Range(-_produceBarrageRange.x / 2, _produceBarrageRange.x / 2);
            // The horizontal offset drawn just above spreads barrages across range.x, centred on
            // offset.x. The lane is then chosen by weight: a number in [0, total) walks down the
            // lanes, losing each lane's weight until it falls inside one. With weights [15, 1, 15]
            // and a draw of 20, lane 0 is passed (20 ≥ 15, leaving 5), lane 1 is passed (5 ≥ 1,
            // leaving 4), and lane 2 is chosen.
            int randomNumber = Random.Range(0, GetTotalBarrageWeight());
            int index = 0;
            
            for (; index < _produceBarrageWeight.Count; index++)
            {
                if (randomNumber < _produceBarrageWeight[index])
                {
                    AddWeightToBarrage(index);
                    break;
                }
                randomNumber -= _produceBarrageWeight[index];
            }
            // The weight and route lists share indices, so this reads the chosen lane's y offset.
            float posOffsetY = _produceBarrageRoute[index];

            // Placed relative to the local player, so waves follow the local racer.
            barrage.transform.position = new Vector2(GetLocalPlayer().transform.position.x + posOffsetX, GetLocalPlayer().transform.position.y + posOffsetY);
            tmpitem.Active();
        }

        /// <summary>
        /// 获得当前弹幕总权重
        /// </summary>
        /// <returns></returns>
        private int GetTotalBarrageWeight()
        {
            // Sum of all lane weights, worked out again for each barrage.
            int TotalWeight = 0;
            for (int i = 0; i < _produceBarrageWeight.Count; i++)
            {
                TotalWeight += _produceBarrageWeight[i];
            }
            return TotalWeight;
        }

        /// <summary>
        /// 重置列权值
        /// </summary>
        /// <param name="offIndex">这一列的权值比之前大_prodeceBarrageAddWeight</param>
        private void AddWeightToBarrage(int offIndex)
        {
            // The chosen lane drops to weight 1 and every other lane gains
            // _prodeceBarrageAddWeight. With [10, 10, 10], an increment of 5 and lane 1 chosen,
            // the result is [15, 1, 15], so barrages in a row tend to spread across lanes.
            for (int i = 0; i < _produceBarrageWeight.Count; i++)
            {
                if (offIndex == i)
                {
                    _produceBarrageWeight[offIndex] = 1;
                }
                else
                {
                    _produceBarrageWeight[i] += _prodeceBarrageAddWeight;
                }
            }
        }
        #endregion
    }
}
