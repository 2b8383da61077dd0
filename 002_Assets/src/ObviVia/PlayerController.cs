/*
 * Drives one racer. It spawns the racer's character variants under its root: the normal character,
 * two rice-cooker forms, a frog animation and a flying-cloud animation. It keeps one of the three
 * playable forms as currentObject and hands buffs across when it swaps them. It also holds the
 * power bar, the held item, mission and challenge counters and per-mode PVE state, which Update
 * advances each frame. Awake must run before InitPlayerController, and Update and the item and
 * skill methods read the _playerProp, currentObject and _characterList filled there. Item use
 * flows UsePlayerItem → UseItemByItemType → game layer and interactive manager, then condition
 * sync for local or AI players.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace ObviVia{
/// <summary>
/// Unity component on the racer's root object; the root's gameObject.name selects both the
/// character prefab and the player-prop config entry, so renaming the root changes what gets
/// loaded.
/// </summary>
public class PlayerController : MonoBehaviour
{
	private float cardDuration;						// 卡片停留时间
	private float horseHitLayDownTime;				// 马撞摔倒时间
	private float renameDuration;					// 改名道具持续时间
	private float currentRenameDuraion;				// 当前改名道具时间
	private float renameSpdDown;					// 改名道具减速
	private GameObject shieldEffect;                //盾牌效果
	public string riceCookerName="RiceCookerCharacter";
	public string goldRiceCookerName="GoldRiceCookerCharacter";
	public string backFrogName="FrogAnimCharacter";
	public string jinDouCloudName="JinDouCloudAnimCharacter";
	public string skillUIName="BaseCharacterSkillUI";
	protected GameObject _renameItem;				// 改名道具的prefab
	public GameObject ufoItem;								//ufo道具的pre
	private HuangFeiHongTalk _huangFeiHongTalk;				// 特殊道具：黄飞鸿对话
	protected bool _ufoWorking=false;							// 特殊道具，UFO
	protected PlayerProp _playerProp;						// 玩家属性
	protected ValueMap _playerAttr;							// 属性
	protected GameObject currentObject;					// 当前游戏角色
	protected GameObject runtimeRealObject;				// 默认游戏角色
	private GameObject runtimeRiceCooker;					// 电饭煲角色
	private GameObject runtimeGoldRiceCooker;				// 金电饭煲
	protected GameObject runtimeFrog;						// 回到青蛙的动画
	protected GameObject runtimeJinDouCloud;				// 起飞道具，起飞云动画
	protected Rigidbody2D _rigidbody;						// 刚体
	protected int _userID;									// 玩家的userid
	protected int _hostUserID=-1000; 						// -1000默认，如果不为默认，代表从其他人扔过来，记录来源
	protected List<BaseCharacter> _characterList; 			// 角色列表
	private ItemType _itemType=ItemType.NULL;				// 玩家当前持有的道具
	private string _nickName;								// 玩家名字
	private bool _localPlayer;								// 是否为本地角色
	private bool _aiPlayer;									// 是否为AIPlayer
	private int _roleID;									// 人物ID
	private int _roleLevel;									// 人物level
	public bool isFirstAllLap=true;							// 当前刷新完成的一圈是否是第一刷新完成
	protected SpeedUp _speedUpUpdate;
	protected float _power;
	public float _powReduceSpeed=200f;

	protected int _goldGather=5; 							//GoldGather = (_goldGather + 1)/2 - 3 获取值的时候除2后减3
	private int _diamondBigGather = 11;					// '大钻石'的个数 DiamondBigGather = (_diamondBigGather+1)/4 -3 获取除4 - 3
	private int _diamondBigRate=50;							// 每一个'大钻石'的比例
	private int _diamondNormalGather = 9;					// '小钻石'的个数 DiamondNormalGather = (_diamondNormalGather+1)/2 -5 获取除2 - 5
	private int _diamondNormalRate=25;						// 每一个'小钻石'的比例
	private int _diamondLittleGather = 2; 					// '预备中钻石'的个数：DiamondLittleGather = (_diamondLittleGather+4)/2 -3 获取除2 - 3
	private int _diamondLittleRate=5;						// 每一个'预备中钻石'的比例
	private int _scoreGather = 17; 							// GameScore = (_score+3)/4 - 5 获取除4减5
	private TreasureDropConfig _treasureDropConfig; 		// PVE模式
	private float _scoreRate=1;								// 分数倍率

	private float _currentScoreRateRiseTime=0;
	private float _scoreRateRiseTime=5f;					// 分数倍率增加时间 
	private float _scoreRateRiseValue=0.5f;					// 每次提高多少分数倍率
	private float _scoreRateRiseMax=4;						// 可以提高的分数倍率上限

	private float _scoreAddFlyAwayOther;					// 撞飞对方得到的分数
	private float _scoreAddBurnOther; 						// 烧成灰烬对方得到的分数
	private float _scoreAddFrogOther; 						// 变成青蛙对方得到的分数
	private float _scoreAddPKillOther; 						// 926事件对方得到的分数
	private float _scoreAddHitOther=2; 						// 其他碰撞对方得到的分数
	private float _scoreAddCatchOther; 						// 抓剑对方得到的分数
	private ValueVector _scoreAddPassPortal;				// 通过Circle的分数
	private float _scoreAddGetPickUp=40; 					// 获得随机道具分数
	private int _distance=10; 								// 扣除对方的距离分数，其实就是记录下来。默认为10
	private float _realDistance; 							// 实际自己扣除对方的距离分数
	private float _firstFramePos; 						// 第一次的位置
	private float _thisFramePos;						// 下一次的位置
	private int _clockAddTime; 								// 每次增加的时间加速道具增加的时间
	private int _lapDecay; 									// 每完成一圈减少的时间
	private int _clockTimeMin; 								// 最小增加时间
	private int _speedUpTime; 								// 加速道具增加速度的时间
	private int _speedUpTimeIncrement; 						// 每次加速道具增加速度的时间增加的时间
	private int _currentSpeedUpTime; 						// 记录当前加速的时间
	private int _speedUpTotalTime; 							// 每次加速道具增加速度的时间
	private float _speedUpValue; 							// 每次加速道具增加速度的时间
	private float _speedUpMax; 								// 可以增加的速度
	private float _currentSpeedUpValue; 					// 自己增加的速度
	protected BossChallengeConfig _bossChallengeConfig; 	// BOSS挑战模式的配置
	protected bool _bossTapIn;								// 记录点击屏幕
	private float _heroRoast; 								// 目前自己领先的烤肉值
	private float _bossHp; 									// BOSS的HP
	private float _bossMaxHp; 								// BOSS最大的HP
	protected bool _bossPlayer; 							// 判断是否是Boss
	private bool _isChallengeBoss; 							// 判断是否挑战Boss
	private float _challengeBossBeginTime; 					// 挑战Boss真正开始扣除自己烤肉值的时间
	private float _bossSpeedUp; 							// 挑战Boss的时候增加玩家的速度
	private float _bossSpeedUpTime; 						// 挑战Boss的时候增加玩家的速度持续时间
	private CharacterInfo _characterHUD; 					// 绑定的角色UI
	protected List<int> _missionNumber; 					// 任务统计数量列表
	protected List<int> _challengeNumber;					// 成就统计数量列表
	protected List<int> _hitPlayerList; 					// 撞到玩家统计
	protected List<bool> _challengeResult; 					// 是否达成成就
	protected ItemBubbleController _bubbleController; 		// 当前道具气泡
	protected GameObject _userNameUI; 						// 当前UI
	private bool _flyingShoeFlag; 							// 是否拥有飞鞋的标志位
	private float _flyingShoeDuration;						// 飞鞋的持续时间
	private float _flyingShoeSpeed; 						// 飞鞋的速度
	private bool _freezeTrapFlag; 							// 是否拥有冰冻陷阱的标志位
	private float _freezeTrapDuration; 						// 冰冻陷阱的持续时间
	private float _freezeTrapSpeedReduce; 					// 冰冻陷阱的速度
	protected GameObject _rainSpeedDownFlag; 				// 降低雨云速度的标志位
	private float _maxRainCloudTime; 						// 最大存在时间
	protected float _rainCloudSpeedX; 						// 雨云的速度

	/* 属性 */
	public float CardDuration
	{
		get { return cardDuration; }
		set { cardDuration = value; }
	}

	public float HorseHitLayDownTime
	{
		get { return horseHitLayDownTime; }
		set { horseHitLayDownTime = value; }
	}

	public float RenameDuration
	{
		get { return renameDuration; }
		set { renameDuration = value; }
	}

	public float CurrentRenameDuraion
	{
		get { return currentRenameDuraion; }
		set { currentRenameDuraion = value; }
	}

	public float RenameSpdDown
	{
		get { return renameSpdDown; }
		set { renameSpdDown = value; }
	}

	/// <summary>
	/// Any assignment, null or not, asks the HUD to re-check its "Shield" condition; only a null
	/// assignment also calls StartInvincible(true) on whichever character is current at that
	/// moment.
	/// </summary>
	public GameObject ShieldEffect
	{
		get { return shieldEffect; }
		set { 
			shieldEffect = value; 
			if(shieldEffect == null)
			{		// 取消无敌模式
				getCurrentCharacter().StartInvincible(true);
			}
			if(CharacterHUD!=null)
			{
				CharacterHUD.JudgeCondition("Shield");
			}
		}
	}
	/// <summary>
	/// Lowers the active shield's grade by one and clears the shield once the grade reaches zero or
	/// below, e.g. grade 1 → 0 → ShieldEffect = null. The clear goes through the property so the
	/// setter's invincibility and HUD steps run. A shield must be present, since the first line
	/// reads its ShieldItem directly.
	/// </summary>
	public void ReduceShieldEffect(){
		ShieldEffect.GetComponent<ShieldItem>().ShieldGrade--;
		if(ShieldEffect.GetComponent<ShieldItem>().ShieldGrade <=0){
			ShieldEffect = null;
		}
	}
	/// <summary>
	/// A non-null item hides the overhead UserName label on remote players and shows a fixed
	/// nickname literal on the HUD; null brings the label back and restores _nickName. The local
	/// player's label is left as SetupUserName set it.
	/// </summary>
	public GameObject RenameItem
	{
		get { return _renameItem; }
		set { 
			if(value == null)
			{	// 清除改名道具
				if(!_localPlayer)
					this.transform.FindChild("UserName").gameObject.SetActive(true);
				_characterHUD.ChangeNickName(_nickName);
			}
			else
			{	// 生成改名道具
				if(!_localPlayer)
					this.transform.FindChild("UserName").gameObject.SetActive(false);
				_characterHUD.ChangeNickName("李狗蛋");
			}
			_renameItem = value; 
		}
	}

	public HuangFeiHongTalk HuangFeiHongTalk
	{
		get { return _huangFeiHongTalk; }
		set { _huangFeiHongTalk = value; }
	}

	/// <summary>
	/// Only switching on triggers the HUD's "UFO" condition check; switching off just stores the
	/// flag, which UseItemByItemType reads when counting perfect-shield challenges.
	/// </summary>
	public bool ufoWorking
	{
		get { return _ufoWorking; }
		set { 
			_ufoWorking = value; //t t条件成就 
			if( value &&  CharacterHUD != null){CharacterHUD.JudgeCondition("UFO");}	

		}
	}

	public GameObject CurrentObject
	{
		get { return currentObject; }
		set { currentObject = value; }
	}

	public GameObject RuntimeRealObject
	{
		get { return runtimeRealObject; }
		set { runtimeRealObject = value; }
	}

	public GameObject RuntimeRiceCooker
	{
		get { return runtimeRiceCooker; }
		set { runtimeRiceCooker = value; }
	}

	public GameObject RuntimeGoldRiceCooker
	{
		get { return runtimeGoldRiceCooker; }
		set { runtimeGoldRiceCooker = value;  }
	}

	public GameObject RuntimeFrog
	{
		get { return runtimeFrog; }
		set { runtimeFrog = value;  }
	}

	public GameObject RuntimeJinDouCloud
	{
		get { return runtimeJinDouCloud; }
		set { runtimeJinDouCloud = value;  }
	}


	public int UserID
	{
		get { return _userID; }
		set { _userID = value; }
	}

	public int HostUserID
	{
		get { return _hostUserID; }
		set { _hostUserID = value; }
	}


	public string NickName
	{
		get { return _nickName; }
		set { _nickName = value; }
	}

	public bool LocalPlayer
	{
		get { return _localPlayer; }
		set { _localPlayer = value; }
	}

	public bool AIPlayer
	{
		get { return _aiPlayer; }
		set { _aiPlayer = value; }
	}

	/// <summary>
	/// Clearing to NULL on the local player also clears the HUD item slot. UseItemByItemType writes
	/// _itemType through a ref, which bypasses this setter, so the HUD clear here does not run on
	/// that path.
	/// </summary>
	public ItemType ItemType
	{
		get { return _itemType; }
		set { 
			if(value==ItemType.NULL && _localPlayer)
			{
				Global.g_HUDLayer().ClearItem(); // HUD与PlayerController的item关联
			}
			_itemType = value; 
		}
	}

	public int RoleID
	{
		get { return _roleID; }
		set { _roleID = value; }
	}

	public int RoleLevel
	{
		get { return _roleLevel; }
		set { _roleLevel = value; }
	}

	/// <summary>
	/// Replacing an existing speed-up cancels any pending SpeedUpContinue scheduled for the old
	/// one, so a delayed clear cannot wipe the newly assigned value.
	/// </summary>
	public SpeedUp speedUpUpdate
	{
		get { return _speedUpUpdate; }
		set { 
			if (_speedUpUpdate != null)
			{
				CancelInvoke("SpeedUpContinue");
			}
			_speedUpUpdate = value; 
		}
	}

	/// <summary>
	/// Rather than clearing at once, keeps the speed-up for its _continueTime seconds and then
	/// clears it; Invoke finds the method by its name string, so renaming SpeedUpContinue silently
	/// breaks this and the cancel in the setter.
	/// </summary>
	public virtual void SpeedUpEnd()
	{
		if (_speedUpUpdate != null)
		{
			Invoke("SpeedUpContinue", _speedUpUpdate._continueTime);
		}
	}

	private void SpeedUpContinue()
	{		
		_speedUpUpdate = null;
	}

	public float Power
	{
		get { return _power; }
		set { _power = value; }
	}

	/// <summary>
	/// The backing field is encoded: set stores (v+3)*2-1 and get returns (stored+1)/2-3. The
	/// initial 5 reads as 0, and setting 7 stores 19, which reads back as (19+1)/2-3 = 7. Since
	/// stored = 2v+5, the round trip returns v for any whole number.
	/// </summary>
	public int GoldGather
	{
		get { int gather=(_goldGather+1)/2-3; return gather; }
		set { int gather=value; _goldGather=(gather+3)*2-1;}
	}

	/// <summary>
	/// Same scheme with factor 4: the initial 11 reads as (11+1)/4-3 = 0, and setting 1 stores
	/// (1+3)*4-1 = 15. Every set plays the HUD treasure-get animation, decreases from
	/// ResetTreasureForPVEMode included.
	/// </summary>
	public int DiamondBigGather
	{
		get { int gather=(_diamondBigGather+1)/4-3; return gather; }
		set { _diamondBigGather=(value+3)*4-1; _characterHUD.ShowTreasureGetAnimation();}
	}

	/// <summary>
	/// The initial 9 reads as (9+1)/2-5 = 0; setting 2 stores (2+5)*2-1 = 13, which reads back as
	/// 14/2-5 = 2. Each set plays the HUD treasure animation.
	/// </summary>
	public int DiamondNormalGather
	{
		get{int gather=(_diamondNormalGather+1)/2-5; return gather; }
		set{_diamondNormalGather=(value+5)*2-1; _characterHUD.ShowTreasureGetAnimation();}
	}

	/// <summary>
	/// Offset +4 on read and -4 on write: the initial 2 reads as (2+4)/2-3 = 0, and setting 1
	/// stores (1+3)*2-4 = 4, read back as 8/2-3 = 1. Each set plays the HUD treasure animation.
	/// </summary>
	public int DiamondLittleGather
	{
		get{int gather=(_diamondLittleGather+4)/2-3; return gather; }
		set{_diamondLittleGather=(value+3)*2-4; _characterHUD.ShowTreasureGetAnimation();}
	}

	public TreasureDropConfig TreasureDropConfig
	{
		get { return _treasureDropConfig; }
		set { _treasureDropConfig = value; }
	}

	/// <summary>
	/// The initial 17 reads as (17+3)/4-5 = 0; setting 10 stores (10+5)*4-3 = 57, read back as
	/// 60/4-5 = 10. Each set plays the score animation, so every += in AddScoreGather produces one
	/// animation.
	/// </summary>
	public int ScoreGather
	{
		get { int gather=(_scoreGather+3)/4-5; return gather; }
		set { _scoreGather=(value+5)*4-3; _characterHUD.ShowScoreGetAnimation(); }
	}

	public float ScoreRate
	{
		get { return _scoreRate; }
		set { _scoreRate = value; }
	}

	/// <summary>
	/// Progress toward the next multiplier rise as a fraction, e.g. 2.5 s into a 5 s interval gives
	/// 0.5; it drops to 0 whenever the rise timer is reset.
	/// </summary>
	public float GetScoreRateRiseTimeRate()
	{
		return _currentScoreRateRiseTime/_scoreRateRiseTime;
	}

	public float ScoreRateRiseMax
	{
		get { return _scoreRateRiseMax; }
		set { _scoreRateRiseMax = value; }
	}

	/// <summary>
	/// Encoded with +7 and -4: the initial 10 reads as (10+4)/2-7 = 0, and setting 30 stores
	/// (30+7)*2-4 = 70, read back as 74/2-7 = 30. Endurance mode rewrites it every frame from
	/// _realDistance.
	/// </summary>
	public int Distance
	{
		get { int gather=(_distance+4)/2-7; return gather; }
		set { _distance=(value+7)*2-4; }
	}
	
	public float CurrentSpeedUpValue
	{
		get { return _currentSpeedUpValue; }
		set { _currentSpeedUpValue = value; }
	}

	public BossChallengeConfig BossChallengeConfig
	{
		get { return _bossChallengeConfig; }
		set { _bossChallengeConfig = value; }
	}

	public bool BossTapIn
	{
		get { return _bossTapIn; }
		set { _bossTapIn = value; }
	}

	public float HeroRoast
	{
		get { return _heroRoast; }
		set { _heroRoast = value; }
	}

	/// <summary>
	/// Share of the roast meter filled; a _roastMax of 0 yields infinity or NaN under float
	/// division rather than an exception.
	/// </summary>
	public float GetHeroRoastRate()
	{
		return _heroRoast/_bossChallengeConfig._roastMax;
	}

	public float BossHp
	{
		get { return _bossHp; }
		set { _bossHp = value; }
	}

	public float BossMaxHp
	{
		get { return _bossMaxHp; }
		set { _bossMaxHp = value; }
	}

	/// <summary>
	/// Share of boss HP left; the reduce methods never clamp _bossHp, so this can fall below zero,
	/// and a zero _bossMaxHp gives infinity or NaN.
	/// </summary>
	public float GetBossHpRate()
	{
		return _bossHp/_bossMaxHp;
	}

	public bool BossPlayer
	{
		get { return _bossPlayer; }
		set { _bossPlayer = value; }
	}

	public bool IsChallengeBoss
	{
		get { return _isChallengeBoss; }
		set { _isChallengeBoss = value; }
	}

	public float BossSpeedUp
	{
		get { return _bossSpeedUp; }
		set { _bossSpeedUp = value; }
	}

	public float BossSpeedUpTime
	{
		get { return _bossSpeedUpTime; }
		set { _bossSpeedUpTime = value; }
	}

	public CharacterInfo CharacterHUD
	{
		get { return _characterHUD; }
		set { _characterHUD = value; }
	}

	public List<int> PlayerMissionNumber
	{
		get { return _missionNumber; }
		set { _missionNumber = value; }
	}

	public List<int> PlayerChallengeNumber
	{
		get { return _challengeNumber; }
		set { _challengeNumber = value; }
	}

	public List<bool> PlayerChallengeResult
	{
		get { return _challengeResult; }
		set { _challengeResult = value; }
	}

	public ItemBubbleController BubbleController
	{
		get { return _bubbleController; }
		set { _bubbleController = value; }
	}

	public GameObject UserNameUI
	{
		get { return _userNameUI; }
		set { _userNameUI = value; }
	}

	/// <summary>
	/// Toggling the flag also shows or hides the speed-up effect on whichever character is current
	/// when it is set.
	/// </summary>
	public bool FlyingShoeFlag
	{
		get { return _flyingShoeFlag; }
		set { 
			         		_flyingShoeFlag = value; 
							if(value){getCurrentCharacter().CharacterEffect.ShowSpeedUpEffect();}
							else{getCurrentCharacter().CharacterEffect.HideSpeedUpEffect();}
		}
	}

	public float FlyingShoeDuration
	{
		get { return _flyingShoeDuration; }
		set { _flyingShoeDuration = value; }
	}

	public float FlyingShoeSpeed
	{
		get { return _flyingShoeSpeed; }
		set { _flyingShoeSpeed = value; }
	}

	public bool FreezeTrapFlag
	{
		get { return _freezeTrapFlag; }
		set { _freezeTrapFlag = value; }
	}

	public float FreezeTrapDuration
	{
		get { return _freezeTrapDuration; }
		set { _freezeTrapDuration = value; }
	}

	public float FreezeTrapSpeedReduce
	{
		get { return _freezeTrapSpeedReduce; }
		set { _freezeTrapSpeedReduce = value; }
	}

	public GameObject RainSpeedDownFlag
	{
		get { return _rainSpeedDownFlag; }
		set { _rainSpeedDownFlag = value; }
	}

	public float MaxRainCloudTime
	{
		get { return _maxRainCloudTime; }
		set { _maxRainCloudTime = value; }
	}

	public float RainCloudSpeedX
	{
		get { return _rainCloudSpeedX; }
		set { _rainCloudSpeedX = value; }
	}

	/* 属性 */

	public BaseCharacter getCurrentCharacter()
	{
		return currentObject.GetComponent<BaseCharacter>();
	}

	public BaseCharacter getRealCharacter()
	{
		return (runtimeRealObject.GetComponent<BaseCharacter>());
	}

	/// <summary>
	/// Each counter list gets one zero per enum slot below its COUNT member, so AddMissionNumber
	/// and AddChallengeNumber can index by enum value directly; IS_PERFECT is then raised to start
	/// at 1.
	/// </summary>
	public virtual void Awake()
	{
		_characterList = new List<BaseCharacter>();
		
		_missionNumber = new List<int>((int) MissionNumber.MISSION_NUMBER_COUNT);
		for(int i=0; i<(int) MissionNumber.MISSION_NUMBER_COUNT; i++)
		{
			_missionNumber.Add(0);
		}
		_missionNumber[(int) MissionNumber.IS_PERFECT] = 1;

		_challengeNumber = new List<int>((int) ChallengeNumber.CHALLENGE_NUMBER_COUNT);
		for(int i=0; i<(int) ChallengeNumber.CHALLENGE_NUMBER_COUNT; i++)
		{
			_challengeNumber.Add(0);
		}

		// Capacity only; AddHitPlayer fills it with distinct user ids and counts from three
		// upward.
		_hitPlayerList = new List<int>(3);
	}

	/* 初始化 */

	public virtual void InitChallenge()
	{
		ValueVector roleChallengeVector = Singleton <DataManager> .getInstance().GetRoleChallengeDetect(_roleID);
		if(roleChallengeVector == null)
		{	// 没有挑战成就
			return;
		}

		_challengeResult = new List<bool>(roleChallengeVector.Count);
		for(int i=0; i<roleChallengeVector.Count; i++)
		{
			_challengeResult.Add(false);
		}
	}

	/// <summary>
	/// Order matters: the forms are spawned and currentObject set before the setup calls, because
	/// SetupUserName and SetupItemBubble read positionController offsets from the current
	/// character, and SetupSkillByLevel needs both _characterList and the _playerAttr that
	/// SetupPlayerPropAndAttr creates.
	/// </summary>
	public virtual void InitPlayerController()
	{
		InitChallenge();
		
		// 添加当前角色
		// 角色对象命名为父的Name + "Character"
		string characterName = gameObject.name + "Character";
		// The prefab path comes from the root name, e.g. a root named "Hero" loads
		// "Prefabs/Character/HeroCharacter".
		GameObject characterPrefab = Resources.Load("Prefabs/Character/" + characterName) as GameObject;
		
		// Every variant is spawned at the root's position and parented to it so it moves with the
		// racer; only the real character starts active, the others wait for a swap or show call.
		runtimeRealObject = Instantiate(characterPrefab) as GameObject;
		runtimeRealObject.name = characterPrefab.name;
		runtimeRealObject.transform.position = gameObject.transform.position;
		runtimeRealObject.transform.parent =gameObject.transform;
		runtimeRealObject.SetActive(true);
		
		// 添加电饭煲角色
		GameObject riceCookerPrefab = Resources.Load("Prefabs/Character/" + riceCookerName) as GameObject;
		runtimeRiceCooker = Instantiate(riceCookerPrefab) as GameObject;
		runtimeRiceCooker.name = riceCookerPrefab.name;
		runtimeRiceCooker.transform.position = gameObject.transform.position;
		runtimeRiceCooker.transform.parent = gameObject.transform;
		runtimeRiceCooker.SetActive(false);

		// 添加金电饭煲角色
		GameObject goldRiceCookerPrefab = Resources.Load("Prefabs/Character/" + goldRiceCookerName) as GameObject;
		runtimeGoldRiceCooker = Instantiate(goldRiceCookerPrefab) as GameObject;
		runtimeGoldRiceCooker.name = goldRiceCookerPrefab.name;
		runtimeGoldRiceCooker.transform.position = gameObject.transform.position;
		runtimeGoldRiceCooker.transform.parent = gameObject.transform;
		runtimeGoldRiceCooker.SetActive(false);
		
		// 添加飞出去的时候青蛙动画角色
		GameObject frogPrefab = Resources.Load("Prefabs/Character/" + backFrogName) as GameObject;
		runtimeFrog = Instantiate(frogPrefab) as GameObject;
		runtimeFrog.name = frogPrefab.name;
		runtimeFrog.transform.position = gameObject.transform.position;
		runtimeFrog.transform.parent = gameObject.transform;
		runtimeFrog.SetActive(false);

		// 添加起飞道具，起飞云
		GameObject jinDouCloudPrefab = Resources.Load("Prefabs/Character/" + jinDouCloudName) as GameObject;
		runtimeJinDouCloud = Instantiate(jinDouCloudPrefab) as GameObject;
		runtimeJinDouCloud.name = jinDouCloudPrefab.name;
		runtimeJinDouCloud.transform.position = gameObject.transform.position;
		runtimeJinDouCloud.transform.parent = gameObject.transform;
		runtimeJinDouCloud.SetActive(false);

		// Set before the Setup calls below, which read offsets through getCurrentCharacter.
		currentObject = runtimeRealObject;
		
		// character实现能力
		runtimeRealObject.GetComponent<BaseCharacter>().PlayerCtl = this;
		runtimeRiceCooker.GetComponent<BaseCharacter>().PlayerCtl = this;
		runtimeGoldRiceCooker.GetComponent<BaseCharacter>().PlayerCtl = this;
		runtimeRealObject.GetComponent<CharacterEffect>().SetupEffect();
		runtimeRiceCooker.GetComponent<CharacterEffect>().SetupEffect();
		runtimeGoldRiceCooker.GetComponent<CharacterEffect>().SetupEffect();
		
		_characterList.Add(runtimeRealObject.GetComponent<BaseCharacter>());
		_characterList.Add(runtimeRiceCooker.GetComponent<BaseCharacter>());
		_characterList.Add(runtimeGoldRiceCooker.GetComponent<BaseCharacter>());

		// SetupPlayerPropAndAttr must come before SetupSkillByLevel, since static skills write
		// into the _playerAttr map it creates.
		SetupUserName();
		SetupItemBubble();
		SetupPlayerPropAndAttr();
		SetupSkillByLevel(_roleID, _roleLevel);

		// PVE settings load only in PVE mode and never during the tutorial, so tutorial runs keep
		// the field defaults.
		if(Singleton <PlayerManager> .getInstance().IsPveMode && !Global.g_GameLayer().isTutorial())
		{	// PVE模式
			SetupPVEModeConfig();
		}
	}
	
	/// <summary>
	/// Finds this racer's entry in the player list by userid and takes the label text and _nickName
	/// from the first match; with no match both stay unchanged. The label is placed at the current
	/// character's nickname offset and stored in _userNameUI for the frog repositioning.
	/// </summary>
	public virtual void SetupUserName()
	{
		GameObject userNameUI = this.transform.FindChild("UserName").gameObject;
		if(userNameUI != null)
		{
			foreach(Value item in Global.g_PlayerManager().PlayerList)
			{
				if(item.AsValueMap()["userid"].AsInt() == _userID)
				{
					userNameUI.GetComponentInChildren<UnityEngine.UI.Text>().text = item.AsValueMap()["nickname"].AsString();
					userNameUI.transform.position = this.transform.position + getCurrentCharacter().positionController._nickNamePos;
					_nickName = item.AsValueMap()["nickname"].AsString();
					break;
				}
			}			
			_userNameUI = userNameUI;
		}
		
		if(_localPlayer)
		{	// 本地玩家不显示USER，依靠HUD
			userNameUI.SetActive(false);
		}
	}

	/// <summary>
	/// Places the item bubble at the current character's bubble offset and keeps its controller for
	/// the item-refusal bubbles shown in UseItemByItemType.
	/// </summary>
	public virtual void SetupItemBubble()
	{
		GameObject bubble = this.transform.FindChild("Bubble").gameObject;
		if (bubble != null)
		{	// 更新道具气泡位置
			bubble.transform.position = transform.position + getCurrentCharacter().positionController._bubblePos;
			_bubbleController = this.transform.FindChild("Bubble").GetComponent<ItemBubbleController>();
		}
	}
	
	/// <summary>
	/// Reads this root's client-side config: Power1Max caps the power bar and PowerRecover sets
	/// regeneration per second in Update. _playerAttr starts with only GoldRate and is extended or
	/// overwritten by static skills.
	/// </summary>
	public virtual void SetupPlayerPropAndAttr()
	{
		ValueMap playerPropConfig = Singleton<DataManager>.getInstance().getPlayerProp(gameObject.name);
		if(playerPropConfig == null)
		{	// Player Conf Not Found
			Debug.LogError("Player conf not found ! " + gameObject.name);
		}
		_playerProp = new PlayerProp();
		// 根据的是客户端
		_playerProp.power1Max = (float) playerPropConfig["PlayerProp"].AsValueMap()["Power1Max"].AsDouble();
		_playerProp.powerRecover = (float) playerPropConfig["PlayerProp"].AsValueMap()["PowerRecover"].AsDouble();
		
		_playerAttr = new ValueMap();
		_playerAttr["GoldRate"] = playerPropConfig["PlayerAttr"].AsValueMap()["GoldRate"];
	}
	
	/// <summary>
	/// For each attribute id unlocked at this role and level, applies the attribute to every target
	/// named in its "Character" list: "Player" goes to this controller's SetupSkill, and any other
	/// name goes to the matching form among the three playable characters. One attribute listing
	/// two targets is applied twice.
	/// </summary>
	public virtual void SetupSkillByLevel(int roleID, int level)
	{
		ValueVector attributeIdList = Singleton <DataManager> .getInstance().getCharacterAttrIdList(roleID, level);
		foreach (Value item in attributeIdList)
		{
			ValueMap attributeInfo = Singleton <DataManager> .getInstance().getAttributeInfo(item.AsInt());
			ValueVector characterList = attributeInfo["Character"].AsValueVector();
			foreach (Value characterItem in characterList)
			{
				string characterName = characterItem.AsString();
				if (characterName == "Player")
				{	// 所有角色通用
					SetupSkill(attributeInfo);
				}
				else
				{	//玩家角色、电饭煲角色
					BaseCharacter characterOfPlayer = getCharacterByName(characterName);
					if (characterOfPlayer == null)
					{
						Debug.LogError("Character " + characterName + " not found in player: " + gameObject.name);
					}
					characterOfPlayer.SetupSkill(attributeInfo);
				}
			}
		}
	}
	
	/// <summary>
	/// Static skills overwrite the _playerAttr entry named by "Attribute", so a later attribute
	/// with the same key replaces an earlier one, including the GoldRate read from config.
	/// Condition skills are only logged at controller level, and other classes are ignored.
	/// </summary>
	public virtual void SetupSkill(ValueMap attributeInfo)
	{
		SkillClass skillClass = (SkillClass) attributeInfo["Class"].AsInt();
		if (skillClass == SkillClass.SKILL_CLASS_STATIC)
		{	// 技能加成属性
			_playerAttr[attributeInfo["Attribute"].AsString()] = attributeInfo["Value"];
		}
		else if (skillClass == SkillClass.SKILL_CLASS_CONDITION)
		{	// 状态加成
			Debug.LogError("No skill class condition in player! " + gameObject.name);
		}
	}

	/// <summary>
	/// Looks up the current PVE mode's config by the name for its index and fills only that mode's
	/// fields; the other modes' fields keep their defaults, such as _scoreAddHitOther = 2. The game
	/// layer must be a GameLayerPVE for the cast to succeed.
	/// </summary>
	public virtual void SetupPVEModeConfig()
	{
		PVEMode pveMode = (Global.g_GameLayer() as GameLayerPVE).PveMode;
		ValueMap pveConfig = Global.g_DataManager().GetPVEModeConfig(Global.g_DataManager().GetPVEModeNameByIndex((int) pveMode));

		switch(pveMode)
		{
		case PVEMode.TREASUREMODE:
		{
			_treasureDropConfig._dropXMin = (float) pveConfig["DropXMin"].AsDouble();
			_treasureDropConfig._dropXMax = (float) pveConfig["DropXMax"].AsDouble();
			_treasureDropConfig._dropYMin = (float) pveConfig["DropYMin"].AsDouble();
			_treasureDropConfig._dropYMax = (float) pveConfig["DropYMax"].AsDouble();
			_treasureDropConfig._flyTime = (float) pveConfig["FlyTime"].AsDouble();
			_treasureDropConfig._waitTime = (float) pveConfig["WaitTime"].AsDouble();
			_treasureDropConfig._reachTime = (float) pveConfig["ReachTime"].AsDouble();
			_treasureDropConfig._hitDrop = (float)pveConfig["HitOther"].AsDouble();
			_treasureDropConfig._flyAwayDrop = (float)pveConfig["FlyAwayOther"].AsDouble();
			_treasureDropConfig._burnDrop = (float)pveConfig["BurnOther"].AsDouble();
			_treasureDropConfig._frogDrop = (float)pveConfig["FrogOther"].AsDouble();
			_treasureDropConfig._pKillDrop = (float)pveConfig["PKillOther"].AsDouble();
			_treasureDropConfig._catchSword = (float)pveConfig["CatchSwordOther"].AsDouble();
			break;
		}
		case PVEMode.SCORINGMODE:
		{	// 积分模式
			_scoreAddPassPortal = pveConfig["LapScore"].AsValueVector();
			_scoreAddHitOther = (float) pveConfig["HitOther"].AsDouble();
			_scoreAddFlyAwayOther = (float) pveConfig["FlyAwayOther"].AsDouble();
			_scoreAddCatchOther = (float) pveConfig["CatchSwordOther"].AsDouble();
			_scoreAddBurnOther = (float)pveConfig["BurnOther"].AsDouble();
			_scoreAddFrogOther = (float)pveConfig["FrogOther"].AsDouble();
			_scoreAddPKillOther = (float)pveConfig["PKillOther"].AsDouble();
			_scoreAddGetPickUp = (float)pveConfig["PickUpScore"].AsDouble();
			_scoreRateRiseTime = (float)pveConfig["RateRiseTime"].AsDouble();
			_scoreRateRiseValue = (float)pveConfig["RateRiseValue"].AsDouble();
			_scoreRateRiseMax = (float)pveConfig["RateRiseMax"].AsDouble();

			break;
		}
		case PVEMode.ENDURANCEMODE:
		{	// 耐力模式
			// Seeding both positions with the spawn x makes the first endurance Update add zero
			// distance.
			_thisFramePos = _firstFramePos = this.transform.position.x;

			// These times are milliseconds, matching Update's deltaTime*1000 step and the /1000
			// display in AddClockTime.
			_clockAddTime = pveConfig["ClockAddTime"].AsInt();
			_lapDecay = pveConfig["LapDecay"].AsInt();
			_clockTimeMin = pveConfig["ClockTimeMin"].AsInt();
			_speedUpTime = pveConfig["SpeedUpTime"].AsInt();
			_speedUpTimeIncrement = pveConfig["SpeedUpTimeIncrement"].AsInt();
			_speedUpValue = (float) pveConfig["SpeedUpValue"].AsDouble();
			_speedUpMax = (float) pveConfig["SpeedUpMax"].AsDouble();
			_currentSpeedUpTime = 0;
			// The speed-up interval starts at the base SpeedUpTime; ResetSpeedForPVEMode restores
			// the same starting point.
			_speedUpTotalTime = _speedUpTime;
			_currentSpeedUpValue = 0;

			break;
		}
		case PVEMode.BOSSMODE:
		{	// BOSS模式
			_bossChallengeConfig._roastIncrease = (float) pveConfig["RoastIncrease"].AsDouble();
			_bossChallengeConfig._roastMax = (float) pveConfig["RoastMax"].AsDouble();
			_bossChallengeConfig._roastReduce = (float) pveConfig["RoastReduce"].AsDouble();
			_bossChallengeConfig._roastOther = (float) pveConfig["RoastOther"].AsDouble();
			_bossChallengeConfig._hitOther = (float) pveConfig["HitOther"].AsDouble();
			_bossChallengeConfig._flyAwayOther = (float) pveConfig["FlyAwayOther"].AsDouble();
			_bossChallengeConfig._burnOther = (float) pveConfig["BurnOther"].AsDouble();
			_bossChallengeConfig._frogOther = (float) pveConfig["FrogOther"].AsDouble();
			_bossChallengeConfig._pkillOther = (float) pveConfig["PKillOther"].AsDouble();
			_bossChallengeConfig._catchSwordOther = (float) pveConfig["CatchSwordOther"].AsDouble();
			break;
		}
		}
	}

	/* 初始化 */

	private BaseCharacter getCharacterByName(string characterName)
	{
		foreach (BaseCharacter item in _characterList)
		{
			if (item._characterName == characterName)
			{
				return item;
			}
		}
		return null;
	}

	/*
		在PlayerCtl中管理自己要获取的数据
	*/
	public virtual void Update()
	{
		// 游戏开始后自动恢复power
		if (Global.g_GameLayer().BeginGame && _power < _playerProp.power1Max)
		{
			// Regeneration is scaled by the current form's power rate, e.g. recover 10, rate 1 and
			// a 0.02 s frame add 0.2. It is clamped to power1Max here, and only here, since
			// AddPower does not clamp.
			_power += Time.deltaTime * _playerProp.powerRecover * getCurrentCharacter().getPowerRate();
			if (_power > _playerProp.power1Max)
			{
				_power = _playerProp.power1Max;
			}
		}

		// Any rank other than 1 or -1 at any point during a lap clears the first-all-lap flag;
		// AddLap reads the flag and sets it true again for the next lap.
		int rank = Global.g_GameLayer().GetPlayerRank(_userID);
		if (rank != 1 && rank !=-1)
		{	// 没有到第一玩家且不是-1
			isFirstAllLap = false;
		}

		if(Global.g_GameLayer().BeginGame && Singleton <PlayerManager>.getInstance().IsPveMode)
		{
			PVEMode pveMode = (Global.g_GameLayer() as GameLayerPVE).PveMode;
			switch(pveMode)
			{
			case PVEMode.SCORINGMODE:
				{
					// The multiplier rises by RateRiseValue each RateRiseTime seconds up to
					// RateRiseMax; with the defaults 5 s, 0.5 and 4, uninterrupted play goes 1 → 4
					// in six steps, or 30 s. Hits, item use and rice-cooker swaps reset it.
					_currentScoreRateRiseTime += Time.deltaTime;
					if(_currentScoreRateRiseTime>=_scoreRateRiseTime)
					{	// 计算分数倍率增加时间
						_currentScoreRateRiseTime = 0;
						_scoreRate += _scoreRateRiseValue;
						_scoreRate = _scoreRate > _scoreRateRiseMax? _scoreRateRiseMax : _scoreRate;
					}
					break;
				}
			case PVEMode.ENDURANCEMODE:
				{
					// Only forward progress along x counts: moving back lowers the reference so
					// the delta is zero, not negative. Example: x goes 10 → 8 → 9; the second
					// frame resets the reference to 8 and adds 0, and the third adds 1.
					_thisFramePos = this.transform.position.x;
					if(_thisFramePos<_firstFramePos)
					{	// 只能往前
						_firstFramePos = _thisFramePos;
					}
					_realDistance += _thisFramePos - _firstFramePos;
					Distance = (int) _realDistance;
					_firstFramePos = _thisFramePos;
					
					// Frame time is truncated to whole milliseconds, so a 16.7 ms frame adds 16.
					// Each time the threshold is reached, the speed bonus grows by SpeedUpValue,
					// capped at SpeedUpMax, and the next interval lengthens by the increment: with
					// 5000 and 1000, rises come after 5 s, then 6 s, then 7 s.
					_currentSpeedUpTime += (int) (Time.deltaTime * 1000);
					if(_currentSpeedUpTime>=_speedUpTotalTime)
					{
						_currentSpeedUpTime = 0;
						_speedUpTotalTime += _speedUpTimeIncrement;
						_currentSpeedUpValue += _speedUpValue;
						if(_currentSpeedUpValue > _speedUpMax)
						{
							_currentSpeedUpValue = _speedUpMax;
						}
					}
					break;
				}
			case PVEMode.BOSSMODE:
				{	
					// Only a non-boss racer currently in first place builds or spends roast.
					if(!_bossPlayer && Global.g_GameLayer().GetPlayerRank(_userID) == 1)
					{	// 不是BOSS并且领先
						if(!_isChallengeBoss)
						{
							// Fills at RoastIncrease per second; reaching RoastMax clamps the
							// value, enters the challenge and shows the challenge prompt once,
							// since the flag stops further filling.
							_heroRoast += _bossChallengeConfig._roastIncrease * Time.deltaTime;
							if(_heroRoast >= _bossChallengeConfig._roastMax)
							{
								_heroRoast = _bossChallengeConfig._roastMax;
								_isChallengeBoss = true;
								(Global.g_GameLayer() as GameLayerPVE).ShowChallengeBoss();
							}
						}
						else
						{
							// While tapped, roast drains by RoastReduce times real seconds since
							// the last sample, e.g. 20 per second over 0.5 s removes 10. While not
							// tapped, the timestamp is refreshed each frame, so untapped time is
							// not charged once tapping starts.
							if(_bossTapIn)
							{
								//利用realtimeSinceStartup,禁止掉的timeScale依然可以计算减少值
								_heroRoast -= _bossChallengeConfig._roastReduce
							   				* (Time.realtimeSinceStartup - _challengeBossBeginTime);
								_challengeBossBeginTime = Time.realtimeSinceStartup;
								// Emptying the meter ends the challenge, switches back to the
								// normal boss-mode display and clears the tap flag, so a new
								// challenge needs a full refill.
								if(_heroRoast <= 0)
								{
									_heroRoast = 0;
									_isChallengeBoss = false;
									(Global.g_GameLayer() as GameLayerPVE).ShowNormalForBossMode();
									_bossTapIn = false;
								}
							}
							else
							{
								_challengeBossBeginTime = Time.realtimeSinceStartup;
							}
						}
					}
					break;
				}
			}
		}
	}

	//点击屏幕、使用道具后
	public void ResetScoreRateForPVEMode(CharacterState characterState)
	{
		if(Global.g_GameLayer().IsScoringMode())
		{
			if(characterState == CharacterState.HIT_IN_AIR 
			   || characterState == CharacterState.HIT_ON_GROUND 
			   || characterState == CharacterState.TALK
			   || characterState == CharacterState.FLY_AWAY
			   || characterState == CharacterState.BURN
			   || characterState == CharacterState.P_KILL
			   || characterState == CharacterState.FROG_BACK
			   || characterState == CharacterState.CATCH_SWORD
			   )
			{
				ResetScoreRateForPVEMode();
			}
		}

	}

	/// <summary>
	/// Sets the rise timer to 0 and the multiplier back to 1 in scoring mode; the rice-cooker swaps
	/// perform the same reset inline.
	/// </summary>
	public void ResetScoreRateForPVEMode()
	{
		if(Global.g_GameLayer().IsScoringMode())
		{	// 积分模式
			_currentScoreRateRiseTime = 0f;
			_scoreRate = 1f;
		}
	}

	//碰撞后
	public void ResetSpeedForPVEMode(CharacterState characterState)
	{
		if(Global.g_GameLayer().IsEnduranceMode())
		{
			if(characterState == CharacterState.HIT_IN_AIR ||
				characterState == CharacterState.HIT_ON_GROUND)
			{	// 碰撞后重置
				_speedUpTotalTime = _speedUpTime;
				_currentSpeedUpValue = 0;
			}
		}
	}

	//使用道具、碰撞、被对方使用道具后
	public void ReduceBossHpForPVEMode(CharacterState characterState)
	{
		if(Global.g_GameLayer().IsBossMode())
		{
			switch(characterState)
			{
			case CharacterState.HIT_ON_GROUND:
			case CharacterState.HIT_IN_AIR:
				_bossHp -= _bossChallengeConfig._hitOther;
				break;
			case CharacterState.FLY_AWAY:
				_bossHp -= _bossChallengeConfig._flyAwayOther;
				break;
			case CharacterState.BURN:
				_bossHp -= _bossChallengeConfig._burnOther;
				break;
			case CharacterState.FROG_BACK:
				_bossHp -= _bossChallengeConfig._frogOther;
				break;
			case CharacterState.P_KILL:
				_bossHp -= _bossChallengeConfig._pkillOther;
				break;
			case CharacterState.CATCH_SWORD:
				_bossHp -= _bossChallengeConfig._catchSwordOther;
				break;
			}
		}
	}

	/// <summary>
	/// Flat roastOther damage in boss mode, independent of character state.
	/// </summary>
	public void ReduceBossHpForPVEMode()
	{
		if(Global.g_GameLayer().IsBossMode())
		{
			_bossHp -= _bossChallengeConfig._roastOther;
		}
	}

	//宝石模式，掉落宝石
	public void ResetTreasureForPVEMode(CharacterState characterState, PlayerController getTreasureObject)
	{
		if(Global.g_GameLayer().IsTreasureMode())
		{
			int treasureNum = 0;
			switch(characterState)
			{
			case CharacterState.HIT_ON_GROUND:
			case CharacterState.HIT_IN_AIR:
			{
				treasureNum = (int) (GetTreasureNum() * _treasureDropConfig._hitDrop);
				break;
			}
			case CharacterState.FLY_AWAY:
			{
				treasureNum = (int) (GetTreasureNum() * _treasureDropConfig._flyAwayDrop);
				break;
			}
			case CharacterState.BURN:
			{
				treasureNum = (int) (GetTreasureNum() * _treasureDropConfig._burnDrop);
				break;
			}
			case CharacterState.P_KILL:
			{
				treasureNum = (int) (GetTreasureNum() * _treasureDropConfig._pKillDrop);
				break;
			}
			case CharacterState.FROG_BACK:
			{
				treasureNum = (int) (GetTreasureNum() * _treasureDropConfig._frogDrop);
				break;
			}
			case CharacterState.CATCH_SWORD:
			{
				treasureNum = (int) (GetTreasureNum() * _treasureDropConfig._catchSword);
				break;
			}
			}
			// Nothing moves unless the dropped value is worth at least one little diamond (5).
			if(treasureNum >= _diamondLittleRate)
			{
				// Greedy split, each count capped by what is held. Example: holding 2 big, 1
				// normal and 3 little (140) with a hit drop of 0.5 gives 70 → big min(1,2) = 1,
				// remainder 20 → normal min(0,1) = 0 → little min(4,3) = 3.
				int reduceDiamondBigGather = Math.Min(treasureNum / _diamondBigRate, DiamondBigGather);
				int reduceDiamondNormalGather = Math.Min((treasureNum - reduceDiamondBigGather * _diamondBigRate) / _diamondNormalRate, DiamondNormalGather);
				int reduceDiamondLittleGather = Math.Min((treasureNum - (reduceDiamondBigGather * _diamondBigRate + reduceDiamondNormalGather * _diamondNormalRate)) / _diamondLittleRate, DiamondLittleGather);
				
				DiamondBigGather -= reduceDiamondBigGather;
				DiamondNormalGather -= reduceDiamondNormalGather;
				DiamondLittleGather -= reduceDiamondLittleGather;
				// The drop animation is shown before the receiver is credited; each += on the
				// receiver goes through its setter and plays that racer's treasure animation.
				_characterHUD.ShowDropTreasure(reduceDiamondBigGather, reduceDiamondNormalGather, reduceDiamondLittleGather, this, getTreasureObject);
				
				getTreasureObject.DiamondBigGather += reduceDiamondBigGather;
				getTreasureObject.DiamondNormalGather += reduceDiamondNormalGather;
				getTreasureObject.DiamondLittleGather += reduceDiamondLittleGather;
			}
		}
	}

	//积分模式，得到分数
	public void AddScoreGather(ScoringModeScoreRule scoreRule)
	{
		switch(scoreRule)
		{
		case ScoringModeScoreRule.PASSPORTAL:
			// LapScore rows are chosen by lap count capped at 3 and columns by rank, e.g.
			// circleNum 5 and rank 2 read row index 2, column index 1.
			int circleNum = Global.g_GameLayer().PlayerInfo[UserID]["circleNum"].AsInt();
			circleNum = circleNum>3?3:circleNum;
			int rank = Global.g_GameLayer().GetPlayerRank(UserID);
			ScoreGather += (int) (_scoreAddPassPortal[circleNum-1].AsValueVector()[rank-1].AsInt() * _scoreRate);
			break;
		case ScoringModeScoreRule.HITOTHER:
			ScoreGather += (int) (_scoreAddHitOther * _scoreRate);
			break;
		case ScoringModeScoreRule.FLYAWAYOTHER:
			ScoreGather += (int) (_scoreAddFlyAwayOther * _scoreRate);
			break;
		case ScoringModeScoreRule.BURNOTHER:
			ScoreGather += (int) (_scoreAddBurnOther * _scoreRate);
			break;
		case ScoringModeScoreRule.FROGOTHER:
			ScoreGather += (int) (_scoreAddFrogOther * _scoreRate);
			break;
		case ScoringModeScoreRule.PKILLOTHER:
			ScoreGather += (int) (_scoreAddPKillOther * _scoreRate);
			break;
		case ScoringModeScoreRule.CATCHSWORDOTHER:
			ScoreGather += (int) (_scoreAddCatchOther * _scoreRate);
			break;
		case ScoringModeScoreRule.GETPICKUP:
			ScoreGather += (int) (_scoreAddGetPickUp * _scoreRate);
			break;
		}
	}

	//耐力模式，完成一圈增加时间
	public void AddClockTime()
	{
		(Global.g_GameLayer() as GameLayerPVE).ClockTime += _clockAddTime;
		ShowPrompt(PromptType.PROMPTTIMEPLUS, _clockAddTime / 1000 + "s");
	}

	//耐力模式，完成一圈减少增加的时间
	public void ReduceClockTime()
	{
		_clockAddTime -= _lapDecay;
		if(_clockAddTime < _clockTimeMin)
		{
			_clockAddTime = _clockTimeMin;
		}
	}

	/* 电饭煲功能 */
	public virtual void changeRiceCooker()
	{
		if(currentObject.GetComponent<BaseCharacter>().SoundController != null)
		{	// 电饭煲出现时对应的声音
			currentObject.GetComponent<BaseCharacter>().SoundController.PlayChangeCharacterSoundEffect(ChangeType.CHANGE_TYPE_RICECOOKER);
		}

		if(Global.g_GameLayer().IsScoringMode())
		{	// 积分模式
			_currentScoreRateRiseTime = 0f;
			_scoreRate = 1f;
		}

		// ChangeOut's returned state is handed to ChangeIn so the new form continues from it;
		// buffs are moved after the old form is deactivated and before the new one is activated.
		CharacterState characterState = currentObject.GetComponent<BaseCharacter>().ChangeOut();
		currentObject.SetActive(false);
		ContinueBuff(currentObject.GetComponent<BaseCharacter>(), runtimeRiceCooker.GetComponent<BaseCharacter>());
		currentObject = runtimeRiceCooker;
		currentObject.SetActive(true);
		// Fixed values fill the two slots where changeRealCharacter passes the outgoing frogTime
		// and frogSpeed.
		currentObject.GetComponent<RiceCookerCharacter>().ChangeIn(characterState, 0.0f, -15.0f);
	}

	/// <summary>
	/// Same swap as changeRiceCooker with the gold form; IsGold is set after activation and before
	/// ChangeIn.
	/// </summary>
	public virtual void changeGoldRiceCooker()
	{
		if(currentObject.GetComponent<BaseCharacter>().SoundController != null)
		{	// 电饭煲出现时对应的声音
			currentObject.GetComponent<BaseCharacter>().SoundController.PlayChangeCharacterSoundEffect(ChangeType.CHANGE_TYPE_GOLDRICECOOKER);
		}

		if(Global.g_GameLayer().IsScoringMode())
		{	// 积分模式
			_currentScoreRateRiseTime = 0f;
			_scoreRate = 1f;
		}

		CharacterState characterState = currentObject.GetComponent<BaseCharacter>().ChangeOut();
		currentObject.SetActive(false);
		ContinueBuff(currentObject.GetComponent<BaseCharacter>(), runtimeGoldRiceCooker.GetComponent<BaseCharacter>());
		currentObject = runtimeGoldRiceCooker;
		currentObject.SetActive(true);
		(currentObject.GetComponent<BaseCharacter>() as RiceCookerCharacter).IsGold = true;
		currentObject.GetComponent<RiceCookerCharacter>().ChangeIn(characterState, 0.0f, -15.0f);
	}

	/// <summary>
	/// frogTime and frogSpeed are read from the outgoing form before ChangeOut and passed into the
	/// real character's ChangeIn.
	/// </summary>
	public virtual void changeRealCharacter()
	{
		float frogTime = currentObject.GetComponent<BaseCharacter>().frogTime;
		float frogSpeed = currentObject.GetComponent<BaseCharacter>().frogSpeed;
		CharacterState characterState = currentObject.GetComponent<BaseCharacter>().ChangeOut();
		currentObject.SetActive(false);
		ContinueBuff(currentObject.GetComponent<BaseCharacter>(), runtimeRealObject.GetComponent<BaseCharacter>());
		currentObject = runtimeRealObject;
		currentObject.SetActive(true);
		currentObject.GetComponent<BaseCharacter>().ChangeIn(characterState, frogTime, frogSpeed);
	}

	// newCharacter，续buff
	public void ContinueBuff(BaseCharacter oldCharacter, BaseCharacter newCharacter)
	{
		List<BaseBuff> buffList = oldCharacter.GetBuffList();
		
		oldCharacter.RemoveAllBuff();
		for (int i=buffList.Count-1; i>=0; i--)
		{	// 不继承的BUFF暂时移除
			if (!buffList[i].canContinue)
			{
				buffList.RemoveAt(i);
			}
		}
		
		newCharacter.SetBuffList(buffList);
	}

	/* 青蛙角色功能 */
	public virtual void showFrog()
	{
		CharacterEffect effect = currentObject.GetComponent<CharacterEffect>();
		effect.showFrogInEffect();
		if(_userNameUI != null)
		{
			_userNameUI.transform.position = this.transform.position + getCurrentCharacter().positionController._showFrogNickNamePos;
		}
		if(ufoItem != null)
		{
			ufoItem.transform.position = this.transform.position + getCurrentCharacter().positionController._showFrogUFOPos;
		}
		runtimeFrog.SetActive(true);
	}

	public virtual void hideFrog()
	{
		CharacterEffect effect = currentObject.GetComponent<CharacterEffect>();
		effect.showFrogOutEffect();
		if(_userNameUI != null)
		{
			_userNameUI.transform.position = this.transform.position + getCurrentCharacter().positionController._nickNamePos;
		}
		if(ufoItem != null)
		{
			ufoItem.transform.position = this.transform.position + getCurrentCharacter().positionController._ufoPos;
		}
		runtimeFrog.SetActive(false);
	}

	/// <summary>
	/// The cloud is placed at the current form's offset from the root each time it is shown, so it
	/// follows form changes between shows.
	/// </summary>
	public virtual void showJinDouCloud()
	{
		runtimeJinDouCloud.transform.position = getCurrentCharacter().positionController._jinDouCloudOffset + gameObject.transform.position;
		runtimeJinDouCloud.SetActive(true);
	}

	public virtual void hideJinDouCloud()
	{
		runtimeJinDouCloud.SetActive(false);
	}
	
	/* 道具使用 */
	public virtual void UsePlayerItem()
	{
		if (!getCurrentCharacter().CanUseItem())
		{
			return;
		}

		ItemType itemType = _itemType;
		UseItemByItemType(ref _itemType);

		if (itemType == ItemType.SALT)
		{	// 盐对自己的影响，收到盐影响的放在对方的使用盐的处理中
			getCurrentCharacter().SaltUsed();
		}
	}

	/// <summary>
	/// Processes the powerbar of the changed items.
	/// </summary>
	/// <param name="itemType">Item type.</param>
	protected virtual void UseItemByItemType(ref ItemType itemType)
	{
		string itemUniqueID;
		switch (itemType)
		{
		case ItemType.SHIELD:
		{	
			{	// 根据盾牌等级和新等级几率决定是否改为完美盾牌
				// Integer Random.Range excludes its maximum, so the roll is 0.01–0.99: a grade of
				// 0.3 succeeds on 30 of 99 rolls, and a grade of 0.99 or more always succeeds.
				double shieldGrade = getCurrentCharacter().GetShieldGrade();
				double shieldRate = UnityEngine.Random.Range(1, 100) / 100.0;
				if (shieldRate <= shieldGrade)
				{	// 几率成功
					itemType = ItemType.PERFECT_SHIELD;
				}
				else if(getCurrentCharacter().canUseExtraPerfectShield())
				{
					itemType = ItemType.PERFECT_SHIELD;
				}
			}

			// && binds before ||: a plain shield is refused while any shield is active, and a
			// perfect shield is refused only when the active shield is already at grade 3.
			if (itemType == ItemType.SHIELD && shieldEffect != null
				|| (shieldEffect != null && itemType == ItemType.PERFECT_SHIELD && shieldEffect.GetComponent<ShieldItem>().ShieldGrade == 3))
			{	// 可以叠加两层完美可以，已经是完美盾（三层级）不可以叠加
				// Set to NULL before the sound call, so the refusal sound plays for NULL.
				itemType = ItemType.NULL;
				if (BubbleController != null)
				{
					BubbleController.GetComponent<ItemBubbleController>().ShowUseItemBubble(ItemType.NULL);
				}

				if(getCurrentCharacter().SoundController != null)
				{
					getCurrentCharacter().SoundController.PlayUseItemSoundEffect(itemType);
				}
				return;
			}
			
			// The unique id joins the use counter and the user id, e.g. 12 and 1001 give
			// "12_1001"; the display and the dispatch get the same id so both refer to one use.
			itemUniqueID = Global.g_GameLayer().CurrentItemUseTime+"_"+UserID;
			Global.g_GameLayer().ShowItem(getCurrentCharacter(), itemType, itemUniqueID, 0, 0);
			Global.g_InteractiveManager().UseItem(getCurrentCharacter(), itemType, itemUniqueID, 0, 0);
			
			if (LocalPlayer && itemType == ItemType.PERFECT_SHIELD)
			{	// 使用完美盾牌
				AddMissionNumber(MissionNumber.SHIELD_PERFECT_TIME, 1);
				// for challenge
				AddChallengeNumber(ChallengeNumber.USE_PERFECT_SHIELD, 1);
				if(ufoWorking)
				{	//T T 条件成就
					AddChallengeNumber(ChallengeNumber.USE_PERFECT_WHEN_UFO, 1);
				}
			}
			break;
		}
		case ItemType.DART:
		{
			if (getCurrentCharacter().canUseExtraDart())
			{	// 额外增加飞镖
				itemType = ItemType.EXTRA_DART;
			}
			AddMissionNumber(MissionNumber.DART_USE_TIME, 1);
			itemUniqueID = Global.g_GameLayer().CurrentItemUseTime+"_"+UserID;
			Global.g_GameLayer().ShowItem(getCurrentCharacter(), itemType, itemUniqueID, 0, 0);			
			Global.g_InteractiveManager().UseItem(getCurrentCharacter(), itemType, itemUniqueID, 0, 0);
			break;
		}
		case ItemType.DOG:
		{
			// The dog targets the first-place racer; when that is this racer, the use is refused,
			// and the refusal sound plays for DOG because the type is cleared afterwards.
			int firstPlayerID = Global.g_GameLayer().GetFirstPlayerID(this);
			if (firstPlayerID == UserID)
			{
				if (BubbleController != null)
				{
					BubbleController.GetComponent<ItemBubbleController>().ShowUseItemBubble(ItemType.NULL);
				}

				if(getCurrentCharacter().SoundController != null)
				{
					getCurrentCharacter().SoundController.PlayUseItemSoundEffect(itemType);
				}
				itemType = ItemType.NULL;
				return;
			}
			itemUniqueID = Global.g_GameLayer().CurrentItemUseTime+"_"+UserID;
			Global.g_GameLayer().ShowItem(getCurrentCharacter(), itemType, itemUniqueID, firstPlayerID, 0);	
			Global.g_InteractiveManager().UseItem(getCurrentCharacter(), itemType, itemUniqueID, firstPlayerID, 0);

			if(LocalPlayer)
			{
				AddMissionNumber(MissionNumber.HUANGFEIHONG_USE_TIME, 1);
			}
			break;
		}
		case ItemType.DIALOGBOX:
		{
			// The dialog box targets the racer returned by GetFormerPlayerID and is refused when
			// that is this racer.
			int formerPlayerID = Global.g_GameLayer().GetFormerPlayerID(UserID);
			if (formerPlayerID == _userID)
			{
				if(BubbleController != null)
				{
					BubbleController.GetComponent<ItemBubbleController>().ShowUseItemBubble(ItemType.NULL);
				}

				if(getCurrentCharacter().SoundController != null)
				{
					getCurrentCharacter().SoundController.PlayUseItemSoundEffect(itemType);
				}
				itemType = ItemType.NULL;
				return;
			}
			
			itemUniqueID = Global.g_GameLayer().CurrentItemUseTime+"_"+UserID;
			Global.g_GameLayer().ShowItem(getCurrentCharacter(), itemType, itemUniqueID, formerPlayerID, 0);
			Global.g_InteractiveManager().UseItem(getCurrentCharacter(), itemType, itemUniqueID, formerPlayerID, 0);

			if (LocalPlayer && itemType == ItemType.DIALOGBOX)
			{
				AddMissionNumber(MissionNumber.DIALOG_USE_TIME, 1);
			}
			break;
		}
		case ItemType.UFO: //ufo
			itemUniqueID = Global.g_GameLayer().CurrentItemUseTime+"_"+UserID;
			Global.g_GameLayer().ShowItem(getCurrentCharacter(), itemType, itemUniqueID, 0, 0);
			Global.g_InteractiveManager().UseItem(getCurrentCharacter(), itemType, itemUniqueID, 0, 0);

			if(LocalPlayer)
			{
				AddMissionNumber(MissionNumber.UFO_USE_TIME, 1);
			}
			break;

		case ItemType.JINDOUCLOUD:{	//起飞云
			if(LocalPlayer)
			{
				AddMissionNumber(MissionNumber.DASH_CLOUD_USE_TIME, 1);
			}

			itemUniqueID = Global.g_GameLayer().CurrentItemUseTime+"_"+UserID;
			Global.g_GameLayer().ShowItem(getCurrentCharacter(), itemType, itemUniqueID, 0, 0);
			Global.g_InteractiveManager().UseItem(getCurrentCharacter(), itemType, itemUniqueID, 0, 0);
			break;
		}

		case ItemType.TOOTWOMANRENAME:
		{
			// Refused when the current form is invincible or a CharacterDogCharacter; unlike the
			// shield and dog refusals, no sound plays.
			if(getCurrentCharacter().InvincibleFlag || getCurrentCharacter() is CharacterDogCharacter )
			{
				if (BubbleController != null)
				{
					BubbleController.GetComponent<ItemBubbleController>().ShowUseItemBubble(ItemType.NULL);
				}


				itemType = ItemType.NULL;
				return;
			}
			else
			{
				itemUniqueID = Global.g_GameLayer().CurrentItemUseTime+"_"+UserID;
				Global.g_GameLayer().ShowItem(getCurrentCharacter(), itemType, itemUniqueID, 0, 0);
				Global.g_InteractiveManager().UseItem(getCurrentCharacter(), itemType, itemUniqueID, 0, 0);
				break;
			}
		}

		case ItemType.TOOTWOMANHORSE:
		{
			// Refused when the current form reports it cannot be hit by the horse.
			if(!getCurrentCharacter().CanHitedByHorse())
			{
				if (BubbleController != null)
				{
					BubbleController.GetComponent<ItemBubbleController>().ShowUseItemBubble(ItemType.NULL);
				}
				itemType = ItemType.NULL;
				return;
			}
			else
			{
				itemUniqueID = Global.g_GameLayer().CurrentItemUseTime+"_"+UserID;
				Global.g_GameLayer().ShowItem(getCurrentCharacter(), itemType, itemUniqueID, 0, 0);
				Global.g_InteractiveManager().UseItem(getCurrentCharacter(), itemType, itemUniqueID, 0, 0);
				break;
			}
		}		

		// Any other type counts its own mission counter for the local player before being shown
		// and dispatched with no target.
		default:
		{
			if (LocalPlayer && itemType == ItemType.NULL)
			{
				AddMissionNumber(MissionNumber.DART_USE_TIME, 1);
			}
			else if (LocalPlayer && itemType == ItemType.RICECOOK)
			{
				AddMissionNumber(MissionNumber.RICECOOKER_USE_TIME, 1);
			}
			else if (LocalPlayer && itemType == ItemType.CLOUD)
			{
				AddMissionNumber(MissionNumber.CLOUD_USE_TIME, 1);
			}

			itemUniqueID = Global.g_GameLayer().CurrentItemUseTime+"_"+UserID;

			Global.g_GameLayer().ShowItem(getCurrentCharacter(), itemType, itemUniqueID, 0, 0);
			Global.g_InteractiveManager().UseItem(getCurrentCharacter(), itemType, itemUniqueID, 0, 0);
			break;
		}
		}

		// Reached only by uses that were not refused, so refused items never advance the general
		// use counters.
		if (LocalPlayer)
		{	// 由系统获得
			if (itemType == ItemType.SALT)
			{
				AddChallengeNumber(ChallengeNumber.USE_SALT, 1);
			}

			// for challenge
			AddMissionNumber(MissionNumber.USE_ITEM, 1);
			AddChallengeNumber(ChallengeNumber.USE_ITEM, 1);
		}

		// The used type is kept for the salt check below, because itemType must be cleared first.
		ItemType usedItemType = itemType;
		itemType = ItemType.NULL;
		// Only local or AI racers broadcast the condition; ConditionMeet runs on this side even
		// when no message can be sent.
		if (LocalPlayer || AIPlayer)
		{
			if (Global.g_InteractiveManager().CanSendMessage())
			{
				ValueMap useItemData = new ValueMap();
				useItemData["userid"] = new Value(_userID);
				useItemData["x"] = new Value(gameObject.transform.position.x);
				useItemData["y"] = new Value(gameObject.transform.position.y);
				//use_item 10
				useItemData["condition_id"] = new Value((int) SkillConditions.USE_ITEM);
				useItemData["circle"] = new Value(Global.g_GameLayer().PlayerInfo[UserID]["circleNum"].AsInt());
				Singleton<NetManager>.getInstance().sendMessage(pb.PROTOCOL.CMD_CONDITION_SYNC, useItemData);
			}
			getCurrentCharacter().ConditionMeet(SkillConditions.USE_ITEM);
		}

		// Salt additionally raises its own condition, after the general use-item condition.
		if (LocalPlayer || AIPlayer)
		{
			if (usedItemType == ItemType.SALT)
			{
				if (Global.g_InteractiveManager().CanSendMessage())
				{
					ValueMap useItemData = new ValueMap();
					useItemData["userid"] = new Value(_userID);
					useItemData["x"] = new Value(gameObject.transform.position.x);
					useItemData["y"] = new Value(gameObject.transform.position.y);
					//使用盐的特别条件 11
					useItemData["condition_id"] = new Value((int) SkillConditions.USE_ITEM_SALT);
					useItemData["circle"] = new Value(Global.g_GameLayer().PlayerInfo[UserID]["circleNum"].AsInt());
					Singleton<NetManager>.getInstance().sendMessage(pb.PROTOCOL.CMD_CONDITION_SYNC, useItemData);
				}
				getCurrentCharacter().ConditionMeet(SkillConditions.USE_ITEM_SALT);
			}
		}
	}

	/* 技能 */
	public virtual float getPowerRate()
	{
		return _power / _playerProp.power1Max;
	}

	/// <summary>
	/// Adds power without clamping, updates the local skill button, and shows a signed prompt: -20
	/// shows the minus prompt with "20", and 0 shows nothing.
	/// </summary>
	public virtual void AddPower(float addPower)
	{
		_power += addPower;
		
		if(_localPlayer && Global.g_HUDLayer().SkillButton != null)
		{	// 依据当前PowerBar状态改变技能按钮特效
			Global.g_HUDLayer().SkillButton.NotifyAddPower(getPowerRate());
		}

		// 提示
		if (addPower != 0)
		{
			ShowPrompt((PromptType) (addPower >= 0 ? (int) PromptType.PROMPTPOWERPLUS : (int) PromptType.PROMPTPOWERMINUS),
			           Math.Abs(addPower).ToString());
		}
	}

	public virtual void AddSkillGold()
	{
	}

	/// <summary>
	/// Spawns a new prompt on each call, parented to the racer so it follows it, at the current
	/// form's prompt offset.
	/// </summary>
	public virtual void ShowPrompt(PromptType type, string text)
	{
		GameObject prompt = GameObject.Instantiate(Resources.Load("Prefabs/GameObject/GameItem/TextPrompt")) as GameObject;
		prompt.transform.parent = this.transform;
		prompt.transform.position = transform.position + getCurrentCharacter().positionController._promptPos;
		prompt.GetComponent<TextPrompt>().CurrentPromptType = type;
		prompt.GetComponent<TextPrompt>().CurrentText = text;
	}

	/* 比赛 */
	public virtual void SendMatchEnd()
	{
		ValueMap valueMap = new ValueMap();
		valueMap["userid"] = new Value(_userID);
		valueMap["time"] = new Value(Singleton <PlayerManager>.getInstance().gameRunTime);	// 时间
		valueMap["hit_count"] = new Value(PlayerMissionNumber[2]);	// 撞击
		valueMap["gold"] = new Value(GoldGather);	// 金币
		valueMap["roleid"] = new Value(_roleID);
		
		Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_REACH_FINISH_LINE, valueMap);
	}

	/// <summary>
	/// False whenever a rice-cooker form is active, otherwise requires a full power bar and the
	/// form's own permission.
	/// </summary>
	public virtual bool CanUseSkill()
	{
		// 在非电饭煲角色下，且当前能量槽满，且技能非使用状态下
		if (currentObject == runtimeRealObject && getPowerRate() >= 1 && getCurrentCharacter().CanUseSkill())
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Indexes the list by the enum value directly; an id at or beyond the COUNT member throws,
	/// because the list holds only that many entries.
	/// </summary>
	public virtual void AddMissionNumber(MissionNumber missionID, int count)
	{
		_missionNumber[(int) missionID] = _missionNumber[(int) missionID] + count;
	}

	public virtual void SetMissionNumber(MissionNumber missionID, int number)
	{
		_missionNumber[(int) missionID] = number;
	}

	public virtual void AddChallengeNumber(ChallengeNumber challengeID, int count)
	{
		_challengeNumber[(int) challengeID] = _challengeNumber[(int) challengeID] + count;
	}
	/* 判断当前角色是否为电饭煲角色 */
	public bool isRiceCooker()
	{
		return currentObject == runtimeRiceCooker || currentObject == runtimeGoldRiceCooker;
	}

	/* 判断当前角色是否为默认角色 */
	public bool isRealCharacter()
	{
		return currentObject == runtimeRealObject;
	}

	/// <summary>
	/// Counts a first-all-lap challenge only if the flag survived the whole lap in Update, then
	/// sets it true again for the next lap.
	/// </summary>
	public void AddLap()
	{//t t条件成就
		if(isFirstAllLap)
		{
			AddChallengeNumber(ChallengeNumber.FIRST_ALL_LAP, 1);
		}
		isFirstAllLap = true;
	}

	/// <summary>
	/// Duplicate ids are ignored; the third distinct id and every later new one add to
	/// HIT_EVERYBODY, e.g. ids A, B, A, C add 1 at C.
	/// </summary>
	public void AddHitPlayer(int userID)
	{
		if (_hitPlayerList.Contains(userID))
		{
			return;
		}
		_hitPlayerList.Add(userID);
		if (_hitPlayerList.Count >= 3)
		{//t t条件成就
			AddChallengeNumber(ChallengeNumber.HIT_EVERYBODY, 1);
		}
	}

	// 比赛结束时检测成就是否达成
	public void CheckChallenge()
	{
		ValueVector roleChallengeVector = Singleton <DataManager> .getInstance().GetRoleChallengeDetect(_roleID);
		for(int i=0; i<(int)ChallengeNumber.CHALLENGE_NUMBER_COUNT; i++)
		{	// 所有监测数字值
			Debug.Log("Challenge number: " + i + " total " + _challengeNumber[i]);
		}
		
		for(int i=0; roleChallengeVector != null && i<roleChallengeVector.Count; i++)
		{
			bool isChallengeComplete = true;
			ValueVector conMeetList = roleChallengeVector[i].AsValueVector();
			foreach(Value item in conMeetList)
			{
				int conditionId = item.AsValueMap()["ConditionId"].AsInt();
				int meetNumber = _challengeNumber[conditionId];
				int targetNumber = item.AsValueMap()["TargetNumber"].AsInt();
				int compareType = item.AsValueMap()["CompareType"].AsInt();
				// compareType 0 requires the count to be at most the target and 1 requires at
				// least the target; e.g. target 3 with type 1 fails at a count of 2, and any other
				// type logs an error and fails.
				if (compareType == 0)
				{
					if (meetNumber > targetNumber)
					{
						isChallengeComplete = false;
						break;
					}
				}
				else if (compareType == 1)
				{
					if (meetNumber < targetNumber)
					{
						isChallengeComplete = false;
						break;
					}
				}
				else
				{
					Debug.LogError("challenge condition error! " + compareType);
					isChallengeComplete = false;
					break;
				}
			}
			// Results are only ever set to true here, so one that passed earlier stays true.
			if(isChallengeComplete)
			{
				_challengeResult[i] = true;
			}

			Debug.Log("Challenge Result: " + _challengeResult[i]);
		}
	}

	/// <summary>
	/// Weighted total of held diamonds at 50, 25 and 5 each: 2 big, 1 normal and 3 little give 140.
	/// </summary>
	public int GetTreasureNum()
	{
		return DiamondBigGather*_diamondBigRate + DiamondNormalGather*_diamondNormalRate + DiamondLittleGather*_diamondLittleRate;
	}
}
}
