/*
 * Drives one player's on-screen HUD panel. Once PlayerController is assigned, InitCharacterInfo
 * finds the panel's child objects by path, spawns avatar prefabs for each of the player's forms
 * and, in PvE, adds a treasure or score counter. Every frame Update refreshes the rank badges and
 * the coin, treasure and score readouts, and hides the warning, barrage and bonus layers once the
 * timers started by their Show methods run out. Gameplay code reports state changes through the
 * JudgeCondition overloads, which turn them into a condition name. UpdateAvatarAndSign looks that
 * name up in the data manager's display table and switches the background, avatar image, sign and
 * shield rings by matching image names. ShowOffLine greys the panel and stops all per-frame
 * updates, and ShowDropTreasure launches flying diamond icons toward another player's HUD.
 */
using UnityEngine;
using UnityEngine.UI;
using System;


namespace ObviVia
{
    public class CharacterInfo : MonoBehaviour
    {
        /// <summary>
        /// 设置角色状态下需要的变量
        /// </summary>
        bool shield = false;
        bool ufo = false;
        bool saltBarrage = false;
        bool saltHit = false;
        bool dart = false;
        bool bone = false;
        bool JinDouCloud = false;
        bool dialogBox = false;
        bool flyAway = false;
        bool catchSword = false;
        bool pkill = false;
        bool burn = false;
        bool frogTrap = false;

        /// <summary>
        /// Seconds elapsed for each debug condition flag above. GetKeyPressForDebug adds
        /// Time.deltaTime while the matching flag is true and sets the count back to 0 when it
        /// reaches its limit.
        /// </summary>
        float currentShield;
        float currentUFO;
        float currentSaltBarrage;
        float currentSaltHit;
        float currentDart;
        float currentBone;
        float currentJinDouCloud;
        float currentDialogBox;
        float currentFlyAway;
        float currentCs;
        float currentPK;
        float currentBurn;
        float currentFrogTrap;

        /// <summary>
        /// Limits in seconds for those timers, filled by SetSignTime from the data manager's
        /// sign-time table. Until SetSignTime runs they stay 0, so an active flag clears on its
        /// first tick.
        /// </summary>
        float maxShield;
        float maxUFO;
        float maxSaltBarrage;
        float maxSaltHit;
        float maxDart;
        float maxBone;
        float maxJinDouCloud;
        float maxDialogBox;
        float maxFlyAway;
        float maxCs;
        float maxPK;
        float maxBurn;
        float maxFrogTrap;


        string[] conditionIndex = { "Shield", "UFO", "SaltHit", "Dart", "Bone", "JinDouCloud", "FlyAway", "CatchSword", "PKill", "Burn", "FrogTrap", "MrKongFly" };

        /// <summary>
        /// 状态持续时间，比如某个角色吃了之后出现 XXX，会持续几秒
        /// </summary>
        public float _showDialogTime = 5f;
        public float _showSaltBarrageTime = 4f;
        public float _showBonusTime = 2f;

        /// <summary>
        /// 和角色相关的对象
        /// </summary>
        PlayerController _playerController;

        /// <summary>
        /// Images under the Background child. ShowCharacterBackground enables only the one whose
        /// name equals the requested background.
        /// </summary>
        Image[] _background;
        GameObject _avatar;
        /// <summary>
        /// Images of each avatar prefab that LoadAvatar stacks under _avatar. All sets sit on the
        /// same spot, so SetCharacterAvatar keeps visible only images that belong to the current
        /// form. The two dog sets are filled only for a WukongPlayerController.
        /// </summary>
        Image[] _realRoleAvatar;
        Image[] _riceCookerAvatar;
        Image[] _goldRiceCookerAvatar;
        Image[] _characterDogAvatar;
        Image[] _graphicDogAvatar;

        Animator _realRoleAvatarAnimator;
        Animator _riceCookerAvatarAnimator;
        Animator _goldRiceCookerAvatarAnimator;
        Animator _characterDogAvatarAnimator;
        Animator _graphicDogAvatarAnimator;
        /// <summary>
        /// Sign images are switched by name in ShowCharacterSign, and _signAnimator replays their
        /// clip each time one is shown.
        /// </summary>
        Image[] _sign;
        Animator _signAnimator;
        GameObject _shieldEffect1;
        GameObject _shieldEffect2;
        Image _hitEffect;
        GameObject _warningLayer;
        GameObject _barrageLayer;
        GameObject _bonusLayer;
        Image _rankFirst;
        Image _rankSec;
        Image _rankThird;
        Image _rankForth;
        GameObject _nickName;
        Text _goldGather;
        Animator _characterAnimator;
        GameObject _offline;
        /// <summary>
        /// These are not assigned by this class. UpdatePlayerInfo shows them once the current
        /// character's run is over outside PvE, so they must be set before that happens.
        /// </summary>
        public GameObject _finishBack;
        public GameObject _finishFront;
        /// <summary>
        /// Visibility timers for the warning, barrage and bonus layers. A Show method sets the flag
        /// and zeroes the elapsed time. Update then counts up to _showDialogTime,
        /// _showSaltBarrageTime or _showBonusTime before hiding the layer.
        /// </summary>
        bool _showDialogBox;
        float _currentShowDialogTime;
        bool _showSaltBarrage;
        float _currentShowSaltBarrageTime;
        bool _showBonus;
        float _currentShowBonusTime;
        /// <summary>
        /// Set by ShowOffLine and never cleared in this class. While it is true, Update returns at
        /// once, so the rank, the counters and the layer timers all freeze.
        /// </summary>
        bool _isOfflineLine = false;

        Text _treasureGather;
        Animator _treasureGetAnimation;
        /// <summary>
        /// Local position, relative to this panel, of the treasure or score counter that
        /// InitCharacterInfo spawns in PvE.
        /// </summary>
        public Vector3 _treasurePos = new Vector3(-715f, 535f, 0);

