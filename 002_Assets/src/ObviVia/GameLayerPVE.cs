/*
 * Runs a single-player stage. Awake reads the stage id from the scene loader and the mode from the
 * stage's scene config, then sets up the clock, lap limit and HUD for that mode, plus the boss
 * stats in boss mode. Each frame, Update advances or counts down the clock. It ends the stage on
 * timeout, when boss mode drops to zero stars, or when the boss's HP reaches zero. PVEStageEnd
 * stops all runners, turns the result into 0–3 stars against the config targets, shows the
 * outcome, and reports it to the server and the stage manager. In boss mode, dictionary pools
 * recycle barrage items and hit and tap effects.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ObviVia
{
    /// <summary>
    /// Awake casts the integer "Mode" field of the stage's scene config to this enum, so these
    /// numbers must match that data.
    /// </summary>
    public enum PVEMode
    {
        RACINGMODE = 0,//竞速
        TREASUREMODE = 1,//收集
        SCORINGMODE = 2,//积分
        ENDURANCEMODE = 3,//无尽
        BOSSMODE = 4
    }

    public class GameLayerPVE : GameLayer
    {
       

        private PVEMode _pveMode;
        private int _stageId;
        private int _scoreResult;
        private int _starResult;

        /// <summary>
        /// Held in a transformed form, so read and write it only through ClockTime. The initial
        /// 5000 reads back as (5000 + 1000) / 2 - 3000 = 0, so the clock starts at zero
        /// milliseconds.
        /// </summary>
        private int _clockTime = 5000;
        /// <summary>
        /// Plain milliseconds, not transformed like _clockTime.
        /// </summary>
        private int _warningTime = 10000;

        /// <summary>
        /// The current stage's scene config row, loaded in Awake. The mode, time limit, star
        /// targets, map, BGM, tutorial name and boss stats are all read from it.
        /// </summary>
        protected ValueMap _sceneConfig;

        public PVEMode PveMode
        { get { return this._pveMode; } set { this._pveMode = value; } }

        public int StageId
        { get { return this._stageId; } set { this._stageId = value; } }

        public int ScoreResult
        { get { return this._scoreResult; } set { this._scoreResult = value; } }

        public int StarResult
        { get { return this._starResult; } set { this._starResult = value; } }

        /// <summary>
        /// The setter stores (value + 3000) * 2 - 1000 and the getter undoes it, so values
        /// round-trip exactly. For example, setting 60000 stores 125000, which reads back as 126000
        /// / 2 - 3000 = 60000. Units are milliseconds; the clock counts up in racing and boss mode
        /// and down in the timed modes.
        /// </summary>
        public int ClockTime { get { return (this._clockTime + 1000) / 2 - 3000; } set { _clockTime = (value + 3000) * 2 - 1000; } }

        public int WarningTime { get { return this._warningTime; } set { this._warningTime = value; } }

        /// <summary>
        /// Seconds accumulated in boss mode while the current star rating is zero. Once the total
        /// passes _delayTimeForBossMode (0.5 s), Update ends the stage.
        /// </summary>
        protected float _currentDelayTimeForBossMode = 0f;
        protected float _delayTimeForBossMode = 0.5f;

		/// <summary>
		/// Each pool maps a pooled object to whether it is in use (true) or free (false). InitPool
		/// creates the pools only in boss mode, so the get and recycle methods below are only
		/// usable then.
		/// </summary>
		public Dictionary<GameObject, bool> mBarrageItemPoolForUI;

        public Dictionary<GameObject, bool> mBossHitedEffectPool;

        public Dictionary<GameObject, bool> mTapEffectPool;

        /// <summary>
        /// User id of the boss player, taken in Awake from the second entry of the player list.
        /// </summary>
        private int _bossUserID;

        /// <summary>
        /// Only boss mode fills the pools. It creates 20 barrage items under the boss-challenge
        /// panel, started inactive, plus 5 boss-hit and 5 tap effects under the HUD layer, and
        /// every entry starts out free. In other modes the pool fields stay null.
        /// </summary>
        public override void InitPool()
        {
            base.InitPool();
        
            if (IsBossMode())
			{
				mBarrageItemPoolForUI = new Dictionary<GameObject, bool>();
				mBarrageItemPoolForUI.Clear();
				GameObject obj = Resources.Load("Prefabs/UI/PVEHUD/BarrageItem") as GameObject;
				for (int i = 0; i < 20; i++)
				{
					GameObject tObj = (GameObject)GameObject.Instantiate(obj);
					tObj.transform.parent = Global.g_HUDLayer().ChallengeBoss.transform;
					mBarrageItemPoolForUI.Add(tObj, false);
					// Barrage items are handed out only while inactive, so they begin deactivated.
					tObj.SetActive(false);
				}

                mBossHitedEffectPool = new Dictionary<GameObject, bool>();
                mBossHitedEffectPool.Clear();
                GameObject bossEffectObj = Resources.Load("Prefabs/VFX/UI/BossHit") as GameObject;
                for (int i = 0; i < 5; i++)
                {
                    GameObject tObj = (GameObject)GameObject.Instantiate(bossEffectObj);
                    tObj.transform.parent = Global.g_HUDLayer().transform;
                    // The hit effects keep whatever active state they had when instantiated.
                    mBossHitedEffectPool.Add(tObj, false);

                }

                mTapEffectPool = new Dictionary<GameObject, bool>();
                mTapEffectPool.Clear();
                GameObject tapObj = Resources.Load("Prefabs/VFX/UI/BossHit_Hit") as GameObject;
                for (int i = 0; i < 5; i++)
                {
                    GameObject tObj = (GameObject)GameObject.Instantiate(tapObj);
                    tObj.transform.parent = Global.g_HUDLayer().transform;
                    mTapEffectPool.Add(tObj, false);
                    // Tap effects stay active while pooled; being free is tracked only by the
                    // false flag.
                    tObj.SetActive(true);

                }
					
			}
        }

        /// <summary>
        /// Returns the first free tap effect and marks it in use. When every entry is taken, it
        /// instantiates a new one, parents it to the HUD layer and adds it already in use, so the
        /// pool can grow without limit. Return effects with RecycleTapEffect.
        /// </summary>
        public GameObject GetTapEffectFromPool()
        {
            GameObject gameObject = null;
            foreach (KeyValuePair<GameObject, bool> effectOnPool in mTapEffectPool)
            {
                if (!effectOnPool.Value)
                {
                    gameObject = effectOnPool.Key;
                    mTapEffectPool[gameObject] = true;
                    // The loop stops right after changing the dictionary it is enumerating, so the
                    // enumerator is never advanced over the changed collection.
                    break;
                }
            }
            if (gameObject == null)
            {
                gameObject = GameObject.Instantiate((Resources.Load("Prefabs/VFX/UI/BossHit_Hit") as GameObject)) as GameObject;
                gameObject.transform.parent = Global.g_HUDLayer().transform;
                mTapEffectPool.Add(gameObject, true);
            }
            return gameObject;
        }

        /// <summary>
        /// Marks the effect free and moves it to the world origin without deactivating it. An
        /// object that did not come from this pool is only logged, not added.
        /// </summary>
        public void RecycleTapEffect(GameObject tapEffect)
        {
            if (mTapEffectPool.ContainsKey(tapEffect))
            {
                tapEffect.transform.position = new Vector3(0f, 0f, 0f);
                mTapEffectPool[tapEffect] = false;
            }
            else
            {
                Debug.LogError("Pool error!");
            }
        }

        /// <summary>
        /// Same scheme as GetTapEffectFromPool for the boss-hit effect: the first free entry is
        /// taken, otherwise a new instance is added already in use.
        /// </summary>
        public GameObject GetBossHitedEffectFromPool()
        {
            GameObject gameObject = null;
            foreach (KeyValuePair<GameObject, bool> effectOnPool in mBossHitedEffectPool)
            {
                if (!effectOnPool.Value)
                {
                    gameObject = effectOnPool.Key;
                    mBossHitedEffectPool[gameObject] = true;
                    break;
                }
            }
            if (gameObject == null)
            {
                gameObject = GameObject.Instantiate((Resources.Load("Prefabs/VFX/UI/BossHit") as GameObject)) as GameObject;
                gameObject.transform.parent = Global.g_HUDLayer().transform;
                mBossHitedEffectPool.Add(gameObject, true);
            }
            return gameObject;
        }

        /// <summary>
        /// Marks the hit effect free and moves it to the world origin; it stays active. An unknown
        /// object is only logged.
        /// </summary>
        public void RecycleBossHitedEffect(GameObject bossHitedEffect)
        {
            if (mBossHitedEffectPool.ContainsKey(bossHitedEffect))
            {
                bossHitedEffect.transform.position = new Vector3(0f,0f,0f);
                mBossHitedEffectPool[bossHitedEffect] = false;
            }
            else
            {
                Debug.LogError("Pool error!");
            }
        }

		/// <summary>
		/// A barrage item counts as free only if it is both inactive and flagged false, so an item
		/// still visible is skipped even after its flag is cleared. When no item qualifies, a new
		/// one is created under the boss-challenge panel and added already in use.
		/// </summary>
		public GameObject GetBarrageItemFromBarragePool()
		{
            GameObject tBarrageItem = null;
            foreach (KeyValuePair<GameObject, bool> barrageItemsOnPool in mBarrageItemPoolForUI)
            {
                if (barrageItemsOnPool.Key.activeSelf == false && barrageItemsOnPool.Value == false)
                {
                    tBarrageItem = barrageItemsOnPool.Key;
                    mBarrageItemPoolForUI[tBarrageItem] = true;
                    break;
                }
            }
            if (tBarrageItem == null)
            {
                tBarrageItem = GameObject.Instantiate((Resources.Load("Prefabs/UI/PVEHUD/BarrageItem") as GameObject)) as GameObject;
                tBarrageItem.transform.parent = Global.g_HUDLayer().ChallengeBoss.transform;
                mBarrageItemPoolForUI.Add(tBarrageItem, true);
            }

			return tBarrageItem;
		}

		/// <summary>
		/// Deactivates the item before the pool check, even for an object not in the pool, then
		/// marks a pooled item free for reuse.
		/// </summary>
		public void RecycleBarrage(GameObject barrageItem)
		{
			barrageItem.SetActive(false);
            if (mBarrageItemPoolForUI.ContainsKey(barrageItem))
            {
                mBarrageItemPoolForUI[barrageItem] = false;
            }
            else
            {
                Debug.LogError("Pool error!");
            }
		}

        /// <summary>
        /// Finds the boss through the player registered under _bossUserID. Returns null outside
        /// boss mode, so callers in other modes must check for null.
        /// </summary>
        public BossAIController GetBossAIController()
        {
            if (Global.g_GameLayer().IsBossMode())
            {
                return Global.g_GameLayer().GetPlayerByUserID(_bossUserID).PlayerCtl.GetComponent<BossAIController>();
            }
            else
                return null;
        }

        /// <summary>
        /// Returns the boss player's controller, or null outside boss mode.
        /// </summary>
        public PlayerController GetBossPlayerController()
        {
            if (Global.g_GameLayer().IsBossMode())
            {
                return Global.g_GameLayer().GetPlayerByUserID(_bossUserID).PlayerCtl;
            }
            else
                return null;
        }

        /// <summary>
        /// The order of steps matters. The single-version player list must exist before the stage
        /// is read, and the mode and boss id are set before base.Awake(). LoadDataByMode runs last
        /// because it needs the scene config and, in boss mode, the boss player looked up by user
        /// id.
        /// </summary>
        public override void Awake()
        {
            if (Global.g_PlayerManager().singleVersion)
            {
                GeneratePlayerForSingleVersion();
            }
            
            // The scene loader supplies the stage id; outside single-version mode it takes the id
            // from PVEManager.
            _stageId = MonoSingleton<GameSceneLoad>.getInstance()._stageID;
            _pveMode = (PVEMode)Global.g_DataManager().GetSceneConfigByStageID(_stageId)["Mode"].AsInt();
            _sceneConfig = Global.g_DataManager().GetSceneConfigByStageID(_stageId);

            // The boss is the second entry of the player list. In single-version mode that is the
            // first AI from the stage's Character list, whose user id is 10.
            if (_pveMode == PVEMode.BOSSMODE)
                _bossUserID = Singleton<PlayerManager>.getInstance().PlayerList[1].AsValueMap()["userid"].AsInt();
            
            base.Awake();

            LoadDataByMode();
        }

        /// <summary>
        /// Builds the player list for offline play: the local user with fixed role 4 and level 10,
        /// followed by one AI per entry of the stage's Character list. Default config and local
        /// data are loaded first, before the stage config and the local user id are read.
        /// </summary>
        private void GeneratePlayerForSingleVersion()
        {
            Global.g_DataManager().loadDefaultConfigFiles();

            Global.g_LocalDataManager().InitLocalDataManagerAndLoad();

            ValueVector tPlayerList = new ValueVector();
            ValueMap tSelfMap = new ValueMap();
            tSelfMap["userid"] = new Value(Singleton<LocalDataManager>.getInstance().gameData.userID);
            tSelfMap["nickname"] = new Value("testplayer");
            tSelfMap["role"] = new Value(4);
            tSelfMap["role_level"] = new Value(10);
            tPlayerList.Add(new Value(tSelfMap));

            ValueMap tStageMap = Global.g_DataManager().GetSceneConfigByStageID(MonoSingleton<GameSceneLoad>.getInstance()._stageID);
            ValueVector tAIPlayVector = tStageMap["Character"].AsValueVector();
            for (int i = 0; i < tAIPlayVector.Count; i++)
            {
                ValueMap tAIMap = new ValueMap();

                // AI user ids start at 10 and follow entry order, so the third entry gets 12.
                tAIMap["userid"] = new Value(i + 10);
                int characterId = tAIPlayVector[i].AsValueMap()["Character"].AsInt();
                // A configured Character of -1 picks a random role from 1 to 10, because the
                // integer Random.Range excludes its upper bound. The nickname lookup below still
                // receives -1 in that case.
                tAIMap["role"] = new Value(characterId == -1 ? UnityEngine.Random.Range(1, 11) : characterId);
                tAIMap["role_level"] = new Value(tAIPlayVector[i].AsValueMap()["CharacterLevel"].AsInt());
                tAIMap["nickname"] = new Value(Global.g_DataManager().GetPVEModeAIPlayerNameByRoleId(characterId));
                // Each AI records the local user as its host.
                tAIMap["host_userid"] = new Value(Singleton<LocalDataManager>.getInstance().gameData.userID);
                tPlayerList.Add(new Value(tAIMap));
            }
            Singleton<PlayerManager>.getInstance().PlayerList = tPlayerList;
        }

        /// <summary>
        /// Timed modes load the config time limit into the countdown clock. Every mode except
        /// racing sets a lap limit of 10000 and shows the infinite-lap HUD. Racing mode changes
        /// nothing here, so its clock keeps counting up from zero.
        /// </summary>
        private void LoadDataByMode()
        {
            switch (_pveMode)
            {
                    //宝藏 计时倒数直到0 没有钻石UI 圈数无界
                case PVEMode.TREASUREMODE:
                    {
                        // The config time is in the clock's unit, milliseconds; for example, 90000
                        // gives a 90-second countdown.
                        this.ClockTime = _sceneConfig["Time"].AsInt();
                        Global.g_HUDLayer().UpdateClock();
                        this.SetMaxLap(10000);
                        Global.g_HUDLayer().ShowInfinitCircle();
                        break;
                    }
                    //分数 计时倒数直到0 没有分数UI 圈数无界
                case PVEMode.SCORINGMODE:
                    {
                        this.ClockTime = _sceneConfig["Time"].AsInt();
                        Global.g_HUDLayer().UpdateClock();
                        this.SetMaxLap(10000);
                        Global.g_HUDLayer().ShowInfinitCircle();
                        break;
                    }
                    //洋流 计时倒数直至0 没有距离UI 圈数无界隐藏圈数Layout
                case PVEMode.ENDURANCEMODE:
                    {
                        this.ClockTime = _sceneConfig["Time"].AsInt();
                        Global.g_HUDLayer().UpdateClock();
                        this.SetMaxLap(10000);
                        Global.g_HUDLayer().ShowInfinitCircle();
                        // Only endurance mode also refreshes the distance display.
                        Global.g_HUDLayer().UpdateDistance();
                        break;
                    }
                case PVEMode.BOSSMODE:
                    {
                        this.SetMaxLap(10000);
                        Global.g_HUDLayer().ShowInfinitCircle();

                        // These calls need the boss player to be found by _bossUserID. Both
                        // getters would return null outside boss mode, which this case never
                        // reaches.
                        GetBossAIController().BossAI = _sceneConfig["BossAI"].AsInt();
                        GetBossPlayerController().BossMaxHp = (float)_sceneConfig["BossHp"].AsDouble();
                        // The boss starts at full health. Update ends the stage once BossHp falls
                        // to zero or below.
                        GetBossPlayerController().BossHp = GetBossPlayerController().BossMaxHp;
                        GetBossPlayerController().BossSpeedUp = (float)_sceneConfig["BossSpdUp"].AsDouble();
                        GetBossPlayerController().BossSpeedUpTime = (float)_sceneConfig["SpdUpTime"].AsDouble();

                        Global.g_HUDLayer().UpdateBossHp();
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns the empty string when the stage config has no Tutorial entry.
        /// </summary>
        public string GetTutorialPrefabName()
        {
            if(_sceneConfig.ContainsKey("Tutorial"))
                return _sceneConfig["Tutorial"].AsString();
            else
                return string.Empty;
        }

        /// <summary>
        /// Builds the extra-item object name from the config's Map value, split at underscores into
        /// map and category, with the mode name between them. For example, Map "M_C" with mode name
        /// "X" gives "ExtraItem_PVE_M_X_C". The scene loader then keeps only the child with that
        /// name. A Map value without an underscore makes the index-1 lookup throw.
        /// </summary>
        public override void LoadScene()
        {
            string tPath = "ExtraItem_PVE_";
            string mapName = _sceneConfig["Map"].AsString().Split('_')[0];
            string categoryName = _sceneConfig["Map"].AsString().Split('_')[1];
            string modeName = Global.g_DataManager().GetPVEModeNameByIndex(_sceneConfig["Mode"].AsInt());
            tPath += mapName + "_" + modeName + "_" + categoryName;
			GameSceneLoad.instance.LoadExtraItem (tPath);
            if (Global.g_PlayerManager().singleVersion)
            {
                // In single-version mode, the name of the currently loaded Unity scene is recorded
                // as the game scene.
                Global.g_PlayerManager().GameSceneName = UnityEngine.Application.loadedLevelName;
            }
        }

        /// <summary>
        /// After base start-up, clears the interactive manager's game layer reference. If a loading
        /// screen exists, hides it and calls LoadingEnd, which here shows the PVE tutorial.
        /// </summary>
        public override void Start()
        {
            base.Start();
			Global.g_InteractiveManager().GameLayer = null;
            
            if (Global.g_PlayerManager().LoadingObject != null)
            {
                Global.g_PlayerManager().LoadingObject.SetActive(false);
                LoadingEnd();
            }

            if (Global.g_PlayerManager().singleVersion)
            {
                // Only requests the PVEManager singleton; the returned instance is not used here.
                MonoSingleton<PVEManager>.getInstance();
            }
        }

        /// <summary>
        /// Plays the stage's own BGM when the config has a non-empty BGM entry, registering the
        /// clip with the sound manager first. Otherwise the base layer picks the music.
        /// </summary>
        public override void SetGameBgm()
        {
            if (_sceneConfig.ContainsKey("BGM") && _sceneConfig["BGM"].AsString() != string.Empty)
            {
                Singleton<SoundManager>.getInstance().AddSFXAudioClip(SFXType.BGM, _sceneConfig["BGM"].AsString());
                Global.g_SoundManager().SetGameBgm(_sceneConfig["BGM"].AsString());
            }
            else
            {
                base.SetGameBgm();
            }
        }
    


        /// <summary>
        /// Runs every frame but advances nothing until the game has begun, and stops once the local
        /// player's current or real character has run over. PVEStageEnd sets that flag on every
        /// character, so after it the clock freezes and this path does not end the stage again.
        /// </summary>
        public override void Update()
        {
            UpdatePlayerInfo();
            if (_beginGame)
            {
                if (Global.g_GameLayer().GetLocalPlayer().getCurrentCharacter().RunOver || Global.g_GameLayer().GetLocalPlayer().getRealCharacter().RunOver)
                {
                    return;
                }
                switch (_pveMode)
                {
                    case PVEMode.RACINGMODE:
                        {
                            // The clock is in milliseconds. Time.deltaTime is in seconds and
                            // scaled by Time.timeScale, so the clock stops while ShowChallengeBoss
                            // has set the time scale to 0. At 60 fps each frame adds (int)(0.01667
                            // * 1000) = 16.
                            this.ClockTime += (int)(Time.deltaTime * 1000.0f);
                            break;
                        }
                    case PVEMode.TREASUREMODE:
                        {
                            this.ClockTime -= (int)(Time.deltaTime * 1000.0f);
                            // Countdown modes clamp at zero and end the stage there.
                            if (this.ClockTime <= 0)
                            {
                                this.ClockTime = 0;
                                PVEStageEnd();
                            }
                            break;
                        }
                    case PVEMode.SCORINGMODE:
                        {
                            this.ClockTime -= (int)(Time.deltaTime * 1000.0f);
                            if (this.ClockTime <= 0)
                            {
                                this.ClockTime = 0;
                                PVEStageEnd();
                            }
                            break;
                        }
                    case PVEMode.ENDURANCEMODE:
                        {
                            this.ClockTime -= (int)(Time.deltaTime * 1000.0f);
                            if (this.ClockTime <= 0)
                            {
                                this.ClockTime = 0;
                                PVEStageEnd();
                            }
                            break;
                        }

                    case PVEMode.BOSSMODE:
                        {
                            this.ClockTime += (int)(Time.deltaTime * 1000.0f);
                            break;
                        }
                    default:
                        break;
                }

                // Boss mode scores time as lower-is-better, so the star rating drops to 0 once the
                // clock passes Star1Target. The stage then ends after that state has lasted more
                // than 0.5 seconds.
                if (Global.g_GameLayer().IsBossMode())
                {
                    if (GetCurrentPveStar() == 0)
                    {
                        _currentDelayTimeForBossMode += Time.deltaTime;
                        if (_currentDelayTimeForBossMode > _delayTimeForBossMode)
                        {
                            _currentDelayTimeForBossMode = 0f;
                            PVEStageEnd();
                        }
                        
                    }

                    // Defeating the boss restores normal time and the HUD before the stage is
                    // settled.
                    if((Global.g_GameLayer() as GameLayerPVE).GetBossPlayerController().BossHp <= 0f)
                    {
                        ShowNormalForBossMode();
						PVEStageEnd();
                    }
                }
            }
        }

        /// <summary>
        /// Freezes every player's characters, scores the run, and shows the result. It then sends
        /// the settle message (stage id, score, star, role id) to the server, updates PVEManager's
        /// stage list, and stores ScoreResult and StarResult. Finally it advances the recorded
        /// stage id if this stage is further along.
        /// </summary>
        public virtual void PVEStageEnd()
        {
            foreach (var v in Global.g_GameLayer().PlayerList)
            {
                v.Value.getCurrentCharacter().RunOver = true;
                v.Value.getRealCharacter().RunOver = true;
            }


            int tScore = 0;
            int tStar = 0;
            // Racing and boss scores are elapsed milliseconds, where lower is better; the other
            // modes use treasure count, gathered score or distance, where higher is better. For
            // example, with racing targets Star3 30000, Star2 45000 and Star1 60000, a time of
            // 50000 earns 1 star and 61000 earns 0. GetCurrentPveStar repeats these rules, so keep
            // the two in step.
            switch (_pveMode)
            {
                case PVEMode.RACINGMODE:
                    {
                        tScore = this.ClockTime;
                        int tStar3Target = _sceneConfig["Star3Target"].AsInt();
                        int tStar2Target = _sceneConfig["Star2Target"].AsInt();
                        int tStar1Target = _sceneConfig["Star1Target"].AsInt();
                        if (tScore <= tStar3Target)
                        {
                            tStar = 3;
                        }
                        else if (tScore > tStar3Target && tScore <= tStar2Target)
                        {
                            tStar = 2;
                        }
                        else if (tScore > tStar2Target && tScore <= tStar1Target)
                        {
                            tStar = 1;
                        }
                        break;
                    }
                case PVEMode.TREASUREMODE:
                    {
                        tScore = Global.g_GameLayer().GetLocalPlayer().GetTreasureNum();
                        int tStar3Target = _sceneConfig["Star3Target"].AsInt();
                        int tStar2Target = _sceneConfig["Star2Target"].AsInt();
                        int tStar1Target = _sceneConfig["Star1Target"].AsInt();
                        // Higher is better here: with targets 30, 20 and 10, 25 treasures give 2
                        // stars and 9 give 0.
                        if (tScore >= tStar3Target)
                        {
                            tStar = 3;
                        }
                        else if (tScore < tStar3Target && tScore >= tStar2Target)
                        {
                            tStar = 2;
                        }
                        else if (tScore < tStar2Target && tScore >= tStar1Target)
                        {
                            tStar = 1;
                        }
                        break;
                    }
                case PVEMode.SCORINGMODE:
                    {
                        tScore = Global.g_GameLayer().GetLocalPlayer().ScoreGather;
                        int tStar3Target = _sceneConfig["Star3Target"].AsInt();
                        int tStar2Target = _sceneConfig["Star2Target"].AsInt();
                        int tStar1Target = _sceneConfig["Star1Target"].AsInt();
                        if (tScore >= tStar3Target)
                        {
                            tStar = 3;
                        }
                        else if (tScore < tStar3Target && tScore >= tStar2Target)
                        {
                            tStar = 2;
                        }
                        else if (tScore < tStar2Target && tScore >= tStar1Target)
                        {
                            tStar = 1;
                        }
                        break;
                    }
                case PVEMode.ENDURANCEMODE:
                    {
                        tScore = Global.g_GameLayer().GetLocalPlayer().Distance;
                        int tStar3Target = _sceneConfig["Star3Target"].AsInt();
                        int tStar2Target = _sceneConfig["Star2Target"].AsInt();
                        int tStar1Target = _sceneConfig["Star1Target"].AsInt();
                        if (tScore >= tStar3Target)
                        {
                            tStar = 3;
                        }
                        else if (tScore < tStar3Target && tScore >= tStar2Target)
                        {
                            tStar = 2;
                        }
                        else if (tScore < tStar2Target && tScore >= tStar1Target)
                        {
                            tStar = 1;
                        }
                        break;
                    }
                case PVEMode.BOSSMODE:
                    {
                        tScore = this.ClockTime;
                        int tStar3Target = _sceneConfig["Star3Target"].AsInt();
                        int tStar2Target = _sceneConfig["Star2Target"].AsInt();
                        int tStar1Target = _sceneConfig["Star1Target"].AsInt();
                        if (tScore <= tStar3Target)
                        {
                            tStar = 3;
                        }
                        else if (tScore > tStar3Target && tScore <= tStar2Target)
                        {
                            tStar = 2;
                        }
                        else if (tScore > tStar2Target && tScore <= tStar1Target)
                        {
                            tStar = 1;
                        }
                        break;
                    }
                default:
                    break;
            }


            // Zero stars is always a loss. Otherwise racing and boss mode show a win, while the
            // timed modes show the time-out screen.
            if (IsRacingMode())
            {
                if (tStar == 0)
                {
                    Global.g_HUDLayer().ShowWinLose(false);
                }
                else
                {
                    Global.g_HUDLayer().ShowWinLose(true);
                }
            }
            else if (IsBossMode())
            {
                if (tStar == 0)
                {
                    Global.g_HUDLayer().ShowWinLose(false);
                }
                else
                {
                    Global.g_HUDLayer().ShowWinLose(true);
                }
            }
            else
            {
                if (tStar == 0)
                {
                    Global.g_HUDLayer().ShowWinLose(false);
                }
                else
                {
                    Global.g_HUDLayer().ShowTimeOut();
                }
            }

            ValueMap tValueMap = new ValueMap();
            tValueMap["stage_id"] = new Value(StageId);
            tValueMap["score"] = new Value(tScore);
            tValueMap["star"] = new Value(tStar);
            tValueMap["roleid"] = new Value(Global.g_GameLayer().GetLocalPlayer().RoleID);
            // The server message and the local stage list below carry the same stage id, score and
            // star.
            Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_STAGE_SETTLE, tValueMap);

            ValueMap tStageMap = new ValueMap();
            tStageMap["stage_id"] = new Value(_stageId);
            tStageMap["star"] = new Value(tStar);
            tStageMap["score"] = new Value(tScore);
            MonoSingleton<PVEManager>.getInstance().UpdateStageList(tStageMap);
            this.ScoreResult = tScore;
            this.StarResult = tStar;

            // The record only moves forward, so replaying an earlier stage leaves it unchanged.
            if (MonoSingleton<PVEManager>.getInstance().getRecordStageID() < _stageId)
            {
                MonoSingleton<PVEManager>.getInstance().setRecordStageID(_stageId);
            }

            Debug.Log("star:" + tStar + "score:" + tScore);
        }

        //拿到当前关卡应该终结的星级
        public int GetCurrentPveStar()
        {
            // Rates the run as it stands, using the same thresholds as PVEStageEnd but with no
            // side effects. In boss mode, Update uses it to end the stage once no star is left.
            int tScore = 0;
            int tStar = 0;
            switch (_pveMode)
            {
                case PVEMode.RACINGMODE:
                    {
                        tScore = ClockTime;
                        int tStar3Target = _sceneConfig["Star3Target"].AsInt();
                        int tStar2Target = _sceneConfig["Star2Target"].AsInt();
                        int tStar1Target = _sceneConfig["Star1Target"].AsInt();
                        if (tScore <= tStar3Target)
                        {
                            tStar = 3;
                        }
                        else if (tScore > tStar3Target && tScore <= tStar2Target)
                        {
                            tStar = 2;
                        }
                        else if (tScore > tStar2Target && tScore <= tStar1Target)
                        {
                            tStar = 1;
                        }
                        break;
                    }
                case PVEMode.TREASUREMODE:
                    {
                        tScore = Global.g_GameLayer().GetLocalPlayer().GetTreasureNum();
                        int tStar3Target = _sceneConfig["Star3Target"].AsInt();
                        int tStar2Target = _sceneConfig["Star2Target"].AsInt();
                        int tStar1Target = _sceneConfig["Star1Target"].AsInt();
                        if (tScore >= tStar3Target)
                        {
                            tStar = 3;
                        }
                        else if (tScore < tStar3Target && tScore >= tStar2Target)
                        {
                            tStar = 2;
                        }
                        else if (tScore < tStar2Target && tScore >= tStar1Target)
                        {
                            tStar = 1;
                        }
                        break;
                    }
                case PVEMode.SCORINGMODE:
                    {
                        tScore = Global.g_GameLayer().GetLocalPlayer().ScoreGather;
                        int tStar3Target = _sceneConfig["Star3Target"].AsInt();
                        int tStar2Target = _sceneConfig["Star2Target"].AsInt();
                        int tStar1Target = _sceneConfig["Star1Target"].AsInt();
                        if (tScore >= tStar3Target)
                        {
                            tStar = 3;
                        }
                        else if (tScore < tStar3Target && tScore >= tStar2Target)
                        {
                            tStar = 2;
                        }
                        else if (tScore < tStar2Target && tScore >= tStar1Target)
                        {
                            tStar = 1;
                        }
                        break;
                    }
                case PVEMode.ENDURANCEMODE:
                    {
                        tScore = Global.g_GameLayer().GetLocalPlayer().Distance;
                        int tStar3Target = _sceneConfig["Star3Target"].AsInt();
                        int tStar2Target = _sceneConfig["Star2Target"].AsInt();
                        int tStar1Target = _sceneConfig["Star1Target"].AsInt();
                        if (tScore >= tStar3Target)
                        {
                            tStar = 3;
                        }
                        else if (tScore < tStar3Target && tScore >= tStar2Target)
                        {
                            tStar = 2;
                        }
                        else if (tScore < tStar2Target && tScore >= tStar1Target)
                        {
                            tStar = 1;
                        }
                        break;
                    }
                case PVEMode.BOSSMODE:
                    {
                        tScore = ClockTime;
                        int tStar3Target = _sceneConfig["Star3Target"].AsInt();
                        int tStar2Target = _sceneConfig["Star2Target"].AsInt();
                        int tStar1Target = _sceneConfig["Star1Target"].AsInt();
                        if (tScore <= tStar3Target)
                        {
                            tStar = 3;
                        }
                        else if (tScore > tStar3Target && tScore <= tStar2Target)
                        {
                            tStar = 2;
                        }
                        else if (tScore > tStar2Target && tScore <= tStar1Target)
                        {
                            tStar = 1;
                        }
                        break;
                    }
                default:
                    break;
            }

            return tStar;
        }

        /// <summary>
        /// Maps a star count to its config target. Star 0, and any value outside 1–3, gives 0.
        /// </summary>
        public int GetTargetStarScore(int star)
        {
            int tScore = 0;
           
            switch (star)
            {
                case 3:
                    tScore = _sceneConfig["Star3Target"].AsInt();
                    break;
                case 2:
                    tScore = _sceneConfig["Star2Target"].AsInt();
                    break;
                case 1:
                    tScore = _sceneConfig["Star1Target"].AsInt();
                    break;
                case 0:
                    tScore = 0;
                    break;
                default:
                    break;
            }

            return tScore;
        }

        /// <summary>
        /// On retry, this stage stays current. Otherwise the next stage becomes current only when
        /// the account level reaches that stage's unlock level and this stage has at least one
        /// star. In that case the next stage is also saved locally as the recent stage; if not, the
        /// current stage id is left unchanged.
        /// </summary>
        public void UpdateCurrentStageID(bool isRetry)
        {
            if (isRetry)
            {
                MonoSingleton<PVEManager>.getInstance().setCurrentStageID(_stageId);

            }
            else
            {
                int tCurrentID = MonoSingleton<PVEManager>.getInstance().getNextStageIDByID(_stageId);
                int tLevelUnlock = MonoSingleton<PVEManager>.getInstance().getStageLevelUnlock(tCurrentID);
                if (Global.g_PlayerManager().GetAccountLevelByExp() >= tLevelUnlock && MonoSingleton<PVEManager>.getInstance().getStarByStageID(_stageId) > 0)
                {
                    MonoSingleton<PVEManager>.getInstance().setCurrentStageID(tCurrentID);
                    Singleton<LocalDataManager>.getInstance().gameData.recentPVEStageID = tCurrentID;
                    Singleton<LocalDataManager>.getInstance().Save();
                }
            }
        }

        public override void ShowResultLayer()
        {
            // Spawns the PVE result screen from its prefab; the returned object is not kept.
            Object.Instantiate(Resources.Load("Prefabs/UI/ResultLayer/PVE_AccountsLayer"));
		
		}

        /// <summary>
        /// Spawns dropBig large diamonds first, then dropNormal medium ones, then dropLittle small
        /// ones, at the dropping character's position plus its treasure offset. For example, with
        /// 1, 2 and 0 the loop runs 3 times: Diamond_3 once, then Diamond_2 twice. Each diamond
        /// gets a rotation-locked Rigidbody2D, and its Diamond component gets the character's drop
        /// ranges.
        /// </summary>
        public void ShowDropTreasure(int dropBig, int dropNormal, int dropLittle, PlayerController dropCharacter)
        {
            int tTempDropBig = 0;
            int tTempDropNormal = 0;
            int tTempDropLittle = 0;
            for (int i = 0; i < dropBig + dropNormal + dropLittle; i++)
            {
                
                GameObject tDiamond = null;
                if (tTempDropBig != dropBig)
                {
                    tDiamond = GameObject.Instantiate(Resources.Load("Prefabs/GameObject/InteractiveObject/Diamond_3") as GameObject) as GameObject;
                    tTempDropBig++;
                }
                else if (tTempDropNormal != dropNormal)
                {
                    tDiamond = GameObject.Instantiate(Resources.Load("Prefabs/GameObject/InteractiveObject/Diamond_2") as GameObject) as GameObject;
                    tTempDropNormal++;
                }
                else if (tTempDropLittle != dropLittle)
                {
                    tDiamond = GameObject.Instantiate(Resources.Load("Prefabs/GameObject/InteractiveObject/Diamond_1") as GameObject) as GameObject;
                    tTempDropLittle++;
                }

                tDiamond.transform.position = dropCharacter.transform.position + dropCharacter.getCurrentCharacter().positionController._treasurePos;
                Rigidbody2D tRigidbody2D = tDiamond.AddComponent<Rigidbody2D>();
                tRigidbody2D.fixedAngle = true;
                Diamond tDiamondComponent = tDiamond.GetComponent<Diamond>();
                tDiamondComponent.DropDiamondPl = dropCharacter;
                tDiamondComponent.DropXMin = dropCharacter.TreasureDropConfig._dropXMin;
                tDiamondComponent.DropXMax = dropCharacter.TreasureDropConfig._dropXMax;
                tDiamondComponent.DropYMin = dropCharacter.TreasureDropConfig._dropYMin;
                tDiamondComponent.DropYMax = dropCharacter.TreasureDropConfig._dropYMax;
            }
        }

        /// <summary>
        /// Pauses the game by setting the time scale to 0, which also stops Update's clock, and
        /// shows the boss-challenge panel. ShowNormalForBossMode undoes both.
        /// </summary>
        public void ShowChallengeBoss()
        {
            Time.timeScale = 0f;
            Global.g_HUDLayer().HideDialogBox();
            Global.g_HUDLayer().ShowChallengeBoss();
        }

        public void ShowNormalForBossMode()
        {
            Time.timeScale = 1f;
            Global.g_HUDLayer().HideChallengeBoss();
        }

        /// <summary>
        /// Overrides the base loading end to show the PVE tutorial; Start calls it when a loading
        /// object was present.
        /// </summary>
        public override void LoadingEnd()
        {

            Global.g_HUDLayer().ShowPVETutorial();
        }
        
    }

}
