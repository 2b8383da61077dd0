/*
 * Pinocchio character whose skill is a sub-state machine inside CharacterState.SKILL. LAUNCH_BEGIN
 * holds still for _launchBeginTime, LAUNCH flies up and forward for LaunchSkyTime, and LAUNCH_DROP
 * falls until the ground check hits, then switches to LAND. FixedUpdate sets each sub-state's
 * velocity, LateUpdate advances the timer and the transitions, and ChangeState enters or clears
 * the sub-state. Only the local or AI copy reports the launch and landing and shows the landing
 * hit item. While in SKILL the character refuses item and skill-item hits.
 */
using UnityEngine;

namespace ObviVia {
public class PinocchioCharacter : BaseCharacter
{
	// 技能: 蓄力后发射到天上, 一段时间后从天上落下, 落地时砸中附近的玩家
	protected PinocchioSkillState _currentSkillState = PinocchioSkillState.SKILL_STATE_NULL;
	protected float _currentSkillStateTime;

	public float _launchBeginTime = 0.5f;	// 发射前的蓄力时间

	public PinocchioSkillState CurrentSkillState
	{
		get { return _currentSkillState; }
	}

	public override void SetupCharacterPropAndAttr()
	{
		base.SetupCharacterPropAndAttr();

		ValueMap propValueMap = Singleton<DataManager>.getInstance().getCharacterProp(_characterName);
		if (propValueMap == null)
		{
			Debug.LogError("Player conf not found ! " + gameObject.name);
		}

		// Copies the launch and camera tuning values from the character's config into the runtime
		// CharacterAttr. FixedUpdate, PinocchioSkillStating and the camera getters read them from
		// there.
		CharacterAttr["LaunchSkyTime"] = propValueMap["CharacterAttr"].AsValueMap()["LaunchSkyTime"];
		CharacterAttr["LaunchUpSpeed"] = propValueMap["CharacterAttr"].AsValueMap()["LaunchUpSpeed"];
		CharacterAttr["LaunchForwardSpeed"] = propValueMap["CharacterAttr"].AsValueMap()["LaunchForwardSpeed"];
		CharacterAttr["DropSpeed"] = propValueMap["CharacterAttr"].AsValueMap()["DropSpeed"];
		CharacterAttr["CameraMaxYSpeed"] = propValueMap["CharacterAttr"].AsValueMap()["CameraMaxYSpeed"];
		CharacterAttr["CameraFallSpeed"] = propValueMap["CharacterAttr"].AsValueMap()["CameraFallSpeed"];
	}

	public override void Awake()
	{
		_animationController = GetComponent<AnimationController>();
		_animationController.SkeletonAnimation = GetComponent<SkeletonAnimation>();
		base.Awake();
	}

	// 小车飞出屏幕后镜头的速度
	public float GetCameraMaxYSpeed()
	{
		return (float)CharacterAttr["CameraMaxYSpeed"].AsDouble();
	}

	// 小车落下时镜头追赶的速度
	public float GetCameraFallSpeed()
	{
		return (float)CharacterAttr["CameraFallSpeed"].AsDouble();
	}

	public override void FixedUpdate()
	{
		base.FixedUpdate();

		// Only the skill overrides velocity; in other states base.FixedUpdate's result stands.
		if (_characterState != CharacterState.SKILL || _rigidbody == null)
		{
			return;
		}

		Vector2 velocity = Rigidbody.velocity;
		// The velocity is rewritten on every physics step. For example, with LaunchForwardSpeed 5
		// and DropSpeed 8 the drop phase is set to (5, -8) each step.
		switch (_currentSkillState)
		{
		case PinocchioSkillState.SKILL_STATE_LAUNCH_BEGIN:
			velocity.x = 0;
			velocity.y = 0;
			break;
		case PinocchioSkillState.SKILL_STATE_LAUNCH:
			velocity.x = (float)CharacterAttr["LaunchForwardSpeed"].AsDouble();
			velocity.y = (float)CharacterAttr["LaunchUpSpeed"].AsDouble();
			break;
		case PinocchioSkillState.SKILL_STATE_LAUNCH_DROP:
			velocity.x = (float)CharacterAttr["LaunchForwardSpeed"].AsDouble();
			velocity.y = -(float)CharacterAttr["DropSpeed"].AsDouble();
			break;
		}
		Rigidbody.velocity = velocity;
	}

	public override void LateUpdate()
	{
		// Ground contact is refreshed before the state switch, so the drop phase sees this frame's
		// contact.
		_encounterGroundUpdate = Physics2D.OverlapCircle(_groundCheckObject.position, _collisionGroundRadius, _whatIsGround);

		switch (_characterState)
		{
		case CharacterState.SKILL:
			// In SKILL, base.LateUpdate is bypassed and only its Before and After hooks run around
			// the skill logic.
			BeforeLateUpdate();
			PinocchioSkillStating();
			AfterLateUpdate();
			break;
		default:
			base.LateUpdate();
			break;
		}
	}