        /// <summary>
        /// 能量条相关
        /// </summary>
        Text _scoreGather;
        Animator _scoreGetAnimation;
        /// <summary>
        /// Score-mode multiplier display. The fill of _doubleHitBar shows progress toward the next
        /// rate, and one of the seven Rate images marks the current rate (see ResetScoreRate).
        /// </summary>
        Image _doubleHitBar;
        Image _scoreRate1;
        Image _scoreRate2;
        Image _scoreRate3;
        Image _scoreRate4;
        Image _scoreRate5;
        Image _scoreRate6;
        Image _scoreRate7;


        /// <summary>
        /// Loads the per-condition limits that GetKeyPressForDebug uses. Each value is read from
        /// the ValueMap as a double and narrowed to float. The keys are the same thirteen names
        /// that JudgeConditionForDebug accepts.
        /// </summary>
        void SetSignTime()
        {

            ValueMap signValue = Global.g_DataManager().GetTempSignTimeForDebug();

            #region 获取每个角色出现图案后消失的时间
            maxShield = (float)signValue["Shield"].AsDouble();
            maxUFO = (float)signValue["UFO"].AsDouble();
            maxSaltBarrage = (float)signValue["SaltBarrage"].AsDouble();
            maxSaltHit = (float)signValue["SaltHit"].AsDouble();
            maxDart = (float)signValue["Dart"].AsDouble();
            maxBone = (float)signValue["Bone"].AsDouble();
            maxJinDouCloud = (float)signValue["JinDouCloud"].AsDouble();
            maxDialogBox = (float)signValue["DialogBox"].AsDouble();
            maxFlyAway = (float)signValue["FlyAway"].AsDouble();
            maxCs = (float)signValue["CatchSword"].AsDouble();
            maxPK = (float)signValue["PKill"].AsDouble();
            maxBurn = (float)signValue["Burn"].AsDouble();
            maxFrogTrap = (float)signValue["FrogTrap"].AsDouble();
            #endregion
        }

        #region Properties

        /// <summary>
        /// 角色控制类
        /// </summary>
        public PlayerController PlayerController
        {
            // Must be assigned before InitCharacterInfo, because that method, LoadAvatar,
            // LoadNickName and every Update call dereference it.
            get { return _playerController; }
            set { _playerController = value; }
        }

        /// <summary>
        /// 宝箱计数
        /// </summary>
        public Text TreasureGather
        {
            // InitCharacterInfo sets this only in treasure mode. ShowDropTreasure, when called on
            // another player's HUD, reads it as the diamonds' target, and UpdatePlayerInfo writes
            // the count into it each frame in that mode.
            get { return _treasureGather; }
            set { _treasureGather = value; }
        }
        #endregion


        /// <summary>
        /// 初始化角色相关的信息，以便主控制器调用进行控制
        /// </summary>
        public void InitCharacterInfo()
        {
            // Every lookup assumes the panel hierarchy has these exact child paths. FindChild
            // returns null for a missing child, and the member access that follows then throws.
            // Both shield rings start hidden until a BuffSign condition turns them on.
            _background = transform.FindChild("Background").gameObject.GetComponentsInChildren<Image>();
            _avatar = transform.FindChild("Avatar").gameObject;
            _sign = transform.FindChild("Sign").gameObject.GetComponentsInChildren<Image>();
            _signAnimator = transform.FindChild("Sign").gameObject.GetComponent<Animator>();
            _hitEffect = transform.FindChild("HitEffect").gameObject.GetComponent<Image>();
            _shieldEffect1 = transform.FindChild("BuffSign/Shield01").gameObject;
            _shieldEffect2 = transform.FindChild("BuffSign/Shield02").gameObject;
            _shieldEffect1.SetActive(false);
            _shieldEffect2.SetActive(false);
            _warningLayer = transform.FindChild("WarningLayer").gameObject;
            _barrageLayer = transform.FindChild("BarrageLayer").gameObject;
            _bonusLayer = transform.FindChild("BonusLayer").gameObject;
            _rankFirst = transform.FindChild("Rank/1st").gameObject.GetComponent<Image>();
            _rankSec = transform.FindChild("Rank/2nd").gameObject.GetComponent<Image>();
            _rankThird = transform.FindChild("Rank/3rd").gameObject.GetComponent<Image>();
            _rankForth = transform.FindChild("Rank/4th").gameObject.GetComponent<Image>();
            _nickName = transform.FindChild("NickName").gameObject;
            _offline = transform.FindChild("Offline").gameObject;
            _characterAnimator = transform.GetComponent<Animator>();
            _goldGather = transform.FindChild("Coin/CoinNum").GetComponent<Text>();

            // The coin counter stays visible only for the local player in a non-tutorial match
            // outside PvE. For remote players, in PvE and in the tutorial, its parent panel is
            // hidden.
            if (!_playerController.LocalPlayer || Singleton<PlayerManager>.getInstance().IsPveMode || Global.g_GameLayer().isTutorial())
            {
                _goldGather.transform.parent.gameObject.SetActive(false);
            }

            // PvE adds a mode-specific counter. The cast to GameLayerPVE relies on the game layer
            // being the PvE one whenever IsPveMode is set; otherwise the cast yields null and
            // reading PveMode throws.
            if (Singleton<PlayerManager>.getInstance().IsPveMode)
            {
                if ((Global.g_GameLayer() as GameLayerPVE).PveMode == PVEMode.TREASUREMODE)
                {
                    // Setting transform.parent keeps the world transform, so scale and local
                    // position are reset afterwards to place the counter at _treasurePos inside
                    // this panel. The animator starts in its normal state, and
                    // ShowTreasureGetAnimation later plays the collect clip.
                    GameObject treasure = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefabs/UI/PVEHUD/Treasure")) as GameObject;
                    treasure.transform.parent = transform;
                    treasure.transform.localScale = new Vector3(1, 1, 1);
                    treasure.transform.localPosition = _treasurePos;

                    _treasureGather = treasure.transform.FindChild("TreasureNum").GetComponent<Text>();
                    _treasureGetAnimation = treasure.transform.FindChild("HUD_Treasure").GetComponent<Animator>();
                    _treasureGetAnimation.Play("HUD_Treasure_Normal");
                }
                else if ((Global.g_GameLayer() as GameLayerPVE).PveMode == PVEMode.SCORINGMODE)
                {
                    // Placed the same way as the treasure counter. The seven Rate images and the
                    // DoubleHit fill bar are cached for ResetScoreRate and UpdatePlayerInfo.
                    GameObject score = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefabs/UI/PVEHUD/Score")) as GameObject;
                    score.transform.parent = transform;
                    score.transform.localScale = new Vector3(1, 1, 1);
                    score.transform.localPosition = _treasurePos;

                    _scoreGather = score.transform.FindChild("ScoreNum").GetComponent<Text>();
                    _scoreGetAnimation = score.transform.FindChild("HUD_Score").GetComponent<Animator>();
                    _scoreGetAnimation.Play("HUD_Score_Normal");
                    _doubleHitBar = score.transform.FindChild("DoubleHitBar/DoubleHit").GetComponent<Image>();
                    _scoreRate1 = score.transform.FindChild("DoubleHitBar/Rate1").GetComponent<Image>();
                    _scoreRate2 = score.transform.FindChild("DoubleHitBar/Rate2").GetComponent<Image>();
                    _scoreRate3 = score.transform.FindChild("DoubleHitBar/Rate3").GetComponent<Image>();
                    _scoreRate4 = score.transform.FindChild("DoubleHitBar/Rate4").GetComponent<Image>();
                    _scoreRate5 = score.transform.FindChild("DoubleHitBar/Rate5").GetComponent<Image>();
                    _scoreRate6 = score.transform.FindChild("DoubleHitBar/Rate6").GetComponent<Image>();
                    _scoreRate7 = score.transform.FindChild("DoubleHitBar/Rate7").GetComponent<Image>();
                }
                else if ((Global.g_GameLayer() as GameLayerPVE).PveMode == PVEMode.BOSSMODE)
                {
                    // In boss mode, every panel except the boss player's gets the BackgroundSelf
                    // image turned on.
                    if ((Global.g_GameLayer() as GameLayerPVE).GetBossPlayerController() != _playerController)
                    {
                        transform.FindChild("Background/BackgroundSelf").GetComponent<Image>().enabled = true;
                    }
                }
            }

            // Avatars and the nickname are loaded last, after all the cached references exist.
            LoadAvatar();
            LoadNickName();
        }

