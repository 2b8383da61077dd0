/*
 * Runs one racing character's state machine and movement. During a frame, triggers, input and the
 * Notify methods only set one-frame flags. FixedUpdate turns the current state into the shared
 * rigidbody's velocity. LateUpdate checks the ground, lets the state's Stating method choose a
 * transition through ChangeState, and then clears the flags. ChangeState sets the new state's
 * timers and drives the animation, sound, HUD and PVE hooks. Attributes come from DataManager and
 * skills, with buffs added on top. Local and AI players broadcast hits, laps and conditions, and
 * ChangeOut and ChangeIn hand the current state to a replacement character.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ObviVia
{
	// 所有赛跑角色的基类: 角色的属性、状态机和被道具/技能击中的处理
	// 刚体在玩家(PlayerController)身上, 角色是玩家的子物体, 切换角色(电饭煲、变狗...)时共用同一个刚体
	public class BaseCharacter : MonoBehaviour
	{
		// 组件
		protected PlayerController _playerController;
		protected AnimationController _animationController;
		protected CharacterSoundController _soundController;
		protected JumpController _jumpController;
		protected SkillController _skillController;
		protected PositionController _positionController;
		protected CharacterEffect _characterEffect;
		/// <summary>
		/// Set by the PlayerCtl setter from the player object, so every character of one player
		/// drives the same body.
		/// </summary>
		protected Rigidbody2D _rigidbody;

		// 属性
		public string _characterName;						// 角色名, 配置表中的名字
		/// <summary>
		/// Filled from config in SetupCharacterPropAndAttr. Missing keys keep CharacterProp's own
		/// defaults.
		/// </summary>
		protected CharacterProp _characterProp;
		/// <summary>
		/// Maps attribute names to values. ForwardMovementSpeed is filled during setup; other
		/// entries come from SetupSkill.
		/// </summary>
		protected ValueMap _characterAttr;
		/// <summary>
		/// Skill entries with Condition, Attribute and Value, plus optional Duration and
		/// CanContinue. ConditionMeet turns them into buffs.
		/// </summary>
		protected List<ValueMap> _conditionSkillList = new List<ValueMap>();	// 条件满足时生效的技能加成
		/// <summary>
		/// GetAttrValue adds these on top of _characterAttr. Expired buffs are removed in Update.
		/// </summary>
		protected List<BaseBuff> _buffList = new List<BaseBuff>();

		// 地面检测
		public Transform _groundCheckObject;
		/// <summary>
		/// Ground is any collider on these layers within _collisionGroundRadius of
		/// _groundCheckObject.
		/// </summary>
		public LayerMask _whatIsGround;
		public float _collisionGroundRadius = 0.2f;

		// 状态
		protected CharacterState _characterState = CharacterState.IDLE;
		/// <summary>
		/// Zeroed by ChangeState and advanced in BeforeLateUpdate. Timed transitions compare
		/// against it.
		/// </summary>
		public float currentStateTime;						// 进入当前状态后的时间

		// 每帧检测到的事件, LateUpdate处理完后清除
		protected bool _encounterGroundUpdate;
		/// <summary>
		/// _encounterGroundUpdate is recomputed at the start of each LateUpdate. The flags from
		/// here to _catchSwordFlag are set by triggers, input or network notifications, read by the
		/// state methods, and cleared by ResetStateFlag at the end of that same LateUpdate.
		/// </summary>
		protected bool _encounterWallUpdate;
		protected bool _jumpCommandUpdate;
		protected bool _skillCommandUpdate;
		protected bool _detectSpringUpdate;
		protected bool _jinDouCloudUpdate;
		protected bool _hitedUpdate;						// 被道具击倒
		protected bool _hitedByHuangUpdate;					// 被黄飞鸿缠住说话
		protected bool _horseHitedUpdate;					// 被马撞倒
		protected bool _flyAwayFlag;						// 被击飞
		protected bool _PKillFlag;							// 被匹诺曹砸中
		protected bool _burnFlag;							// 被烧成灰烬
		protected bool _frogFlag;							// 中了青蛙阱
		protected bool _fireFearFlag;						// 被火焰吓退
		protected bool _catchSwordFlag;						// 梦中取剑
		/// <summary>
		/// Duration and speed carried by the latest hit. A value of 0 makes ChangeState fall back
		/// to the character's own config value.
		/// </summary>
		protected float _counterLayDownTime;				// 本次击中的持续时间
		protected float _counterSpeed;						// 本次击中的速度

		// 持续的状态
		protected bool _invincibleFlag;
		/// <summary>
		/// Counts up in Update; invincibility ends when it reaches invincibleTime.
		/// </summary>
		protected float _currentInvincibleTime;
		protected bool _runOver;							// 跑完全程
		/// <summary>
		/// While this is false (the button is still held), an ordinary jump keeps its upward speed
		/// until the long-jump time.
		/// </summary>
		protected bool _jumpPressEnd = true;				// 跳跃键已经松开
		/// <summary>
		/// Unlike the flags, this survives across frames. A spring jump uses springUpwardSpeed and
		/// cannot be lengthened by holding the button.
		/// </summary>
		protected GameObject _detectedSpring;				// 本次起跳的弹簧
		/// <summary>
		/// The stage is 0 on the ground, 1 from BEGIN, and goes up by 1 per air jump. With the
		/// default maximum of 2, RUN 0 goes to BEGIN 1, one air jump reaches 2, and no more jumps
		/// are allowed. Running off a ledge keeps the stage at 0, which allows two air jumps (0 to
		/// 1 to 2).
		/// </summary>
		protected int _currentStageJumpTime;				// 当前是第几段跳
		protected int _maxStageJumpTime = 2;				// 最多几段跳
		protected ItemType _counterItemType = ItemType.NULL;	// 最近一次击中自己的道具

		// 各状态的计时
		protected float _layDownTime;
		protected float _stunTime;
		protected float _fireFearSpeed;
		protected float _fireFearTime;
		protected float _flyAwaySpeed;
		/// <summary>
		/// Set on entering LAY_DOWN, so the quick jump-up check runs only in the first LateUpdate
		/// there.
		/// </summary>
		protected bool _checkJumpUp;
		/// <summary>
		/// The forward speed requested in the last physics step. It is 0 when the state did not run
		/// forward, and it is used for wall detection.
		/// </summary>
		protected float _lastForwardSpeed;

		// 青蛙阱, 切换角色时继续
		public float frogTime;
		/// <summary>
		/// Together with frogTime, this is public and received by ChangeIn, so a frog push
		/// continues on a replacement character.
		/// </summary>
		public float frogSpeed;

		// 起飞云
		protected float _jinDouCloudFlyTime;
		protected float _jinDouCloudSpeedX;
		protected float _jinDouStageOneSpeedY;
		protected float _jinDouStageThreeSpeedY;
		protected float _jinDouCloudFlyHeight;
		protected float _jinDouCloudSwingA;
		protected float _jinDouCloudSwingCyc;
		/// <summary>
		/// Stage 1 rises, stage 2 swings at height, and stage 3 (or any other value) descends.
		/// </summary>
		protected int _jinDouCloudStage;
		protected float _jinDouCloudTime;
		protected float _jinDouCloudSwingTime;
		protected float _jinDouCloudStartY;
		protected float _jinDouCloudSynTime;
		public float _jinDouCloudSynInterval = 0.5f;		// 起飞云飞行时同步位置的间隔
		public float _jinDouCloudWaitTime = 1.0f;			// 最多等起飞云飞来的时间

		public BaseCharacter()
		{
		}

		#region 属性

		public PlayerController PlayerCtl
		{
			get { return _playerController; }
			// Movement waits for this assignment, because FixedUpdate does nothing while the
			// rigidbody is null.
			set
			{
				_playerController = value;
				if (_playerController != null)
				{
					_rigidbody = _playerController.GetComponent<Rigidbody2D>();
				}
			}
		}

		public CharacterState CharacterState
		{
			get { return _characterState; }
		}

		public ValueMap CharacterAttr
		{
			get { return _characterAttr; }
			set { _characterAttr = value; }
		}

		public Rigidbody2D Rigidbody
		{
			get { return _rigidbody; }
		}

		public CharacterSoundController SoundController
		{
			get { return _soundController; }
		}

		public CharacterEffect CharacterEffect
		{
			get { return _characterEffect; }
		}

		public JumpController jumpController
		{
			get { return _jumpController; }
		}

		public SkillController skillController
		{
			get { return _skillController; }
		}

		public PositionController positionController
		{
			get { return _positionController; }
		}

		public bool EncounterWallUpdate
		{
			get { return _encounterWallUpdate; }
		}

		public bool InvincibleFlag
		{
			get { return _invincibleFlag; }
		}

		public bool RunOver
		{
			get { return _runOver; }
			set { _runOver = value; }
		}

		public bool SkillCommandUpdate
		{
			get { return _skillCommandUpdate; }
			set { _skillCommandUpdate = value; }
		}

		public bool JumpCommandUpdate
		{
			get { return _jumpCommandUpdate; }
			set { _jumpCommandUpdate = value; }
		}

		public bool JumpPressEnd
		{
			get { return _jumpPressEnd; }
			set { _jumpPressEnd = value; }
		}

		public int CurrentStageJumpTime
		{
			get { return _currentStageJumpTime; }
			set { _currentStageJumpTime = value; }
		}

		public int MaxStageJumpTime
		{
			get { return _maxStageJumpTime; }
			set { _maxStageJumpTime = value; }
		}

		public ItemType CounterItemType
		{
			get { return _counterItemType; }
		}

		public bool JinDouCloudUpdate
		{
			get { return _jinDouCloudUpdate; }
			set { _jinDouCloudUpdate = value; }
		}

		public float JinDouCloudFlyTime
		{
			get { return _jinDouCloudFlyTime; }
			set { _jinDouCloudFlyTime = value; }
		}

		public float JinDouCloudSpeedX
		{
			get { return _jinDouCloudSpeedX; }
			set { _jinDouCloudSpeedX = value; }
		}

		public float JinDouStageOneSpeedY
		{
			get { return _jinDouStageOneSpeedY; }
			set { _jinDouStageOneSpeedY = value; }
		}

		public float JinDouStageThreeSpeedY
		{
			get { return _jinDouStageThreeSpeedY; }
			set { _jinDouStageThreeSpeedY = value; }
		}

		public float JinDouCloudFlyHeight
		{
			get { return _jinDouCloudFlyHeight; }
			set { _jinDouCloudFlyHeight = value; }
		}

		public float JinDouCloudSwingA
		{
			get { return _jinDouCloudSwingA; }
			set { _jinDouCloudSwingA = value; }
		}

		public float JinDouCloudSwingCyc
		{
			get { return _jinDouCloudSwingCyc; }
			set { _jinDouCloudSwingCyc = value; }
		}

		#endregion

		#region 生命周期

		public virtual void Awake()
		{
			// An animation controller set before Awake is kept.
			if (_animationController == null)
			{
				_animationController = GetComponent<AnimationController>();
			}
			_soundController = GetComponent<CharacterSoundController>();
			_jumpController = GetComponent<JumpController>();
			_skillController = GetComponent<SkillController>();
			_positionController = GetComponent<PositionController>();
			_characterEffect = GetComponent<CharacterEffect>();

			if (string.IsNullOrEmpty(_characterName))
			{	// 角色名即prefab名
				// For example, an instance named "Runner(Clone)" looks up the config "Runner".
				_characterName = gameObject.name.Replace("(Clone)", string.Empty);
			}
			SetupCharacterPropAndAttr();
		}

		public virtual void Start()
		{
			// Runs only when nothing changed the state before Start. ChangeIn, for example, would
			// already have played its own animation.
			if (_characterState == CharacterState.IDLE && _animationController != null)
			{	// 比赛还没有开始
				_animationController.PlayStateAnimation(CharacterState.IDLE);
			}
		}

		// 读取角色配置的CharacterProp和CharacterAttr
		public virtual void SetupCharacterPropAndAttr()
		{
			_characterProp = new CharacterProp();
			_characterAttr = new ValueMap();

			// Without config, the character keeps the CharacterProp defaults and has no
			// ForwardMovementSpeed, so its forward speed reads as 0.
			ValueMap propValueMap = Singleton<DataManager>.getInstance().getCharacterProp(_characterName);
			if (propValueMap == null)
			{
				Debug.LogError("Character conf not found ! " + _characterName);
				return;
			}

			if (propValueMap.ContainsKey("CharacterProp"))
			{
				ValueMap prop = propValueMap["CharacterProp"].AsValueMap();
				_characterProp.upwardSpeed = ReadFloat(prop, "UpwardSpeed", _characterProp.upwardSpeed);
				_characterProp.doubleUpwardSpeed = ReadFloat(prop, "DoubleUpwardSpeed", _characterProp.doubleUpwardSpeed);
				_characterProp.springUpwardSpeed = ReadFloat(prop, "SpringUpwardSpeed", _characterProp.springUpwardSpeed);
				_characterProp.flyAwaySpeed = ReadFloat(prop, "FlyAwaySpeed", _characterProp.flyAwaySpeed);
				_characterProp.minSpeedX = ReadFloat(prop, "MinSpeedX", _characterProp.minSpeedX);
				_characterProp.layDownTime = ReadFloat(prop, "LayDownTime", _characterProp.layDownTime);
				_characterProp.invincibleTime = ReadFloat(prop, "InvincibleTime", _characterProp.invincibleTime);
				_characterProp.fearTime = ReadFloat(prop, "FearTime", _characterProp.fearTime);
			}

			if (propValueMap.ContainsKey("CharacterAttr")
				&& propValueMap["CharacterAttr"].AsValueMap().ContainsKey("ForwardMovementSpeed"))
			{
				// The config's value is stored as it is. Without one, the speed is 0.
				_characterAttr["ForwardMovementSpeed"] = propValueMap["CharacterAttr"].AsValueMap()["ForwardMovementSpeed"];
			}
			else
			{
				_characterAttr["ForwardMovementSpeed"] = new Value(0.0f);
			}
		}

		protected float ReadFloat(ValueMap valueMap, string key, float defaultValue)
		{
			// A null map or a missing key returns the given default.
			if (valueMap == null || !valueMap.ContainsKey(key))
			{
				return defaultValue;
			}
			return (float)valueMap[key].AsDouble();
		}

		// 玩家初始化时按照角色等级加上技能加成
		public virtual void SetupSkill(ValueMap attributeInfo)
		{
			SkillClass skillClass = (SkillClass)attributeInfo["Class"].AsInt();
			// Condition skills wait for ConditionMeet. Any other class overwrites the attribute
			// outright, so a second skill on the same attribute replaces the first rather than
			// adding to it.
			if (skillClass == SkillClass.SKILL_CLASS_CONDITION)
			{	// 条件满足时才生效
				_conditionSkillList.Add(attributeInfo);
			}
			else
			{	// 直接修改属性
				_characterAttr[attributeInfo["Attribute"].AsString()] = attributeInfo["Value"];
			}
		}

		// 属性值加上身上BUFF的加成
		protected double GetAttrValue(string attribute, double defaultValue)
		{
			// The result is the base from _characterAttr (or the default) plus every buff on that
			// attribute. For example, speed 6 with buffs of +1 and −0.5 gives 6.5.
			double value = defaultValue;
			if (_characterAttr != null && _characterAttr.ContainsKey(attribute))
			{
				value = _characterAttr[attribute].AsDouble();
			}
			foreach (BaseBuff buff in _buffList)
			{
				if (buff.attribute == attribute)
				{
					value += buff.value;
				}
			}
			return value;
		}

		// 计时: 无敌、BUFF、身上道具效果
		public virtual void Update()
		{
			float deltaTime = Time.deltaTime;

			// Invincibility lasts _characterProp.invincibleTime, counted from StartInvincible.
			if (_invincibleFlag)
			{
				_currentInvincibleTime += deltaTime;
				if (_currentInvincibleTime >= _characterProp.invincibleTime)
				{
					_invincibleFlag = false;
				}
			}

			// The loop runs backwards so that RemoveAt does not skip the following buff.
			for (int i = _buffList.Count - 1; i >= 0; i--)
			{
				if (_buffList[i].UpdateBuff(deltaTime))
				{
					_buffList.RemoveAt(i);
				}
			}

			if (_playerController == null)
			{
				return;
			}

			// The flying shoe and freeze trap timers live on the PlayerController and are counted
			// down here every frame.
			if (_playerController.FlyingShoeFlag)
			{	// 飞天鞋
				_playerController.FlyingShoeDuration -= deltaTime;
				if (_playerController.FlyingShoeDuration <= 0)
				{
					_playerController.FlyingShoeFlag = false;
				}
			}

			if (_playerController.FreezeTrapFlag)
			{	// 冰冻陷阱的减速
				_playerController.FreezeTrapDuration -= deltaTime;
				if (_playerController.FreezeTrapDuration <= 0)
				{
					_playerController.FreezeTrapFlag = false;
				}
			}
		}

		public virtual void FixedUpdate()
		{
			if (_rigidbody == null)
			{
				return;
			}

			// Starts from the current velocity, so y keeps its gravity unless the state sets it.
			Vector2 velocity = _rigidbody.velocity;

			// 上一步要前进却没有走动, 前面是墙
			if (_lastForwardSpeed > 0 && velocity.x < _lastForwardSpeed * 0.1f)
			{
				// The last step asked for speed but the body moved at less than a tenth of it. For
				// example, last 6 and now 0.5 (below 0.6) counts as a wall for this frame's
				// LateUpdate.
				_encounterWallUpdate = true;
			}
			bool runForward = false;

			switch (_characterState)
			{
			case CharacterState.IDLE:
				velocity.x = 0;
				break;
			case CharacterState.RUN:
			case CharacterState.RAIN_SPEED_DOWN:
			case CharacterState.BEGIN:
			case CharacterState.DOWN:
			case CharacterState.LAND:
			case CharacterState.STUMBLE:
				// Normal running: base speed plus item modifiers, floored at minSpeedX.
				velocity.x = ComputeCurrentForwardSpeed();
				NormalStateSpeed(ref velocity);
				runForward = true;
				break;
			case CharacterState.SKILL:
				// 技能中道具对速度的影响由各角色自己决定
				velocity.x = ComputeCurrentForwardSpeed();
				break;
			case CharacterState.UP:
				velocity.x = ComputeCurrentForwardSpeed();
				NormalStateSpeed(ref velocity);
				// The jump overrides y only while the jump is being pushed; see ComputeJumpSpeed.
				velocity.y = ComputeJumpSpeed(velocity.y);
				runForward = true;
				break;
			case CharacterState.JUMP_UP:
				velocity.x = ComputeCurrentForwardSpeed();
				NormalStateSpeed(ref velocity);
				// Jumping up from lying down pushes upward only during the first min-velocity
				// window; after that, gravity takes over.
				if (currentStateTime <= GetMinVelocityTime())
				{
					velocity.y = _characterProp.upwardSpeed;
				}
				break;
			case CharacterState.FLY_AWAY:
				// The body is launched straight up with no forward speed, and x stays 0 for the
				// whole state.
				velocity.x = 0;
				if (currentStateTime <= GetMinVelocityTime())
				{
					velocity.y = _flyAwaySpeed;
				}
				break;
			case CharacterState.FROG_BACK:
				// frogSpeed comes from the skill hit, or from ChangeIn, and replaces the forward
				// speed.
				velocity.x = frogSpeed;
				break;
			case CharacterState.FIRE_FEAR:
				velocity.x = _fireFearSpeed;
				break;
			case CharacterState.JINDOUCLOUD_FLY:
				JinDouCloudFlySpeed(ref velocity);
				break;
			default:
				// 倒地、说话、等云...原地不动
				velocity.x = 0;
				break;
			}

			if (!Global.g_PlayerManager().EnableVelocityX)
			{	// 比赛开始前不能移动
				velocity.x = 0;
			}

			_rigidbody.velocity = velocity;
			// Only running states feed the next step's wall check. Other states store 0, so no
			// wall is reported right after them.
			_lastForwardSpeed = runForward ? velocity.x : 0;
			// Uses the velocity that was just applied.
			ComputeRunLevel();
		}

		// 避免实时检测状态的突变, 所有状态都在LateUpdate中判断
		public virtual void LateUpdate()
		{
			// 是否站在地上 (子类在调用这里之前自己检测过的, 结果相同)
			_encounterGroundUpdate = Physics2D.OverlapCircle(_groundCheckObject.position, _collisionGroundRadius, _whatIsGround);
			// currentStateTime advances before the state check. A state entered on the previous
			// frame therefore already shows one frame's time.
			BeforeLateUpdate();

			// Each state method makes at most one ChangeState. Subclass states reach the default
			// branch and are handled by overrides.
			switch (_characterState)
			{
			case CharacterState.IDLE:
				break;
			case CharacterState.RUN:
				RunStating();
				break;
			case CharacterState.RAIN_SPEED_DOWN:
				RainSpeedDownStating();
				break;
			case CharacterState.BEGIN:
				BeginStating();
				break;
			case CharacterState.UP:
				UpStating();
				break;
			case CharacterState.DOWN:
				DownStating();
				break;
			case CharacterState.LAND:
				LandStating();
				break;
			case CharacterState.SKILL:
				SkillStating();
				break;
			case CharacterState.STUMBLE:
				StumbleStating();
				break;
			case CharacterState.HIT_ON_GROUND:
			case CharacterState.HORSE_HIT:
				HitOnGroundStating();
				break;
			case CharacterState.HIT_IN_AIR:
				HitInAirStating();
				break;
			case CharacterState.FALL_DOWN:
				FallDownStating();
				break;
			case CharacterState.FALL_TO_LAY:
				FallToLayStating();
				break;
			case CharacterState.LAY_DOWN:
				LayDownStating();
				break;
			case CharacterState.GET_UP:
				GetUpStating();
				break;
			case CharacterState.JUMP_UP:
				JumpUpStating();
				break;
			case CharacterState.FLY_AWAY:
				FlyAwayStating();
				break;
			case CharacterState.CATCH_SWORD:
			case CharacterState.BURN:
			case CharacterState.P_KILL:
				StunStating();
				break;
			case CharacterState.FROG_BACK:
				FrogBackStating();
				break;
			case CharacterState.FIRE_FEAR:
				FireFearStating();
				break;
			case CharacterState.TALK:
				TalkStating();
				break;
			case CharacterState.JINDOUCLOUD_IDLE:
				JinDouCloudIdleStating();
				break;
			case CharacterState.JINDOUCLOUD_FLY:
				JinDouCloudFlyStating();
				break;
			default:
				// 角色自己的状态由子类处理
				break;
			}

			// Flags are cleared last, after the state method has seen them.
			AfterLateUpdate();
		}

		protected virtual void BeforeLateUpdate()
		{
			currentStateTime += Time.deltaTime;
		}

		/// <summary>
		/// Overrides must still clear the flags; otherwise a single hit or jump would be acted on
		/// again in the next frame.
		/// </summary>
		protected virtual void AfterLateUpdate()
		{
			ResetStateFlag();
		}

		// 清除这一帧的事件
		protected void ResetStateFlag()
		{
			// _encounterGroundUpdate and _detectedSpring are left alone: the first is recomputed
			// every LateUpdate, and the second is needed through the whole jump. The hit duration
			// and speed go back to 0, so a later hit that carries no values uses the config
			// defaults.
			_encounterWallUpdate = false;
			_jumpCommandUpdate = false;
			_skillCommandUpdate = false;
			_detectSpringUpdate = false;
			_jinDouCloudUpdate = false;
			_hitedUpdate = false;
			_hitedByHuangUpdate = false;
			_horseHitedUpdate = false;
			_flyAwayFlag = false;
			_PKillFlag = false;
			_burnFlag = false;
			_frogFlag = false;
			_fireFearFlag = false;
			_catchSwordFlag = false;
			_counterLayDownTime = 0;
			_counterSpeed = 0;
		}

		// 踩到弹簧, 通过终点传送门, 到达终点线
		public virtual void OnTriggerEnter2D(Collider2D collision)
		{
			// The spring object is kept for ComputeJumpSpeed. The flag triggers UP in the coming
			// LateUpdate.
			if (collision.tag == "spring")
			{
				_detectSpringUpdate = true;
				_detectedSpring = collision.gameObject;
			}
			else if (collision.tag == "FinishPortal")
			{
				// PassPortal and ReachFinishLine ignore characters that are neither local nor AI.
				PassPortal();
			}
			else if (collision.tag == "FinishLine")
			{
				ReachFinishLine();
			}
		}

		#endregion

		#region 速度

		public virtual float ComputeCurrentForwardSpeed()
		{
			// Base speed plus buffs, plus the PlayerController's CurrentSpeedUpValue.
			float speed = (float)GetAttrValue("ForwardMovementSpeed", 0);
			if (_playerController != null)
			{	// 耐力模式越跑越快
				speed += _playerController.CurrentSpeedUpValue;
			}
			return speed;
		}

		// 正常跑动时身上道具对速度的影响
		public virtual void NormalStateSpeed(ref Vector2 newVelocity)
		{
			// The UFO's SpeedDownValue and the boosts are added; the freeze, rain and rename
			// values are subtracted. For example, 6 − 2 (freeze) − 1 (rename) = 3. If the
			// reductions bring it to 1 and minSpeedX is 2, the result is 2.
			if (PlayerCtl.ufoWorking && PlayerCtl.ufoItem != null)
			{
				newVelocity.x += PlayerCtl.ufoItem.GetComponent<UFO>().SpeedDownValue;
			}
			if (PlayerCtl.FlyingShoeFlag)
			{
				newVelocity.x += PlayerCtl.FlyingShoeSpeed;
			}
			if (_playerController.speedUpUpdate)
			{
				newVelocity.x += _playerController.speedUpUpdate._speedUpValue;
			}
			if (PlayerCtl.FreezeTrapFlag)
			{
				newVelocity.x -= PlayerCtl.FreezeTrapSpeedReduce;
			}
			if (PlayerCtl.RainSpeedDownFlag != null)
			{
				newVelocity.x -= PlayerCtl.RainSpeedDownFlag.GetComponent<WuWaAttackItem>().RainCloudReduceSpeed;
			}
			if (PlayerCtl.RenameItem != null)
			{
				newVelocity.x -= PlayerCtl.RenameSpdDown;
			}
			if (newVelocity.x <= _characterProp.minSpeedX)
			{
				newVelocity.x = _characterProp.minSpeedX;
			}
		}

		// 上升时的速度: 起跳后至少上升一段时间, 按住不放可以跳得更高
		protected float ComputeJumpSpeed(float currentSpeedY)
		{
			float upwardSpeed;
			// A spring takes priority over the jump stage. Otherwise stage 0 or 1 uses
			// upwardSpeed, and later stages use doubleUpwardSpeed.
			if (_detectedSpring != null)
			{
				upwardSpeed = _characterProp.springUpwardSpeed;
			}
			else if (_currentStageJumpTime <= 1)
			{
				upwardSpeed = _characterProp.upwardSpeed;
			}
			else
			{
				upwardSpeed = _characterProp.doubleUpwardSpeed;
			}

			// Say _minVelocityTime is 0.1 and _longJumpCeilTime is 0.3. At 0.05 s the speed is
			// forced. At 0.2 s it is forced only while the button is held and no spring is
			// involved. After 0.3 s, or once the button is released, y is left to gravity.
			if (currentStateTime <= GetMinVelocityTime())
			{
				return upwardSpeed;
			}
			if (_detectedSpring == null && !_jumpPressEnd && currentStateTime <= GetLongJumpCeilTime())
			{
				return upwardSpeed;
			}
			return currentSpeedY;
		}

		protected float GetMinVelocityTime()
		{
			// Without a JumpController both windows are 0. The push then applies only while
			// currentStateTime is still exactly 0.
			return _jumpController != null ? _jumpController._minVelocityTime : 0;
		}

		protected float GetLongJumpCeilTime()
		{
			return _jumpController != null ? _jumpController._longJumpCeilTime : 0;
		}

		// 跑动的快慢决定跑步动画播放的快慢
		public void ComputeRunLevel()
		{
			if (_animationController == null || _rigidbody == null)
			{
				return;
			}
			// Outside RUN, the clip plays at normal speed.
			if (_characterState != CharacterState.RUN)
			{
				_animationController.SetTimeScale(1.0f);
				return;
			}
			float normalSpeed = (float)GetAttrValue("ForwardMovementSpeed", 0);
			// With no base speed, the last scale is left as it is.
			if (normalSpeed <= 0)
			{
				return;
			}
			// A velocity of 9 against a base of 6 gives 1.5. A velocity of 2 against 6 would give
			// 0.33, which is raised to 0.5.
			_animationController.SetTimeScale(Mathf.Clamp(_rigidbody.velocity.x / normalSpeed, 0.5f, 2.0f));
		}

		// 起飞云: 先升到一定高度, 然后上下摆动着飞, 时间到了降落
		protected void JinDouCloudFlySpeed(ref Vector2 velocity)
		{
			velocity.x = _jinDouCloudSpeedX;
			// Called from FixedUpdate, so the swing clock below uses fixedDeltaTime.
			switch (_jinDouCloudStage)
			{
			case 1:
				velocity.y = _jinDouStageOneSpeedY;
				// Stage 1 ends once the player has risen _jinDouCloudFlyHeight above the y
				// recorded when entering JINDOUCLOUD_FLY.
				if (_playerController.transform.position.y - _jinDouCloudStartY >= _jinDouCloudFlyHeight)
				{
					_jinDouCloudStage = 2;
					_jinDouCloudSwingTime = 0;
				}
				break;
			case 2:
				_jinDouCloudSwingTime += Time.fixedDeltaTime;
				if (_jinDouCloudSwingCyc > 0)
				{
					float omega = 2 * Mathf.PI / _jinDouCloudSwingCyc;
					// This is the derivative of A·sin(ωt), so the height swings by ±A around where
					// stage 2 began. With a cycle of 2, ω = π, and the first velocity is A·π
					// upward.
					velocity.y = _jinDouCloudSwingA * omega * Mathf.Cos(omega * _jinDouCloudSwingTime);
				}
				else
				{
					velocity.y = 0;
				}
				break;
			default:
				// Abs makes the body descend whatever the sign of the configured speed.
				velocity.y = -Mathf.Abs(_jinDouStageThreeSpeedY);
				break;
			}
		}

		#endregion

		#region 状态机

		public virtual void ChangeState(CharacterState state)
		{
			// Exit actions of the old state run first, then entry setup, animation, sound, and the
			// HUD and PVE hooks. Re-entering the same state skips the exit actions but still runs
			// entry setup and restarts the clip; an air jump (UP to UP) restarts its rise this
			// way.
			BeforeChangeState(state);

			_characterState = state;
			currentStateTime = 0;

			switch (state)
			{
			case CharacterState.RUN:
				_currentStageJumpTime = 0;
				break;
			case CharacterState.BEGIN:
				_currentStageJumpTime = 1;
				_detectedSpring = null;
				break;
			case CharacterState.UP:
				// A spring keeps _detectedSpring and does not use up a jump stage. Otherwise the
				// spring is forgotten, and only a jump command counts as a stage, so BEGIN to UP
				// after the take-off clip stays at stage 1.
				if (!_detectSpringUpdate)
				{
					_detectedSpring = null;
					if (_jumpCommandUpdate)
					{	// 空中再跳
						_currentStageJumpTime++;
					}
				}
				break;
			case CharacterState.LAND:
				_currentStageJumpTime = 0;
				_detectedSpring = null;
				break;
			case CharacterState.SKILL:
				// Power is zeroed only when isRealCharacter() is true. The challenge is counted
				// only for the local player.
				if (_playerController != null && _playerController.isRealCharacter())
				{	// 放技能用掉所有能量
					_playerController.Power = 0;
					if (_playerController.LocalPlayer)
					{
						_playerController.AddChallengeNumber(ChallengeNumber.USE_SKILL, 1);
					}
				}
				break;
			case CharacterState.HIT_ON_GROUND:
			case CharacterState.HIT_IN_AIR:
			case CharacterState.FLY_AWAY:
				// Positive hit values take priority: a hit carrying 2.5 s lies for 2.5 s, while a
				// hit carrying 0 uses the config layDownTime. The fly-away speed follows the same
				// rule.
				_layDownTime = _counterLayDownTime > 0 ? _counterLayDownTime : _characterProp.layDownTime;
				_flyAwaySpeed = _counterSpeed > 0 ? _counterSpeed : _characterProp.flyAwaySpeed;
				if (_playerController != null && _playerController.LocalPlayer)
				{
					_playerController.AddChallengeNumber(ChallengeNumber.BE_HIT, 1);
				}
				break;
			case CharacterState.HORSE_HIT:
				// The horse lie-down time was stored on the PlayerController by
				// NotifyCounterTooTwoManBusinessCard.
				_layDownTime = _playerController.HorseHitLayDownTime;
				break;
			case CharacterState.CATCH_SWORD:
			case CharacterState.BURN:
			case CharacterState.P_KILL:
				// StunStating counts this down, and ReduceCatchSwordTime can shorten it.
				_stunTime = _counterLayDownTime > 0 ? _counterLayDownTime : _characterProp.layDownTime;
				break;
			case CharacterState.FROG_BACK:
				// frogTime and frogSpeed must already be set, either by NotifyCounterSkill or by
				// ChangeIn.
				_playerController.showFrog();
				break;
			case CharacterState.FIRE_FEAR:
				// The fear speed comes from the hit only, with no config fallback. A speed of 0
				// leaves the character standing.
				_fireFearTime = _counterLayDownTime > 0 ? _counterLayDownTime : _characterProp.fearTime;
				_fireFearSpeed = _counterSpeed;
				break;
			case CharacterState.LAY_DOWN:
				_checkJumpUp = true;
				break;
			case CharacterState.JINDOUCLOUD_FLY:
				_jinDouCloudStage = 1;
				_jinDouCloudTime = 0;
				_jinDouCloudSynTime = 0;
				// This start height is the reference for stage 1's climb.
				_jinDouCloudStartY = _playerController.transform.position.y;
				_playerController.showJinDouCloud();
				break;
			default:
				break;
			}

			if (_animationController != null)
			{
				_animationController.PlayStateAnimation(state);
			}

			// 技能的音效由各角色自己播放
			if (state != CharacterState.SKILL && _soundController != null)
			{
				_soundController.PlayChangeStateSoundEffect();
			}

			if (_playerController != null)
			{
				if (_playerController.CharacterHUD != null)
				{
					// Every state change, SKILL included, reaches the HUD and the PVE hooks. Only
					// BOSS players lose HP here.
					_playerController.CharacterHUD.JudgeCondition(state);
				}
				_playerController.ResetScoreRateForPVEMode(state);
				_playerController.ResetSpeedForPVEMode(state);
				if (_playerController.BossPlayer)
				{	// BOSS被击中扣血
					_playerController.ReduceBossHpForPVEMode(state);
				}
			}
		}

		// 离开当前状态
		public virtual void BeforeChangeState(CharacterState state)
		{
			// Changes to the same state skip the exit actions, so the frog or cloud stays shown
			// and no LEAVE condition fires.
			if (state == _characterState)
			{
				return;
			}

			switch (_characterState)
			{
			case CharacterState.FROG_BACK:
				_playerController.hideFrog();
				break;
			case CharacterState.JINDOUCLOUD_FLY:
				_playerController.hideJinDouCloud();
				break;
			case CharacterState.TALK:
				// Only the local player or an AI reports the end of the talk to
				// InteractiveManager.
				if (_playerController.LocalPlayer || _playerController.AIPlayer)
				{
					Global.g_InteractiveManager().HuangFeiHongTalkEnd(this);
				}
				break;
			case CharacterState.CATCH_SWORD:
				if (_playerController.LocalPlayer || _playerController.AIPlayer)
				{
					Global.g_InteractiveManager().CatchSwordEnd(this);
				}
				break;
			case CharacterState.LAY_DOWN:
				// SendConditionMeet itself ignores players that are neither local nor AI.
				SendConditionMeet(SkillConditions.LEAVE_LAY_DOWN);
				break;
			case CharacterState.GET_UP:
				SendConditionMeet(SkillConditions.LEAVE_GETUP);
				break;
			case CharacterState.JUMP_UP:
				SendConditionMeet(SkillConditions.LEAVE_JUMP_UP);
				break;
			default:
				break;
			}
		}

		// 被击中了就进入对应的状态, 无敌时不受影响
		protected virtual bool CheckHitedState()
		{
			// An invincible character ignores every hit. The flags are then cleared at the end of
			// LateUpdate, so the hit is lost rather than delayed.
			if (_invincibleFlag)
			{
				return false;
			}

			// When several hits land in one frame, this order sets the priority: horse, dog or
			// HuangFeiHong talk, fly away, frog, fire fear, P-kill, burn, catch sword, then a
			// plain hit. Only the first applies.
			if (_horseHitedUpdate && CanHitedByHorse())
			{
				ChangeState(CharacterState.HORSE_HIT);
			}
			else if (_hitedByHuangUpdate)
			{
				ChangeState(CharacterState.TALK);
			}
			else if (_flyAwayFlag)
			{
				ChangeState(CharacterState.FLY_AWAY);
			}
			else if (_frogFlag)
			{
				ChangeState(CharacterState.FROG_BACK);
			}
			else if (_fireFearFlag)
			{
				ChangeState(CharacterState.FIRE_FEAR);
			}
			else if (_PKillFlag)
			{
				ChangeState(CharacterState.P_KILL);
			}
			else if (_burnFlag)
			{
				ChangeState(CharacterState.BURN);
			}
			else if (_catchSwordFlag)
			{
				ChangeState(CharacterState.CATCH_SWORD);
			}
			else if (_hitedUpdate)
			{
				// A plain hit on the ground knocks the character down in place. In the air it
				// starts the falling sequence.
				ChangeState(_encounterGroundUpdate ? CharacterState.HIT_ON_GROUND : CharacterState.HIT_IN_AIR);
			}
			else
			{
				return false;
			}
			// true tells the caller that a transition happened, so it stops checking.
			return true;
		}

		// 回到正常跑动: 在地上跑, 在空中落
		protected void ChangeToNormalState()
		{
			ChangeState(_encounterGroundUpdate ? CharacterState.RUN : CharacterState.DOWN);
		}

		/// <summary>
		/// Checks run in priority order: finish, hits, cloud, skill, spring, jump, leaving the
		/// ground, then rain.
		/// </summary>
		protected virtual void RunStating()
		{
			if (_runOver)
			{
				ChangeState(CharacterState.IDLE);
			}
			else if (CheckHitedState())
			{
			}
			else if (_jinDouCloudUpdate)
			{
				ChangeState(CharacterState.JINDOUCLOUD_IDLE);
			}
			else if (_skillCommandUpdate)
			{
				ChangeState(CharacterState.SKILL);
			}
			else if (_detectSpringUpdate)
			{
				ChangeState(CharacterState.UP);
			}
			else if (_jumpCommandUpdate)
			{
				ChangeState(CharacterState.BEGIN);
			}
			else if (!_encounterGroundUpdate)
			{
				ChangeState(CharacterState.DOWN);
			}
			else if (_playerController.RainSpeedDownFlag != null && _characterState == CharacterState.RUN)
			{	// 被雨云淋着
				// This only triggers from RUN itself. RainSpeedDownStating reuses this method, and
				// the state test stops it from re-entering rain every frame.
				ChangeState(CharacterState.RAIN_SPEED_DOWN);
			}
		}

		protected virtual void RainSpeedDownStating()
		{
			// When the rain is over the character returns to RUN. While the rain lasts, every RUN
			// transition still applies.
			if (_playerController.RainSpeedDownFlag == null)
			{
				ChangeState(CharacterState.RUN);
				return;
			}
			RunStating();
		}

		protected virtual void BeginStating()
		{
			if (_runOver)
			{
				ChangeState(CharacterState.IDLE);
			}
			else if (CheckHitedState())
			{
			}
			else if (_skillCommandUpdate)
			{
				ChangeState(CharacterState.SKILL);
			}
			else if (_animationController.isAnimationEnd() || !_encounterGroundUpdate)
			{	// 起跳动作做完
				// The take-off clip ending, or leaving the ground early (for example at an edge),
				// starts the rise. Further jump presses are ignored in BEGIN.
				ChangeState(CharacterState.UP);
			}
		}

		protected virtual void UpStating()
		{
			if (_runOver)
			{
				ChangeState(CharacterState.IDLE);
			}
			else if (CheckHitedState())
			{
			}
			else if (_jinDouCloudUpdate)
			{
				ChangeState(CharacterState.JINDOUCLOUD_IDLE);
			}
			else if (_skillCommandUpdate)
			{
				ChangeState(CharacterState.SKILL);
			}
			else if (_detectSpringUpdate)
			{
				ChangeState(CharacterState.UP);
			}
			else if (_jumpCommandUpdate && _currentStageJumpTime < _maxStageJumpTime)
			{
				// An air jump is allowed while stages remain. ChangeState increments the stage
				// because _jumpCommandUpdate is still set at this point.
				ChangeState(CharacterState.UP);
			}
			else if (currentStateTime > GetMinVelocityTime() && _rigidbody.velocity.y <= 0)
			{	// 到了最高点
				// Being past the forced-rise window with y no longer rising counts as the apex.
				ChangeState(_encounterGroundUpdate ? CharacterState.LAND : CharacterState.DOWN);
			}
		}

		protected virtual void DownStating()
		{
			if (_runOver)
			{
				ChangeState(CharacterState.IDLE);
			}
			else if (CheckHitedState())
			{
			}
			else if (_jinDouCloudUpdate)
			{
				ChangeState(CharacterState.JINDOUCLOUD_IDLE);
			}
			else if (_skillCommandUpdate)
			{
				ChangeState(CharacterState.SKILL);
			}
			else if (_detectSpringUpdate)
			{
				ChangeState(CharacterState.UP);
			}
			else if (_jumpCommandUpdate && _currentStageJumpTime < _maxStageJumpTime)
			{
				ChangeState(CharacterState.UP);
			}
			else if (_encounterGroundUpdate)
			{
				// Touching the ground from a fall goes through LAND, whose clip must end before
				// RUN.
				ChangeState(CharacterState.LAND);
			}
		}

		protected virtual void LandStating()
		{
			if (_runOver)
			{
				ChangeState(CharacterState.IDLE);
			}
			else if (CheckHitedState())
			{
			}
			else if (_jinDouCloudUpdate)
			{
				ChangeState(CharacterState.JINDOUCLOUD_IDLE);
			}
			else if (_skillCommandUpdate)
			{
				ChangeState(CharacterState.SKILL);
			}
			else if (_detectSpringUpdate)
			{
				ChangeState(CharacterState.UP);
			}
			else if (_jumpCommandUpdate)
			{
				// A jump from LAND is a ground jump, so BEGIN resets the stage to 1.
				ChangeState(CharacterState.BEGIN);
			}
			else if (!_encounterGroundUpdate)
			{
				ChangeState(CharacterState.DOWN);
			}
			else if (_animationController.isAnimationEnd())
			{
				ChangeState(CharacterState.RUN);
			}
		}

		// 没有自己技能状态的角色: 技能动作做完回到跑动
		protected virtual void SkillStating()
		{
			if (_runOver)
			{
				ChangeState(CharacterState.IDLE);
			}
			else if (CheckHitedState())
			{
			}
			else if (_animationController.isAnimationEnd())
			{
				// Base characters have no skill movement. Once the skill clip ends, they resume
				// running or falling.
				ChangeToNormalState();
			}
		}

		protected virtual void StumbleStating()
		{
			if (_runOver)
			{
				ChangeState(CharacterState.IDLE);
			}
			else if (CheckHitedState())
			{
			}
			else if (_animationController.isAnimationEnd())
			{
				ChangeToNormalState();
			}
		}

		// 在地上被击中(马撞): 倒下后躺一会
		protected virtual void HitOnGroundStating()
		{
			// Also handles HORSE_HIT. The lie-down time was chosen when the state was entered.
			if (_animationController.isAnimationEnd())
			{
				ChangeState(CharacterState.LAY_DOWN);
			}
		}

		// 在空中被击中: 掉下来, 落地后躺一会
		protected virtual void HitInAirStating()
		{
			// Ground contact is ignored during the first min-velocity window; after that, landing
			// goes straight to FALL_TO_LAY. If the clip ends while still in the air, FALL_DOWN
			// loops until the ground is reached.
			if (_encounterGroundUpdate && currentStateTime > GetMinVelocityTime())
			{
				ChangeState(CharacterState.FALL_TO_LAY);
			}
			else if (_animationController.isAnimationEnd())
			{
				ChangeState(CharacterState.FALL_DOWN);
			}
		}

		protected virtual void FallDownStating()
		{
			if (_encounterGroundUpdate)
			{
				ChangeState(CharacterState.FALL_TO_LAY);
			}
		}

		protected virtual void FallToLayStating()
		{
			if (_animationController.isAnimationEnd())
			{
				ChangeState(CharacterState.LAY_DOWN);
			}
		}

		// 躺地: 有的角色可以快速跳起来, 否则躺够时间再起身
		protected virtual void LayDownStating()
		{
			// This check runs once per lie-down. Only local or AI players decide, and the decision
			// is broadcast through InteractiveManager. The base CanJumpUp returns false, so base
			// characters always wait the full _layDownTime.
			if (_checkJumpUp)
			{
				_checkJumpUp = false;
				if ((_playerController.LocalPlayer || _playerController.AIPlayer) && CanJumpUp())
				{
					Global.g_InteractiveManager().ChangeJumpUp(this);
					ChangeJumpUp();
					return;
				}
			}

			if (currentStateTime >= _layDownTime)
			{
				// _layDownTime was set when the hit began, or by HORSE_HIT.
				ChangeState(CharacterState.GET_UP);
			}
		}

		// 起身后有一段无敌时间
		protected virtual void GetUpStating()
		{
			if (_animationController.isAnimationEnd())
			{
				// Invincibility starts after the get-up clip and lasts invincibleTime, counted in
				// Update.
				StartInvincible(true);
				ChangeToNormalState();
			}
		}

		protected virtual void JumpUpStating()
		{
			if (_animationController.isAnimationEnd())
			{
				StartInvincible(true);
				ChangeToNormalState();
			}
		}

		// 被击飞: 飞起来后落地躺下
		protected virtual void FlyAwayStating()
		{
			// Landing counts only after the launch window, and only once the body is falling or at
			// rest.
			if (currentStateTime > GetMinVelocityTime() && _encounterGroundUpdate && _rigidbody.velocity.y <= 0)
			{
				ChangeState(CharacterState.FALL_TO_LAY);
			}
		}

		// 梦中取剑、烧成灰烬、被砸: 定住一段时间
		protected virtual void StunStating()
		{
			// The time is counted down here rather than checked against currentStateTime, so
			// ReduceCatchSwordTime can shorten it.
			_stunTime -= Time.deltaTime;
			if (_stunTime > 0)
			{
				return;
			}

			// Catch sword releases straight into running. Burn and P-kill go through GET_UP, which
			// grants invincibility afterwards.
			if (_characterState == CharacterState.CATCH_SWORD)
			{
				ChangeToNormalState();
			}
			else
			{
				ChangeState(CharacterState.GET_UP);
			}
		}

		// 青蛙阱: 往回退一段时间
		protected virtual void FrogBackStating()
		{
			// The finish check runs before the timer, so a frog push ends at once when the run is
			// over.
			frogTime -= Time.deltaTime;
			if (_runOver)
			{
				ChangeState(CharacterState.IDLE);
			}
			else if (frogTime <= 0)
			{
				ChangeToNormalState();
			}
		}

		// 被火焰吓退: 往回跑一段时间
		protected virtual void FireFearStating()
		{
			_fireFearTime -= Time.deltaTime;
			// Only this timer ends the fear. There are no finish or hit checks while afraid.
			if (_fireFearTime <= 0)
			{
				ChangeToNormalState();
			}
		}

		// 被黄飞鸿缠住, 直到对话结束
		protected virtual void TalkStating()
		{
			if (_runOver)
			{
				ChangeState(CharacterState.IDLE);
			}
			else if (_playerController.HuangFeiHongTalk == null)
			{
				// The talk ends when the PlayerController's HuangFeiHongTalk reference is cleared.
				ChangeToNormalState();
			}
		}

		// 等起飞云飞到脚下
		protected virtual void JinDouCloudIdleStating()
		{
			if (_runOver)
			{
				ChangeState(CharacterState.IDLE);
			}
			else if ((_playerController.RuntimeJinDouCloud != null && _playerController.RuntimeJinDouCloud.activeSelf)
				|| currentStateTime >= _jinDouCloudWaitTime)
			{
				// The character flies when the cloud object is active, or after
				// _jinDouCloudWaitTime even if the cloud never appears.
				ChangeState(CharacterState.JINDOUCLOUD_FLY);
			}
		}

		// 坐着起飞云飞, 时间到了降落, 落地后继续跑
		protected virtual void JinDouCloudFlyStating()
		{
			if (_runOver)
			{
				ChangeState(CharacterState.IDLE);
				return;
			}

			_jinDouCloudTime += Time.deltaTime;
			// Once the fly time is used up, stage 3 begins, and the next physics step starts the
			// descent.
			if (_jinDouCloudStage != 3 && _jinDouCloudTime >= _jinDouCloudFlyTime)
			{
				_jinDouCloudStage = 3;
			}

			if (_playerController.LocalPlayer || _playerController.AIPlayer)
			{	// 隔一段时间同步自己的位置
				_jinDouCloudSynTime += Time.deltaTime;
				// Local and AI players send their position every _jinDouCloudSynInterval seconds
				// (0.5 by default).
				if (_jinDouCloudSynTime >= _jinDouCloudSynInterval)
				{
					_jinDouCloudSynTime = 0;
					Global.g_InteractiveManager().JinDouCloudSynPosition(this);
				}
			}

			if (_jinDouCloudStage == 3 && _encounterGroundUpdate)
			{
				// Landing from the cloud skips LAND and goes straight to running.
				ChangeState(CharacterState.RUN);
			}
		}

		public virtual bool IsSkillState()
		{
			return _characterState == CharacterState.SKILL;
		}

		public virtual bool IsJumpState()
		{
			// LAND and JUMP_UP are not counted as jumping.
			return _characterState == CharacterState.BEGIN
				|| _characterState == CharacterState.UP
				|| _characterState == CharacterState.DOWN;
		}

		public virtual bool IsHitedState()
		{
			// Covers every knocked-down, stunned or otherwise held state, including TALK and
			// FROG_BACK.
			switch (_characterState)
			{
			case CharacterState.HIT_ON_GROUND:
			case CharacterState.HIT_IN_AIR:
			case CharacterState.GET_UP:
			case CharacterState.JUMP_UP:
			case CharacterState.LAY_DOWN:
			case CharacterState.FALL_DOWN:
			case CharacterState.FALL_TO_LAY:
			case CharacterState.FLY_AWAY:
			case CharacterState.CATCH_SWORD:
			case CharacterState.BURN:
			case CharacterState.P_KILL:
			case CharacterState.FROG_BACK:
			case CharacterState.FIRE_FEAR:
			case CharacterState.TALK:
			case CharacterState.HORSE_HIT:
				return true;
			default:
				return false;
			}
		}

		#endregion

		#region 比赛

		public virtual void GameStart()
		{
			// Only an idle character that has not finished starts running. MATCH_START is
			// signalled either way.
			if (_characterState == CharacterState.IDLE && !_runOver)
			{
				ChangeState(CharacterState.RUN);
			}
			SendConditionMeet(SkillConditions.MATCH_START);
		}

		// 通过传送门, 回到这一圈的起点
		public virtual void PassPartalResetPos()
		{
			GameObject startPortal = GameObject.FindGameObjectWithTag("StartPortal");
			GameObject finishPortal = GameObject.FindGameObjectWithTag("FinishPortal");
			if (startPortal == null || finishPortal == null)
			{
				return;
			}
			Vector3 position = _playerController.transform.position;
			// Only x moves, by the start-to-finish distance. With the start at 0, the finish at
			// 500 and the player at 502, the player ends at 2. y is kept, and both tagged objects
			// must exist.
			position.x += startPortal.transform.position.x - finishPortal.transform.position.x;
			_playerController.transform.position = position;
		}

		// 其他玩家通过传送门
		public virtual void PassPartalByNet()
		{
			// Applies the lap's condition buffs for a remote player without broadcasting them.
			ConditionMeet(SkillConditions.PASS_PORTAL);
		}

		// 本地玩家和AI通过终点传送门: 通知其他玩家, 进入下一圈, 回到这一圈的起点 (其他玩家由NOTIFY_PASS_PORTAL同步)
		protected virtual void PassPortal()
		{
			// Only local or AI players act here, and not after the run is over.
			if (_playerController == null || !(_playerController.LocalPlayer || _playerController.AIPlayer) || _runOver)
			{
				return;
			}
			GameLayer gameLayer = Global.g_GameLayer();
			int circleNum = gameLayer.PlayerInfo[_playerController.UserID]["circleNum"].AsInt();
			// Say GetMaxLap is 3. At lap 1, the message carries circle 1 and circle_num 2, and lap
			// 2 is stored. At lap 3 the portal does nothing.
			if (circleNum >= gameLayer.GetMaxLap())
			{	// 最后一圈没有传送门, 跑到终点线结束
				return;
			}

			if (Global.g_InteractiveManager().CanSendMessage())
			{
				// The position is sent as it was before the teleport below.
				ValueMap sendMsg = new ValueMap();
				sendMsg["userid"] = new Value(_playerController.UserID);
				sendMsg["x"] = new Value(gameObject.transform.position.x);
				sendMsg["y"] = new Value(gameObject.transform.position.y);
				sendMsg["circle"] = new Value(circleNum);
				sendMsg["circle_num"] = new Value(circleNum + 1);
				Singleton<NetManager>.getInstance().sendMessage(pb.PROTOCOL.CMD_PASS_PORTAL, sendMsg);
			}
			if (gameLayer.IsScoringMode())
			{	// 积分模式: 按跑完的圈数和名次加分
				_playerController.AddScoreGather(ScoringModeScoreRule.PASSPORTAL);
			}

			// The lap counter is updated before the teleport and before the PASS_PORTAL condition.
			gameLayer.PlayerInfo[_playerController.UserID]["circleNum"] = new Value(circleNum + 1);
			_playerController.AddLap();
			PassPartalResetPos();
			ConditionMeet(SkillConditions.PASS_PORTAL);

			if (_playerController.LocalPlayer)
			{
				if (gameLayer.IsEnduranceMode())
				{	// 耐力模式: 跑完一圈加时间, 下一圈加得少一些
					_playerController.AddClockTime();
					_playerController.ReduceClockTime();
				}
				gameLayer.OneCircleBegin(circleNum + 1);
				Global.g_HUDLayer().ShowGameInformation(circleNum + 1);
			}
		}

		// 本地玩家和AI在最后一圈到达终点线: 跑完全程 (其他玩家由NOTIFY_REACH_FINISH_LINE同步)
		protected virtual void ReachFinishLine()
		{
			if (_playerController == null || !(_playerController.LocalPlayer || _playerController.AIPlayer) || _runOver)
			{
				return;
			}
			GameLayer gameLayer = Global.g_GameLayer();
			// The finish line is ignored before the last lap.
			if (gameLayer.PlayerInfo[_playerController.UserID]["circleNum"].AsInt() < gameLayer.GetMaxLap())
			{	// 还没到最后一圈, 终点线不出现
				return;
			}

			// Both the real character and the one currently shown are marked, so a transformed
			// player stops too.
			_playerController.getRealCharacter().RunOver = true;
			_playerController.getCurrentCharacter().RunOver = true;

			if (Singleton<PlayerManager>.getInstance().IsPveMode && !gameLayer.isTutorial())
			{	// PVE关卡: 本地玩家跑完关卡结束, 结算界面在HUD的结算动画之后
				// Only the local player ends the PVE stage. No match-end message is sent in this
				// PVE branch.
				if (_playerController.LocalPlayer)
				{
					(gameLayer as GameLayerPVE).PVEStageEnd();
				}
				return;
			}

			if (Global.g_InteractiveManager().CanSendMessage())
			{	// 服务器结算后推送NOTIFY_SETTLE, 结算界面收到后显示名次
				_playerController.SendMatchEnd();
			}
			if (_playerController.LocalPlayer)
			{
				gameLayer.ShowResultLayer();
			}
		}

		// 切换成别的角色, 返回新角色要继续的状态
		public virtual CharacterState ChangeOut()
		{
			// Pending flags are dropped, so the replacement starts without hits or commands.
			ResetStateFlag();

			if (_playerController.FlyingShoeFlag)
			{
				_characterEffect.HideSpeedUpEffect();
			}

			// IDLE, FROG_BACK, TALK and JINDOUCLOUD_IDLE carry over to the replacement. Flying on
			// the cloud becomes DOWN. Anything else, hit states included, becomes RUN or DOWN
			// according to the last ground check.
			switch (_characterState)
			{
			case CharacterState.IDLE:
			case CharacterState.FROG_BACK:
			case CharacterState.TALK:
			case CharacterState.JINDOUCLOUD_IDLE:
				return _characterState;
			case CharacterState.JINDOUCLOUD_FLY:
				_playerController.hideJinDouCloud();
				return CharacterState.DOWN;
			default:
				return _encounterGroundUpdate ? CharacterState.RUN : CharacterState.DOWN;
			}
		}

		// 切换成当前角色, 继续上一个角色的状态
		public virtual void ChangeIn(CharacterState state, float frogTime, float frogSpeed)
		{
			// The frog values are set before ChangeState, so a carried FROG_BACK uses them.
			this.frogTime = frogTime;
			this.frogSpeed = frogSpeed;
			ResetStateFlag();

			if (_playerController.FlyingShoeFlag)
			{
				_characterEffect.ShowSpeedUpEffect();
			}

			// 上次离开时的状态已经没有意义
			_characterState = CharacterState.IDLE;
			// With the stored state forced to IDLE, ChangeState runs no stale exit action such as
			// hideFrog. Passing IDLE itself skips the exit step entirely.
			ChangeState(state);
		}

		#endregion

		#region 技能

		public virtual bool CanUseSkill()
		{
			if (_runOver)
			{
				return false;
			}
			// Skills are only allowed from normal running or jumping states.
			switch (_characterState)
			{
			case CharacterState.RUN:
			case CharacterState.BEGIN:
			case CharacterState.UP:
			case CharacterState.DOWN:
			case CharacterState.LAND:
				return true;
			default:
				return false;
			}
		}

		// 其他玩家使用了技能
		public virtual void DisplaySkill()
		{
			// The next LateUpdate's state method turns this into SKILL where that state allows it.
			_skillCommandUpdate = true;
		}

		// 倒地后能否快速跳起
		protected virtual bool CanJumpUp()
		{
			return false;
		}

		public virtual void ChangeJumpUp()
		{
			// The base quick recovery is just GET_UP.
			ChangeState(CharacterState.GET_UP);
		}

		// 技能条件满足, 加上对应的BUFF
		public virtual void ConditionMeet(SkillConditions condition)
		{
			foreach (ValueMap skill in _conditionSkillList)
			{
				// Each matching condition skill adds one buff, so repeats stack: a permanent +0.5
				// met twice gives +1.0. A missing Duration means 0, which makes a buff that never
				// expires.
				if (!skill.ContainsKey("Condition") || skill["Condition"].AsInt() != (int)condition)
				{
					continue;
				}
				float duration = skill.ContainsKey("Duration") ? (float)skill["Duration"].AsDouble() : 0;
				bool canContinue = skill.ContainsKey("CanContinue") && skill["CanContinue"].AsBool();
				_buffList.Add(new BaseBuff(skill["Attribute"].AsString(), (float)skill["Value"].AsDouble(), duration, canContinue));
			}
		}

		// 本地玩家和AI满足条件时通知其他玩家
		protected void SendConditionMeet(SkillConditions condition)
		{
			// Players that are neither local nor AI neither broadcast nor apply the condition
			// here.
			if (_playerController == null || !(_playerController.LocalPlayer || _playerController.AIPlayer))
			{
				return;
			}
			Global.g_InteractiveManager().ConditionMeet(this, condition);
			ConditionMeet(condition);
		}

		// 能量恢复的倍率
		public virtual float getPowerRate()
		{
			// When the attribute is absent, the defaults are PowerRate 1, ItemPowerChange 0 and
			// ShieldGrade 0; buffs are added to these.
			return (float)GetAttrValue("PowerRate", 1);
		}

		// 飞镖击中对方时改变的能量
		public virtual float getItemPowerChange()
		{
			return (float)GetAttrValue("ItemPowerChange", 0);
		}

		// 盾牌变成完美盾牌的几率
		public virtual double GetShieldGrade()
		{
			return GetAttrValue("ShieldGrade", 0);
		}

		public virtual bool canUseExtraPerfectShield()
		{
			return false;
		}

		public virtual bool canUseExtraDart()
		{
			return false;
		}

		// 使用盐对自己的影响
		public virtual void SaltUsed()
		{
		}

		public List<BaseBuff> GetBuffList()
		{
			// Returns a copy, so changing the returned list does not touch this character.
			return new List<BaseBuff>(_buffList);
		}

		public void RemoveAllBuff()
		{
			_buffList.Clear();
		}

		public void SetBuffList(List<BaseBuff> buffList)
		{
			// Keeps the given list itself, not a copy.
			_buffList = buffList;
		}

		public void StartInvincible(bool invincible)
		{
			_invincibleFlag = invincible;
			// Restarts the timer. Passing false ends invincibility at once.
			_currentInvincibleTime = 0;
		}

		// 梦中取剑时点击按钮提前挣脱
		public void ReduceCatchSwordTime(float time)
		{
			// Ignored outside CATCH_SWORD. StunStating ends the stun once the remaining time
			// reaches 0.
			if (_characterState == CharacterState.CATCH_SWORD)
			{
				_stunTime -= time;
			}
		}

		#endregion

		#region 道具

		public virtual bool CanUseItem()
		{
			if (_runOver)
			{
				return false;
			}
			// Same as CanUseSkill, plus RAIN_SPEED_DOWN, SKILL and STUMBLE.
			switch (_characterState)
			{
			case CharacterState.RUN:
			case CharacterState.RAIN_SPEED_DOWN:
			case CharacterState.BEGIN:
			case CharacterState.UP:
			case CharacterState.DOWN:
			case CharacterState.LAND:
			case CharacterState.SKILL:
			case CharacterState.STUMBLE:
				return true;
			default:
				return false;
			}
		}

		// 能否被道具击中, type是道具的tag
		public virtual bool CanCounterItem(string type)
		{
			if (_runOver || _invincibleFlag)
			{
				return false;
			}
			// A character on the cloud cannot be hit.
			if (_characterState == CharacterState.JINDOUCLOUD_IDLE || _characterState == CharacterState.JINDOUCLOUD_FLY)
			{
				return false;
			}
			// A rice cooker ignores another rice cooker.
			if (type == "ricecooker" && _playerController.isRiceCooker())
			{
				return false;
			}
			return true;
		}

		// 能否被技能子弹击中, type是子弹的tag
		public virtual bool CanCounterSkillItem(string type)
		{
			if (_runOver || _invincibleFlag)
			{
				return false;
			}
			if (_characterState == CharacterState.JINDOUCLOUD_IDLE || _characterState == CharacterState.JINDOUCLOUD_FLY)
			{
				return false;
			}
			return true;
		}

		// 能否吃道具箱
		public virtual bool CanCounterPickUp()
		{
			// Item boxes can be collected in any state until the run is over.
			return !_runOver;
		}

		public virtual bool CanHitedByHorse()
		{
			return !_runOver && !_invincibleFlag;
		}

		public virtual bool CanHitedByHuangFeiHong()
		{
			if (_runOver || _invincibleFlag)
			{
				return false;
			}
			// Not allowed while already talking either, so a talk cannot restart.
			return _characterState != CharacterState.TALK
				&& _characterState != CharacterState.JINDOUCLOUD_IDLE
				&& _characterState != CharacterState.JINDOUCLOUD_FLY;
		}

		// 吃到道具箱, 随机一个道具(或者指定的道具)
		public virtual void CounterPickUp(ItemType itemType = ItemType.NULL)
		{
			// Only local or AI players decide pickups. A player holds one item at a time, so
			// further boxes give nothing while one is held.
			if (!(_playerController.LocalPlayer || _playerController.AIPlayer))
			{
				return;
			}
			if (_playerController.ItemType != ItemType.NULL)
			{	// 已经有道具了
				return;
			}

			// A given item type forces that item. NULL draws a random one.
			ItemType newItemType = itemType == ItemType.NULL ? ChooseItem() : itemType;
			_playerController.ItemType = newItemType;

			if (_playerController.LocalPlayer)
			{
				Global.g_HUDLayer().UpdateItemState(newItemType, this.gameObject.transform.position + _positionController._itemVfx);
				if (newItemType == ItemType.NULL)
				{
					_playerController.AddChallengeNumber(ChallengeNumber.GET_NULL_ITEM_FROM_PICKUP, 1);
				}
				else
				{
					_playerController.AddMissionNumber(MissionNumber.GET_ITEM, 1);
					_playerController.AddChallengeNumber(ChallengeNumber.GET_PICKUP, 1);
				}
			}

			// Only a real item scores and fires GET_ITEM.
			if (newItemType != ItemType.NULL)
			{
				if (Global.g_GameLayer().IsScoringMode())
				{
					_playerController.AddScoreGather(ScoringModeScoreRule.GETPICKUP);
				}
				SendConditionMeet(SkillConditions.GET_ITEM);
			}
		}

		// 道具箱里能开出的道具(竞速、耐力模式的HUD没有玩家的头像, 盐的弹幕无处显示, 开不出盐)
		protected ItemType ChooseItem()
		{
			List<ItemType> pickupItems = new List<ItemType> {
				ItemType.DART,
				ItemType.UFO,
				ItemType.SHIELD,
				ItemType.DOG,
				ItemType.DIALOGBOX,
				ItemType.RICECOOK,
				ItemType.SALT,
				ItemType.CLOUD,
				ItemType.JINDOUCLOUD,
				ItemType.FLYINGSHOE
			};
			if (Global.g_GameLayer().IsRacingMode() || Global.g_GameLayer().IsEnduranceMode())
			{
				pickupItems.Remove(ItemType.SALT);
			}
			// Random.Range with ints excludes the upper bound. This gives 0 to 9 over ten items,
			// or 0 to 8 once salt is removed, each equally likely.
			return pickupItems[Random.Range(0, pickupItems.Count)];
		}

		// 本地玩家或AI被道具击中, 通知其他玩家
		public virtual void CounterItem(GameObject item)
		{
			TriggerObject trigger = item.GetComponent<TriggerObject>();
			ItemType itemType = trigger != null ? trigger.TOItemType : ItemType.NULL;
			string itemUID = trigger != null ? trigger.ItemUID : null;

			// Local or AI players broadcast the hit. Every copy then applies it here.
			if (_playerController.LocalPlayer || _playerController.AIPlayer)
			{
				Global.g_InteractiveManager().CounterItem(this, item, itemUID, (int)itemType);
			}
			NotifyCounterItem(itemType, itemUID);

			TrapItem trap = item.GetComponent<TrapItem>();
			if (trap != null)
			{	// 踩到陷阱倒地的时间由放陷阱的BOSS决定
				// Set after NotifyCounterItem, so the trap's time is in place when LateUpdate
				// enters the hit state.
				_counterLayDownTime = trap.LayDownTime;
			}
		}

		// 被道具击中的效果
		public virtual void NotifyCounterItem(ItemType type, string itemUID)
		{
			// The rice cooker transforms at once. The other items only set flags, which
			// CheckHitedState acts on in LateUpdate unless the character is invincible.
			_counterItemType = type;
			switch (type)
			{
			case ItemType.RICECOOK:
				if (!_playerController.isRiceCooker())
				{
					_playerController.changeRiceCooker();
				}
				break;
			case ItemType.DOG:
				// The dog uses the same TALK path as the HuangFeiHong hit.
				_hitedByHuangUpdate = true;
				break;
			case ItemType.TOOTWOMANHORSE:
				_horseHitedUpdate = true;
				break;
			case ItemType.DART:
			case ItemType.EXTRA_DART:
			case ItemType.SALT:
			case ItemType.CLOUD:
			case ItemType.TRAP:
			case ItemType.FLAMETRAP:
				_hitedUpdate = true;
				if (type == ItemType.SALT && _playerController.LocalPlayer)
				{
					_playerController.AddChallengeNumber(ChallengeNumber.HIT_BY_SALT, 1);
				}
				break;
			default:
				// 其他道具的效果由道具自己处理
				break;
			}
		}

		// 有人被道具击中, 如果是自己的道具就记功
		public virtual void itemCountered(int userid, string itemUID, ItemType type)
		{
			// Credit is given only when this player's own item hit someone else.
			PlayerController target = GetCounteredPlayer(userid, itemUID);
			if (target == null)
			{
				return;
			}

			if (_playerController.LocalPlayer)
			{
				_playerController.AddMissionNumber(MissionNumber.HIT_PLAYER, 1);
				_playerController.AddChallengeNumber(ChallengeNumber.HIT_PLAYER, 1);
				if (type == ItemType.SALT)
				{
					_playerController.AddMissionNumber(MissionNumber.SALT_HIT_PLAYER, 1);
				}
			}
			CounterPlayerForPVEMode(target, CharacterState.HIT_ON_GROUND, ScoringModeScoreRule.HITOTHER);
		}

		// 有人被技能击中, 如果是自己的技能就记功
		public virtual void skillCountered(int userid, int allTouchID, SkillType skillType)
		{
			// Only the skill's owner (allTouchID) credits itself, and never for hitting itself.
			if (allTouchID != _playerController.UserID || userid == _playerController.UserID)
			{
				return;
			}
			if (!Global.g_GameLayer().PlayerList.ContainsKey(userid))
			{
				return;
			}
			PlayerController target = Global.g_GameLayer().PlayerList[userid];

			CharacterState targetState;
			ScoringModeScoreRule scoreRule;
			switch (skillType)
			{
			// Each skill maps to the state the target enters and to a scoring rule. Skills not
			// listed count as a plain knock-down.
			case SkillType.SLAP:
				targetState = CharacterState.FLY_AWAY;
				scoreRule = ScoringModeScoreRule.FLYAWAYOTHER;
				break;
			case SkillType.LIJINGATTACK1:
			case SkillType.LIJINGATTACK2:
			case SkillType.LIJINGATTACK3:
				targetState = CharacterState.CATCH_SWORD;
				scoreRule = ScoringModeScoreRule.CATCHSWORDOTHER;
				break;
			case SkillType.FROG:
			case SkillType.FROGRUSH:
				targetState = CharacterState.FROG_BACK;
				scoreRule = ScoringModeScoreRule.FROGOTHER;
				break;
			case SkillType.PKILL:
				targetState = CharacterState.P_KILL;
				scoreRule = ScoringModeScoreRule.PKILLOTHER;
				break;
			case SkillType.BURN:
			case SkillType.NUCLEAR:
				targetState = CharacterState.BURN;
				scoreRule = ScoringModeScoreRule.BURNOTHER;
				break;
			case SkillType.FIRE:
				targetState = CharacterState.FIRE_FEAR;
				scoreRule = ScoringModeScoreRule.HITOTHER;
				break;
			case SkillType.RAIN:
				targetState = CharacterState.RAIN_SPEED_DOWN;
				scoreRule = ScoringModeScoreRule.HITOTHER;
				break;
			default:
				targetState = CharacterState.HIT_ON_GROUND;
				scoreRule = ScoringModeScoreRule.HITOTHER;
				break;
			}

			if (_playerController.LocalPlayer)
			{
				_playerController.AddMissionNumber(MissionNumber.HIT_PLAYER, 1);
				_playerController.AddChallengeNumber(ChallengeNumber.HIT_PLAYER, 1);
			}
			CounterPlayerForPVEMode(target, targetState, scoreRule);
		}

		// 道具的uid是"次数_使用者userid", 是自己的道具击中了别人才返回被击中的玩家
		protected PlayerController GetCounteredPlayer(int userid, string itemUID)
		{
			// The owner is the second field after '_': the uid "12_1005" belongs to user 1005. An
			// empty uid, a self-hit, a malformed uid or an unknown target all give null.
			if (string.IsNullOrEmpty(itemUID) || userid == _playerController.UserID)
			{
				return null;
			}
			string[] tokens = itemUID.Split('_');
			int ownerID;
			if (tokens.Length < 2 || !int.TryParse(tokens[1], out ownerID) || ownerID != _playerController.UserID)
			{
				return null;
			}
			if (!Global.g_GameLayer().PlayerList.ContainsKey(userid))
			{
				return null;
			}
			return Global.g_GameLayer().PlayerList[userid];
		}

		// 击中别人: 记录撞到的玩家, PVE模式下加分、抢宝石(BOSS被击中时自己扣血)
		protected void CounterPlayerForPVEMode(PlayerController target, CharacterState targetState, ScoringModeScoreRule scoreRule)
		{
			// Records the hit, scores it in scoring mode, and lets the target's treasure handling
			// react to the state the target is entering.
			_playerController.AddHitPlayer(target.UserID);

			if (Global.g_GameLayer().IsScoringMode())
			{
				_playerController.AddScoreGather(scoreRule);
			}
			target.ResetTreasureForPVEMode(targetState, _playerController);
		}

		// 被技能击中的效果
		public virtual void NotifyCounterSkill(SkillType skillType, float layDownTime, float speed, string skilluid)
		{
			// Stored before the flag, so ChangeState picks them up on entry. ResetStateFlag clears
			// them after LateUpdate.
			_counterLayDownTime = layDownTime;
			_counterSpeed = speed;
			switch (skillType)
			{
			case SkillType.SLAP:
				_flyAwayFlag = true;
				break;
			case SkillType.LIJINGATTACK1:
			case SkillType.LIJINGATTACK2:
			case SkillType.LIJINGATTACK3:
				_catchSwordFlag = true;
				break;
			case SkillType.FROG:
			case SkillType.FROGRUSH:
				_frogFlag = true;
				// The frog time and speed are also written to the public fields that FROG_BACK
				// reads.
				frogTime = layDownTime;
				frogSpeed = speed;
				break;
			case SkillType.PKILL:
				_PKillFlag = true;
				break;
			case SkillType.BURN:
			case SkillType.NUCLEAR:
				_burnFlag = true;
				break;
			case SkillType.FIRE:
				_fireFearFlag = true;
				break;
			// Rocket fist counts as a plain hit.
			case SkillType.ROCKETFIST:
				_hitedUpdate = true;
				break;
			default:
				// 雨云的减速由雨云自己处理
				break;
			}
		}

		// 本地玩家或AI被阿童木的名片击中, 通知其他玩家
		public virtual void CounterTooTwoManBusinessCard(ItemType type, float param1, float param2)
		{
			if (_playerController.LocalPlayer || _playerController.AIPlayer)
			{
				// Local or AI players broadcast first, then the effect is applied locally.
				Global.g_InteractiveManager().NotifyCounterBusinessCard(this, (int)type, param1, param2);
			}
			NotifyCounterTooTwoManBusinessCard(type, param1, param2);
		}

		// 名片的效果: 名片挡住视线、被马撞、被改名减速
		public virtual void NotifyCounterTooTwoManBusinessCard(ItemType type, float param1, float param2)
		{
			switch (type)
			{
			case ItemType.TOOTWOMANCARD:
				// param1 is a duration for the card and for rename, and the lie-down time for the
				// horse. param2 is used only by rename, as its slowdown.
				_playerController.CardDuration = param1;
				break;
			case ItemType.TOOTWOMANHORSE:
				// A blocked horse or rename hit returns early and shows nothing.
				if (!CanHitedByHorse())
				{
					return;
				}
				_playerController.HorseHitLayDownTime = param1;
				break;
			case ItemType.TOOTWOMANRENAME:
				if (_invincibleFlag)
				{
					return;
				}
				_playerController.RenameDuration = param1;
				_playerController.RenameSpdDown = param2;
				break;
			default:
				return;
			}

			// The uid uses the same count_userid form that GetCounteredPlayer parses, with this
			// player's id in the second field.
			string itemUID = Global.g_GameLayer().CurrentItemUseTime + "_" + _playerController.UserID;
			Global.g_GameLayer().ShowItem(this, type, itemUID, 0, 0);
		}

		#endregion
	}
}