	public override void ChangeState(CharacterState state)
	{
		base.ChangeState(state);

		if (state == CharacterState.SKILL)
		{
			// Every entry to SKILL restarts at LAUNCH_BEGIN with its timer at zero.
			ChangeSkillState(PinocchioSkillState.SKILL_STATE_LAUNCH_BEGIN);
			// Only the local or AI-controlled copy reports the launch to the interactive manager,
			// passing LaunchSkyTime as a float.
			if (_playerController.LocalPlayer || _playerController.AIPlayer)
			{
				Global.g_InteractiveManager().DisplayPinocchioSkill(this, (float)CharacterAttr["LaunchSkyTime"].AsDouble());
			}
			if (_soundController != null)
			{
				_soundController.PlayChangeStateSoundEffect();
			}
		}
		else if (_currentSkillState != PinocchioSkillState.SKILL_STATE_NULL)
		{
			// Leaving SKILL while a sub-state is active stops the fall sound and resets the
			// sub-state. A NULL sub-state skips this.
			StopFallSound();
			ChangeSkillState(PinocchioSkillState.SKILL_STATE_NULL);
		}
	}

	protected void ChangeSkillState(PinocchioSkillState skillState)
	{
		_currentSkillState = skillState;
		// Each sub-state times itself from zero.
		_currentSkillStateTime = 0;
	}

	protected void PinocchioSkillStating()
	{
		// The timer advances by frame time, since this runs from LateUpdate.
		_currentSkillStateTime += Time.deltaTime;

		// _runOver ends the skill into IDLE before any sub-state logic runs.
		if (_runOver)
		{
			ChangeState(CharacterState.IDLE);
			return;
		}

		switch (_currentSkillState)
		{
		case PinocchioSkillState.SKILL_STATE_LAUNCH_BEGIN:
			// With _launchBeginTime 0.5, the charge ends on the first frame whose summed time
			// reaches 0.5.
			if (_currentSkillStateTime >= _launchBeginTime)
			{
				ChangeSkillState(PinocchioSkillState.SKILL_STATE_LAUNCH);
			}
			break;
		case PinocchioSkillState.SKILL_STATE_LAUNCH:
			if (_currentSkillStateTime >= CharacterAttr["LaunchSkyTime"].AsDouble())
			{
				ChangeSkillState(PinocchioSkillState.SKILL_STATE_LAUNCH_DROP);
				if (_soundController != null)
				{
					(_soundController as PinocchioSoundController).PlayFallSound();
				}
			}
			break;
		case PinocchioSkillState.SKILL_STATE_LAUNCH_DROP:
			if (_encounterGroundUpdate)
			{	// 落地砸中附近的玩家
				if (_playerController.LocalPlayer || _playerController.AIPlayer)
				{
					// The UID joins CurrentItemUseTime and the user ID with an underscore, so 12
					// and 1001 give "12_1001". The same UID goes to ShowSkillItem and
					// PinocchioLaunchLand.
					string skillUID = Global.g_GameLayer().CurrentItemUseTime.ToString() + "_" + _playerController.UserID.ToString();
					Global.g_GameLayer().ShowSkillItem(this, SkillType.PKILL, skillUID, new Vector3(0, 0, 0));
					Global.g_InteractiveManager().PinocchioLaunchLand(this, skillUID);
				}
				// Every copy enters LAND once it touches ground, whoever owns it.
				ChangeState(CharacterState.LAND);
			}
			break;
		default:
			// Any other sub-state, NULL included, hands control back through ChangeToNormalState.
			ChangeToNormalState();
			break;
		}
	}

	protected void StopFallSound()
	{
		if (_soundController != null)
		{
			(_soundController as PinocchioSoundController).StopFallSound();
		}
	}

	// 落地时生成砸人的子弹
	public void GenerateLaunchLandItem(string skilluid, Transform parentTrans)
	{
		GameObject item = Global.g_GameLayer().GetSkillItemFromPool(SkillType.PKILL);
		// Position is set before reparenting. Setting Transform.parent keeps the world position,
		// so the item stays where the character stands.
		item.transform.position = transform.position;
		item.transform.parent = parentTrans;

		AttackItem attackItem = item.GetComponent<AttackItem>();
		attackItem.ItemUID = skilluid;
		attackItem.UserID = _playerController.UserID;
		attackItem.Active();
	}

	// 发射中不会被击中
	public override bool CanCounterItem(string type)
	{
		// While in SKILL every hit is refused, whatever the type string; the skill-item override
		// below does the same.
		if (_characterState == CharacterState.SKILL)
		{
			return false;
		}
		return base.CanCounterItem(type);
	}

	public override bool CanCounterSkillItem(string type)
	{
		if (_characterState == CharacterState.SKILL)
		{
			return false;
		}
		return base.CanCounterSkillItem(type);
	}
}
}