        /// <summary>
        /// 加载角色名称
        /// </summary>
        void LoadNickName()
        {
            // In boss mode the boss player's panel shows an empty name. Every other case shows the
            // controller's NickName.
            if (Global.g_GameLayer().IsBossMode())
            {
                if (_playerController.BossPlayer)
                {
                    _nickName.GetComponent<Text>().text = string.Empty;
                }
                else
                {
                    _nickName.GetComponent<Text>().text = _playerController.NickName;
                }
            }
            else
            {
                _nickName.GetComponent<Text>().text = _playerController.NickName;
            }
        }


        /// <summary>
        /// 更改角色名称
        /// </summary>
        /// <param name="name">新名称</param>
        public void ChangeNickName(string name)
        {
            // This overwrites the label directly. A later LoadNickName call, which this class
            // makes only from InitCharacterInfo, would restore the controller's name.
            _nickName.GetComponent<Text>().text = name;
        }

        /// <summary>
        /// 动态加载角色头像模块
        /// </summary>
        void LoadAvatar()
        {
            // Each prefab path is the object or form name plus "Avatar" under
            // Prefabs/UI/CharacterHUD; for example, a form named X loads
            // Prefabs/UI/CharacterHUD/XAvatar. Resources.Load returns null for a missing prefab,
            // and the code after it then fails, so every form needs a matching prefab.
            BaseCharacter character = _playerController.getCurrentCharacter();
            string realObjectName = character.gameObject.name + "Avatar";
            GameObject realRoleAvatar = Instantiate(Resources.Load("Prefabs/UI/CharacterHUD/" + realObjectName)) as GameObject;
            // Reparenting keeps world position and scale, so both are reset to stack the avatar
            // exactly on _avatar's origin at unit scale.
            realRoleAvatar.transform.parent = _avatar.transform;
            realRoleAvatar.transform.localPosition = new Vector3(0f, 0f, 0f);
            realRoleAvatar.transform.localScale = new Vector3(1, 1, 1);
            _realRoleAvatar = realRoleAvatar.GetComponentsInChildren<Image>();
            _realRoleAvatarAnimator = realRoleAvatar.GetComponent<Animator>();
            // Each avatar's AvatarAnimationEvent gets a reference back to this panel.
            realRoleAvatar.GetComponent<AvatarAnimationEvent>().CharacterInfo = this;

            // The rice cooker and gold rice cooker forms get their own avatar sets, built the same
            // way. SetCharacterAvatar later shows whichever set matches the current form.
            GameObject riceCookerAvatar = Instantiate(Resources.Load("Prefabs/UI/CharacterHUD/" + _playerController.riceCookerName + "Avatar")) as GameObject;
            riceCookerAvatar.transform.parent = _avatar.transform;
            riceCookerAvatar.transform.localPosition = new Vector3(0f, 0f, 0f);
            riceCookerAvatar.transform.localScale = new Vector3(1, 1, 1);
            _riceCookerAvatar = riceCookerAvatar.GetComponentsInChildren<Image>();
            _riceCookerAvatarAnimator = riceCookerAvatar.GetComponent<Animator>();
            riceCookerAvatar.GetComponent<AvatarAnimationEvent>().CharacterInfo = this;

            GameObject goldRiceCookerAvatar = Instantiate(Resources.Load("Prefabs/UI/CharacterHUD/" + _playerController.goldRiceCookerName + "Avatar")) as GameObject;
            goldRiceCookerAvatar.transform.parent = _avatar.transform;
            goldRiceCookerAvatar.transform.localPosition = new Vector3(0f, 0f, 0f);
            goldRiceCookerAvatar.transform.localScale = new Vector3(1, 1, 1);
            _goldRiceCookerAvatar = goldRiceCookerAvatar.GetComponentsInChildren<Image>();
            _goldRiceCookerAvatarAnimator = goldRiceCookerAvatar.GetComponent<Animator>();
            goldRiceCookerAvatar.GetComponent<AvatarAnimationEvent>().CharacterInfo = this;

            // Only a WukongPlayerController has the two dog forms, so these arrays stay null for
            // other controllers. SetCharacterAvatar repeats this type check before it touches
            // them.
            if (_playerController is WukongPlayerController)
            {
                GameObject characterDogAvatar = Instantiate(Resources.Load("Prefabs/UI/CharacterHUD/" + (_playerController as WukongPlayerController).characterDogName + "Avatar")) as GameObject;
                characterDogAvatar.transform.parent = _avatar.transform;
                characterDogAvatar.transform.localPosition = new Vector3(0f, 0f, 0f);
                characterDogAvatar.transform.localScale = new Vector3(1, 1, 1);
                _characterDogAvatar = characterDogAvatar.GetComponentsInChildren<Image>();
                _characterDogAvatarAnimator = characterDogAvatar.GetComponent<Animator>();
                characterDogAvatar.GetComponent<AvatarAnimationEvent>().CharacterInfo = this;

                GameObject graphicDogAvatar = Instantiate(Resources.Load("Prefabs/UI/CharacterHUD/" + (_playerController as WukongPlayerController).graphicDogName + "Avatar")) as GameObject;
                graphicDogAvatar.transform.parent = _avatar.transform;
                graphicDogAvatar.transform.localPosition = new Vector3(0f, 0f, 0f);
                graphicDogAvatar.transform.localScale = new Vector3(1, 1, 1);
                _graphicDogAvatar = graphicDogAvatar.GetComponentsInChildren<Image>();
                _graphicDogAvatarAnimator = graphicDogAvatar.GetComponent<Animator>();
                graphicDogAvatar.GetComponent<AvatarAnimationEvent>().CharacterInfo = this;
            }
        }

        /// <summary>
        /// 更新玩家信息的排名等属性
        /// 注意，每一帧都在执行，最好只更改要变的属性
        /// 每一帧重设所有属性（如关闭、显示）会造成卡顿
        /// </summary>
        void UpdatePlayerInfo()
        {
            // After the run ends, the panel stops updating the rank and the counters. Outside PvE
            // the finish overlay is shown; in PvE nothing changes, so the last values stay on
            // screen.
            if (_playerController.getCurrentCharacter().RunOver)
            {
                if (Singleton<PlayerManager>.getInstance().IsPveMode)
                {
                    return;
                }
                _finishBack.SetActive(true);
                _finishFront.SetActive(true);
                return;
            }

            // The badges are cleared and then the one for the current rank is enabled. A rank
            // outside 1–4 leaves no badge visible; for example, rank 3 turns on only _rankThird.
            int rank = Global.g_GameLayer().GetPlayerRank(_playerController.UserID);
            ResetPlayerInfo();

            switch (rank)
            {
                case 1:
                    _rankFirst.enabled = true;
                    break;
                case 2:
                    _rankSec.enabled = true;
                    break;
                case 3:
                    _rankThird.enabled = true;
                    break;
                case 4:
                    _rankForth.enabled = true;
                    break;
                default:
                    break;
            }

            // In PvE the coin panel is hidden every frame. Otherwise only the local player's
            // counter text is updated, as "x" followed by GoldGather; for example, 12 coins give
            // "x12".
            if ((_playerController.LocalPlayer && _playerController.getCurrentCharacter().RunOver) || Singleton<PlayerManager>.getInstance().IsPveMode)
            {
                _goldGather.transform.parent.gameObject.SetActive(false);
            }
            else if (_playerController.LocalPlayer)
            {
                _goldGather.text = "x" + _playerController.GoldGather;
            }

            if (Singleton<PlayerManager>.getInstance().IsPveMode)
            {
                // Which PvE counter is updated depends on the mode. Other modes have no counter
                // here.
                switch ((Global.g_GameLayer() as GameLayerPVE).PveMode)
                {
                    case PVEMode.TREASUREMODE:
                        _treasureGather.text = _playerController.GetTreasureNum().ToString();
                        break;
                    case PVEMode.SCORINGMODE:
                        _scoreGather.text = "x" + _playerController.ScoreGather;
                        // When the multiplier is at its top value, the method returns before
                        // refreshing the fill bar, so the bar keeps the fill it last had. Below
                        // the top, the fill is the rise-time ratio from the controller.
                        ResetScoreRate(_playerController.ScoreRate);
                        if (_playerController.ScoreRateRiseMax == _playerController.ScoreRate)
                        {
                            return;
                        }
                        _doubleHitBar.fillAmount = _playerController.GetScoreRateRiseTimeRate();
                        break;
                }
            }
        }

        /// <summary>
        /// Hides all seven multiplier marks, then lights one by exact match: 1 gives Rate1, 1.5
        /// gives Rate2, and so on up to 4 giving Rate7, in steps of 0.5. Halves are exactly
        /// representable as floats, so these comparisons hold for rates stored as those values. Any
        /// other value, such as 1.25, leaves every mark off.
        /// </summary>
        void ResetScoreRate(float rate)
        {
            _scoreRate1.enabled = false;
            _scoreRate2.enabled = false;
            _scoreRate3.enabled = false;
            _scoreRate4.enabled = false;
            _scoreRate5.enabled = false;
            _scoreRate6.enabled = false;
            _scoreRate7.enabled = false;

            if (rate == 1)
            {
                _scoreRate1.enabled = true;
            }
            else if (rate == 1.5f)
            {
                _scoreRate2.enabled = true;
            }
            else if (rate == 2)
            {
                _scoreRate3.enabled = true;
            }
            else if (rate == 2.5f)
            {
                _scoreRate4.enabled = true;
            }
            else if (rate == 3f)
            {
                _scoreRate5.enabled = true;
            }
            else if (rate == 3.5f)
            {
                _scoreRate6.enabled = true;
            }
            else if (rate == 4f)
            {
                _scoreRate7.enabled = true;
            }
        }


        /// <summary>
        /// 显示宝箱收集后的动画
        /// </summary>
        public void ShowTreasureGetAnimation()
        {
            // Playing on layer 0 at normalized time 0 restarts the clip from its first frame even
            // if it is already playing, so back-to-back pickups each replay it.
            _treasureGetAnimation.Play("HUD_Treasure", 0, 0);
        }

        /// <summary>
        /// 显示分数收集后的动画
        /// </summary>
        public void ShowScoreGetAnimation()
        {
            // Restarts the score clip from the start in the same way.
            _scoreGetAnimation.Play("HUD_Score", 0, 0);
        }

        /// <summary>
        /// 重设玩家信息
        /// </summary>
        void ResetPlayerInfo()
        {
            // Only the rank badges are cleared here. ShowOffLine also calls this, so an offline
            // player shows no rank.
            _rankFirst.enabled = false;
            _rankSec.enabled = false;
            _rankThird.enabled = false;
            _rankForth.enabled = false;
        }


        /// <summary>
        /// 每帧检查
        /// </summary>
        void Update()
        {
            if (_isOfflineLine)
            {
                return;
            }
            // Rank and counters are refreshed before the layer timers advance.
            UpdatePlayerInfo();

            #region 对话框显示时间控制
            // Each display layer counts Time.deltaTime up to its limit. For example, with
            // _showDialogTime at 5, calling ShowDialogBox at t=0 and again at t=3 zeroes the timer
            // twice, so the warning layer hides at about t=8.
            if (_showDialogBox)
            {
                _currentShowDialogTime += Time.deltaTime;

                if (_currentShowDialogTime >= _showDialogTime)
                {
                    _showDialogBox = false;
                    _warningLayer.gameObject.SetActive(false);
                }
            }
            #endregion

            #region 弹幕控制
            // The barrage layer follows the same pattern with _showSaltBarrageTime, which is 4
            // seconds by default.
            if (_showSaltBarrage)
            {
                _currentShowSaltBarrageTime += Time.deltaTime;

                if (_currentShowSaltBarrageTime >= _showSaltBarrageTime)
                {
                    _showSaltBarrage = false;
                    _barrageLayer.gameObject.SetActive(false);
                }
            }
            #endregion

            #region 加分提示图案控制
            // The bonus layer follows the same pattern with _showBonusTime, which is 2 seconds by
            // default.
            if (_showBonus)
            {
                _currentShowBonusTime += Time.deltaTime;

                if (_currentShowBonusTime >= _showBonusTime)
                {
                    _showBonus = false;
                    _bonusLayer.gameObject.SetActive(false);
                }
            }
            #endregion
        }

        /// <summary>
        /// 显示对话框
        /// </summary>
        public void ShowDialogBox()
        {
            // Calling this again while the layer is visible only restarts the countdown. The layer
            // stays up for a full _showDialogTime after the latest call.
            _showDialogBox = true;
            _currentShowDialogTime = 0f;
            _warningLayer.gameObject.SetActive(true);
        }


        /// <summary>
        /// 显示弹幕图案
        /// </summary>
        public void ShowSaltBarrage()
        {
            // As with the dialog box, a repeat call restarts the full _showSaltBarrageTime
            // countdown.
            _showSaltBarrage = true;
            _currentShowSaltBarrageTime = 0f;
            _barrageLayer.gameObject.SetActive(true);
        }


        public void ShowBonus()
        {
            _showBonus = true;
            _currentShowBonusTime = 0f;
            // The timer restarts on every call, but the layer is activated only when it is not
            // already active.
            if (!_bonusLayer.activeSelf)
            {
                _bonusLayer.SetActive(true);
            }
        }

        /// <summary>
        /// 显示游戏异常情况
        /// </summary>
        public void ShowOffLine()
        {
            // The flag stops Update first. Then the rank badges are cleared and every image found
            // under the panel is tinted grey (100/255 in each channel, alpha 1), except an Image
            // on the Offline object itself. Unity's GetComponentsInChildren without arguments
            // skips inactive objects, so images on hidden layers keep their colour.
            _isOfflineLine = true;
            ResetPlayerInfo();
            Image[] components = transform.GetComponentsInChildren<Image>();
            foreach (Image i in components)
            {
                if (i.gameObject != _offline)
                {
                    i.color = new Color(100f / 255, 100f / 255, 100f / 255);
                }
            }
            _offline.SetActive(true);
        }

        /// <summary>
        /// 角色状态改变
        /// </summary>
        /// <param name="conditionName">角色状态字段</param>
        protected void UpdateAvatarAndSign(string conditionName)
        {
            // A null name means the caller found no condition to show, so the HUD stays unchanged.
            if (conditionName == null)
            {
                return;
            }
            // Idle maps to the character's "Normal" display entry through ResetCharacterToNormal.
            if(conditionName == "Idle")
            {
                ResetCharacterToNormal();
                return;
            }

            BaseCharacter character = _playerController.getCurrentCharacter();
            string characterName = character.gameObject.name;
            // Instantiate appends "(Clone)" to the names of copies, and the lookup uses the name
            // without it; for example, "X(Clone)" becomes "X".
            if(characterName.Contains("(Clone)"))
            {
                characterName = characterName.Replace("(Clone)", string.Empty);
            }
            // Each of the four fields Background, Avatar, Sign and BuffSign holds either an image
            // name or "None". A "None" value leaves that part of the HUD as it is.
            ValueMap characterDisplayInfo = Global.g_DataManager().GetCharacterDisplayInfo(characterName, conditionName);
            // 角色后面的渐变切换背景
            if (characterDisplayInfo["Background"].AsString() != "None")
            {
                ShowCharacterBackground(characterDisplayInfo["Background"].AsString());
            }
            if (characterDisplayInfo["Avatar"].AsString() != "None")
            {
                SetCharacterAvatar(characterDisplayInfo);
            }
            if (characterDisplayInfo["Sign"].AsString() != "None")
            {
                ShowCharacterSign(characterDisplayInfo["Sign"].AsString());
            }
            if (characterDisplayInfo["BuffSign"].AsString() != "None")
            {
                // A BuffSign entry shows the live shield state. With no ShieldEffect both rings
                // are hidden; grade 1 shows the first ring, grade 2 shows both, and any other
                // grade leaves the rings unchanged.
                if(_playerController.ShieldEffect == null)
                {
                    _shieldEffect1.SetActive(false);
                    _shieldEffect2.SetActive(false);
                    return;
                }
                switch(_playerController.ShieldEffect.GetComponent<ShieldItem>().ShieldGrade)
                {
                    case 1:
                        _shieldEffect1.SetActive(true);
                        _shieldEffect2.SetActive(false);
                        break;
                    case 2:
                        _shieldEffect1.SetActive(true);
                        _shieldEffect2.SetActive(true);
                        break;
                    default:
                        break;
                }
            }
        }

        public void ResetCharacterToNormal()
        {
            // Uses the "Normal" entry and never touches the background. Unlike
            // UpdateAvatarAndSign, this applies the sign even when its value is "None", which
            // hides every sign image unless one of them has that name.
            string conditionName = "Normal";
            BaseCharacter character = _playerController.getCurrentCharacter();
            string characterName = character.gameObject.name;
            if (characterName.Contains("(Clone)"))
            {
                characterName = characterName.Replace("(Clone)", string.Empty);
            }
            ValueMap characterDisplayInfo = Global.g_DataManager().GetCharacterDisplayInfo(characterName, conditionName);
            
            if (characterDisplayInfo["Avatar"].AsString() != "None")
            {
                SetCharacterAvatar(characterDisplayInfo);
            }

            ShowCharacterSign(characterDisplayInfo["Sign"].AsString());
        }

        /// <summary>
        /// 切换角色背景图像，传入背景名称即可
        /// </summary>
        /// <param name="backgroundName">需要更改的切换背景图像名称</param>
        private void ShowCharacterBackground(string backgroundName)
        {
            // Disables every background image and re-enables any whose name matches, so only the
            // named background shows. With no match, the background is left empty.
            for (int i = 0; i < _background.Length; i++)
            {
                _background[i].enabled = false;
                if (_background[i].name == backgroundName)
                {
                    _background[i].enabled = true;
                }
            }
        }

        /// <summary>
        /// Walks each avatar set. An image is enabled only if the current form is that set's
        /// runtime object and the image's name equals the table's Avatar value, so images of other
        /// forms are all switched off. For a QueenSnakePlayerController, the real-role set also
        /// serves the RuntimeQueenFrog form.
        /// </summary>
        private void SetCharacterAvatar(ValueMap characterDisplayInfo)
        {
            for (int i = 0; i < _realRoleAvatar.Length; i++)
            {
                if (_playerController.getCurrentCharacter().gameObject == _playerController.RuntimeRealObject &&
                    characterDisplayInfo["Avatar"].AsString() == _realRoleAvatar[i].name)
                {
                    _realRoleAvatar[i].enabled = true;
                }
                else
                {
                    _realRoleAvatar[i].enabled = false;
                }

                // This second test can only turn an image on, after the first test has decided. It
                // re-enables the matching image when the queen frog form is the current one.
                if(_playerController is QueenSnakePlayerController && _playerController.getCurrentCharacter().gameObject == (_playerController as QueenSnakePlayerController).RuntimeQueenFrog 
                    && characterDisplayInfo["Avatar"].AsString() == _realRoleAvatar[i].name)
                {
                    _realRoleAvatar[i].enabled = true;
                }
            }
            // Any avatar other than "Normal" replays the hurt clip from the start, and only on the
            // current form's animator.
            if (_playerController.getCurrentCharacter().gameObject == _playerController.RuntimeRealObject ||
                (_playerController is QueenSnakePlayerController && _playerController.getCurrentCharacter().gameObject == (_playerController as QueenSnakePlayerController).RuntimeQueenFrog))
            {
                if (characterDisplayInfo["Avatar"].AsString() != "Normal")
                {
                    _realRoleAvatarAnimator.Play("AvatarHurt", 0, 0);
                }
            }

            // The rice cooker, gold rice cooker and dog sets below follow the same rule, each with
            // its own runtime object.
            for (int i = 0; i < _riceCookerAvatar.Length; i++)
            {
                if (_playerController.getCurrentCharacter().gameObject == _playerController.RuntimeRiceCooker &&
                    characterDisplayInfo["Avatar"].AsString() == _riceCookerAvatar[i].name)
                {
                    _riceCookerAvatar[i].enabled = true;
                }
                else
                {
                    _riceCookerAvatar[i].enabled = false;
                }
            }
            if (_playerController.getCurrentCharacter().gameObject == _playerController.RuntimeRiceCooker && characterDisplayInfo["Avatar"].AsString() != "Normal")
            {
                _riceCookerAvatarAnimator.Play("AvatarHurt", 0, 0);
            }

            for (int i = 0; i < _goldRiceCookerAvatar.Length; i++)
            {
                if (_playerController.getCurrentCharacter().gameObject == _playerController.RuntimeGoldRiceCooker &&
                    characterDisplayInfo["Avatar"].AsString() == _goldRiceCookerAvatar[i].name)
                {
                    _goldRiceCookerAvatar[i].enabled = true;
                }
                else
                {
                    _goldRiceCookerAvatar[i].enabled = false;
                }
            }
            if (_playerController.getCurrentCharacter().gameObject == _playerController.RuntimeGoldRiceCooker && characterDisplayInfo["Avatar"].AsString() != "Normal")
            {
                _goldRiceCookerAvatarAnimator.Play("AvatarHurt", 0, 0);
            }

            // The dog arrays exist only for a WukongPlayerController, hence the guard. The
            // RuntimeCharacterDog form maps to the character-dog set and the RuntimeDog form to
            // the graphic-dog set.
            if (_playerController is WukongPlayerController)
            {
                for (int i = 0; i < _characterDogAvatar.Length; i++)
                {
                    if (_playerController.getCurrentCharacter().gameObject == (_playerController as WukongPlayerController).RuntimeCharacterDog &&
                        characterDisplayInfo["Avatar"].AsString() == _characterDogAvatar[i].name)
                    {
                        _characterDogAvatar[i].enabled = true;
                    }
                    else
                    {
                        _characterDogAvatar[i].enabled = false;
                    }
                }
                if (_playerController.getCurrentCharacter().gameObject == (_playerController as WukongPlayerController).RuntimeCharacterDog && characterDisplayInfo["Avatar"].AsString() != "Normal")
                {
                    _characterDogAvatarAnimator.Play("AvatarHurt", 0, 0);
                }

                for (int i = 0; i < _graphicDogAvatar.Length; i++)
                {
                    if (_playerController.getCurrentCharacter().gameObject == (_playerController as WukongPlayerController).RuntimeDog &&
                        characterDisplayInfo["Avatar"].AsString() == _graphicDogAvatar[i].name)
                    {
                        _graphicDogAvatar[i].enabled = true;
                    }
                    else
                    {
                        _graphicDogAvatar[i].enabled = false;
                    }
                }
                if (_playerController.getCurrentCharacter().gameObject == (_playerController as WukongPlayerController).RuntimeDog && characterDisplayInfo["Avatar"].AsString() != "Normal")
                {
                    _graphicDogAvatarAnimator.Play("AvatarHurt", 0, 0);
                }
            }
            
        }

        /// <summary>
        /// 显示角色Sign，传入新的图案名称即可
        /// </summary>
        /// <param name="signName">图案名称</param>
        private void ShowCharacterSign(string signName)
        {
            // Every sign is hidden, then each image named signName is shown and the sign animator
            // restarts from time 0. With no match, no sign remains visible.
            for (int i = 0; i < _sign.Length; i++)
            {
                _sign[i].enabled = false;
                if (_sign[i].name == signName)
                {
                    _sign[i].enabled = true;
                    _signAnimator.Play("CharacterHud_Sign", 0, 0);
                }
            }
        }

        /// <summary>
        /// 判断此时角色所应处于的状态
        /// </summary>
        /// <param name="characterState">角色附属状态</param>
        public void JudgeCondition(CharacterState characterState)
        {
            // Maps a character state to a display-table condition name. States not listed leave
            // the name null, which leaves the HUD unchanged.
            string conditionName = null;
            
            switch(characterState)
            {
                case CharacterState.IDLE:
                    conditionName = "Idle";
                    break;
                case CharacterState.HIT_ON_GROUND:
                case CharacterState.HIT_IN_AIR:
                    // A hit is shown by what caused it: salt gives SaltHit, either dart type gives
                    // Dart, and any other item gives no change.
                    switch (_playerController.getCurrentCharacter().CounterItemType)
                    {
                        case ItemType.SALT:
                            conditionName = "SaltHit";
                            break;
                        case ItemType.DART:
                        case ItemType.EXTRA_DART:
                            conditionName = "Dart";
                            break;
                    }
                    break;
                case CharacterState.TALK:
                    conditionName = "Bone";
                    break;
                case CharacterState.FLY_AWAY:
                    conditionName = "FlyAway";
                    break;
                case CharacterState.CATCH_SWORD:
                    conditionName = "CatchSword";
                    break;
                case CharacterState.P_KILL:
                    conditionName = "PKill";
                    break;
                case CharacterState.BURN:
                    conditionName = "Burn";
                    break;
                case CharacterState.FROG_BACK:
                    conditionName = "FrogTrap";
                    break;
                case CharacterState.JINDOUCLOUD_IDLE:
                case CharacterState.JINDOUCLOUD_FLY:
                    conditionName = "JinDouCloud";
                    break;
                case CharacterState.SKILL:
                    // The skill state has a display only for MrKongCharacter ("MrKongFly"). Other
                    // characters' skills change nothing.
                    if(_playerController.getCurrentCharacter() is MrKongCharacter)
                    {
                        conditionName = "MrKongFly";
                    }
                    break;
            }

            UpdateAvatarAndSign(conditionName);
        }
        /// <summary>
        /// 判断此时角色所应处于的状态（底层发生碰撞检测后调用这里）
        /// </summary>
        /// <param name="index">角色状态字段</param>
        public void JudgeCondition(string index)
        {
            // Only "Shield" and "UFO" pass through. Any other string, or null, leads
            // UpdateAvatarAndSign to return early.
            string conditionName = null;
            switch (index)
            {
                case "Shield":
                    conditionName = "Shield";
                    break;
                case "UFO":
                    conditionName = "UFO";
                    break;
            }
            UpdateAvatarAndSign(conditionName);
        }

        /// <summary>
        /// Advances each active debug condition flag by Time.deltaTime. Once a flag's elapsed time
        /// reaches the limit loaded by SetSignTime, the flag is cleared and its counter reset to 0.
        /// For example, with maxShield at 3 and a steady 60 fps, shield clears on about the 180th
        /// call. Inactive flags are left alone.
        /// </summary>
        void GetKeyPressForDebug()
        {
            if (shield)
            {
                currentShield += Time.deltaTime;

                if (currentShield >= maxShield)
                {
                    currentShield = 0;
                    shield = false;
                }
            }
            if (ufo)
            {
                currentUFO += Time.deltaTime;

                if (currentUFO >= maxUFO)
                {
                    currentUFO = 0;
                    ufo = false;
                }

            }
            if (saltBarrage)
            {
                currentSaltBarrage += Time.deltaTime;

                if (currentSaltBarrage >= maxSaltBarrage)
                {
                    currentSaltBarrage = 0;
                    saltBarrage = false;
                }

            }
            if (saltHit)
            {
                currentSaltHit += Time.deltaTime;

                if (currentSaltHit >= maxSaltHit)
                {
                    currentSaltHit = 0f;
                    saltHit = false;
                }

            }
            if (dart)
            {
                currentDart += Time.deltaTime;

                if (currentDart >= maxDart)
                {
                    currentDart = 0;
                    dart = false;
                }

            }
            if (bone)
            {
                currentBone += Time.deltaTime;

                if (currentBone >= maxBone)
                {
                    currentBone = 0;
                    bone = false;
                }
            }
            if (JinDouCloud)
            {
                currentJinDouCloud += Time.deltaTime;

                if (currentJinDouCloud >= maxJinDouCloud)
                {
                    currentJinDouCloud = 0;
                    JinDouCloud = false;
                }
            }
            if (dialogBox)
            {
                currentDialogBox += Time.deltaTime;

                if (currentDialogBox >= maxDialogBox)
                {
                    currentDialogBox = 0;
                    dialogBox = false;
                }
            }
            if (flyAway)
            {
                currentFlyAway += Time.deltaTime;

                if (currentFlyAway >= maxFlyAway)
                {
                    currentFlyAway = 0;
                    flyAway = false;
                }
            }
            if (catchSword)
            {
                currentCs += Time.deltaTime;

                if (currentCs >= maxCs)
                {
                    currentCs = 0;
                    catchSword = false;
                }
            }
            if (burn)
            {
                currentBurn += Time.deltaTime;

                if (currentBurn >= maxBurn)
                {
                    currentBurn = 0;
                    burn = false;
                }
            }
            if (pkill)
            {
                currentPK += Time.deltaTime;

                if (currentPK >= maxPK)
                {
                    currentPK = 0;
                    pkill = false;
                }
            }
            if (frogTrap)
            {
                currentFrogTrap += Time.deltaTime;

                if (currentFrogTrap >= maxFrogTrap)
                {
                    currentFrogTrap = 0;
                    frogTrap = false;
                }
            }
        }


        /// <summary>
        /// 判断此时角色所应处于的状态
        /// </summary>
        /// <param name="index">角色状态字段</param>
        public string JudgeConditionForDebug(string index)
        {
            // Returns the name only while the matching debug flag is active. It returns null when
            // the flag is off or the key is unknown, and UpdateAvatarAndSign returns early on a
            // null name.
            string conditionName = null;
            switch (index)
            {
                case "JinDouCloud":
                    if (JinDouCloud)
                    {
                        conditionName = "JinDouCloud";
                    }
                    break;
                case "DialogBox":
                    if (dialogBox)
                    {
                        conditionName = "DialogBox";
                    }
                    break;
                case "Shield":
                    if (shield)
                    {
                        conditionName = "Shield";
                    }
                    break;
                case "UFO":
                    if (ufo)
                    {
                        conditionName = "UFO";
                    }
                    break;
                case "SaltBarrage":
                    if (saltBarrage)
                    {
                        conditionName = "SaltBarrage";
                    }
                    break;
                case "SaltHit":
                    if (saltHit)
                    {
                        conditionName = "SaltHit";
                    }
                    break;
                case "Dart":
                    if (dart)
                    {
                        conditionName = "Dart";
                    }
                    break;
                case "Bone":
                    if (bone)
                    {
                        conditionName = "Bone";
                    }
                    break;
                case "FlyAway":
                    {
                        if (flyAway)
                        {
                            conditionName = "FlyAway";
                        }
                        break;
                    }
                case "CatchSword":
                    {
                        if (catchSword)
                        {
                            conditionName = "CatchSword";
                        }
                        break;
                    }
                case "PKill":
                    {
                        if (pkill)
                        {
                            conditionName = "PKill";
                        }
                        break;
                    }
                case "Burn":
                    {
                        if (burn)
                        {
                            conditionName = "Burn";
                        }
                        break;
                    }
                case "FrogTrap":
                    {
                        if (frogTrap)
                        {
                            conditionName = "FrogTrap";
                        }
                        break;
                    }
            }
            return conditionName;
        }

        /// <summary>
        /// 出现掉落的宝箱
        /// </summary>
        /// <param name="dropBig">掉落大宝箱个数</param>
        /// <param name="dropNormal">掉落普通宝箱个数</param>
        /// <param name="dropLittle">掉落小宝箱个数</param>
        /// <param name="dropCharacter">掉落角色</param>
        /// <param name="getCharacter">接受角色</param>
        public void ShowDropTreasure(int dropBig, int dropNormal, int dropLittle, PlayerController dropCharacter, PlayerController getCharacter)
        {
            // One HUD_Diamond is spawned for each dropped treasure, dropBig + dropNormal +
            // dropLittle in total, so a total of zero spawns nothing. The counters advance big
            // first, then normal, then little; for example, counts of 1, 2 and 0 count big once
            // and normal twice.
            int dropBigIndex = 0, dropNormalIndex = 0, dropLittleIndex = 0;
            for (int i = 0; i < dropBig + dropNormal + dropLittle; i ++ )
            {
                GameObject treasure = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefabs/UI/PVEHUD/HUD_Diamond")) as GameObject;
                if (dropBigIndex != dropBig)
                {
                    dropBigIndex++;
                }
                else if (dropNormalIndex != dropNormal)
                {
                    dropNormalIndex ++;
                }
                else if (dropLittleIndex != dropLittle)
                {
                    dropLittleIndex ++;
                }

                // Each diamond is parented to the HUD layer rather than to this panel.
                treasure.transform.parent = Global.g_HUDLayer().transform;
                // The drop point is the dropping player's position plus its position controller's
                // treasure offset. It is projected to the screen by the game camera and back into
                // the UI camera's world space, and z is then set to 0 so the icon sits on the HUD
                // plane.
                Vector3 screenPos = Global.g_GameLayer().CameraFollow.Cam.WorldToScreenPoint(dropCharacter.transform.position + dropCharacter.getCurrentCharacter().positionController._treasurePos);
                (treasure.transform as RectTransform).position = Global.g_HUDLayer().UiCamera.ScreenToWorldPoint(screenPos);
                (treasure.transform as RectTransform).position = new Vector3(treasure.transform.position.x, treasure.transform.position.y, 0);
                treasure.transform.localScale = new Vector3(1, 1, 1);
                HUDDiamond hudDiamond = treasure.GetComponent<HUDDiamond>();
                
                // The target is the receiving player's treasure counter panel, so getCharacter's
                // HUD must have TreasureGather set; InitCharacterInfo sets it only in treasure
                // mode. The flight ranges and timings all come from the dropping player's
                // TreasureDropConfig.
                hudDiamond.DestinationPos = getCharacter.CharacterHUD.TreasureGather.transform.parent.position;
                hudDiamond.DropXMin = dropCharacter.TreasureDropConfig._dropXMin;
                hudDiamond.DropXMax = dropCharacter.TreasureDropConfig._dropXMax;
                hudDiamond.DropYMin = dropCharacter.TreasureDropConfig._dropYMin;
                hudDiamond.DropYMax = dropCharacter.TreasureDropConfig._dropYMax;
                hudDiamond.DropTime = dropCharacter.TreasureDropConfig._flyTime;
                hudDiamond.WaitTime = dropCharacter.TreasureDropConfig._waitTime;
                hudDiamond.ReachTime = dropCharacter.TreasureDropConfig._reachTime;
            }
            
        }
    }
}
