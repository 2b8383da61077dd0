/*
 * Drives this character's dash (SKILL), slap (SLAP) and rocket fist (ROCKETFIST) states. Setup
 * copies the config values into CharacterAttr, FixedUpdate sets the forward speed for these
 * states, and LateUpdate ends them by time. ChangeState handles the effects of entering a state. A
 * slap uses up all power, and for local or AI players each attack is shown and sent to the
 * interactive manager under a shared skill id. The player controller reads the rocket fist values
 * here for its cooldown.
 */
using UnityEngine;

namespace ObviVia
{
    // 纳塔: 技能1是冲刺; 能量溢出充满后可以放技能2, 拍飞前面的玩家; 另外有冷却的火箭拳
    public class NaTaNewCharacter : BaseCharacter
    {
        public float _attackActionTime = 0.5f;      // 拍人、出拳的动作时间

        public override void SetupCharacterPropAndAttr()
        {
            base.SetupCharacterPropAndAttr();

            ValueMap valueMap = Singleton<DataManager>.getInstance().getCharacterProp(_characterName);
            if (null == valueMap)
            {
                Debug.LogError("Player conf not found ! " + gameObject.name);
            }

            // These are the keys that the getters and the state timers below read back.
            CharacterAttr["DashSpeed"] = valueMap["CharacterAttr"].AsValueMap()["DashSpeed"];
            CharacterAttr["DashTime"] = valueMap["CharacterAttr"].AsValueMap()["DashTime"];
            CharacterAttr["SlapTime"] = valueMap["CharacterAttr"].AsValueMap()["SlapTime"];
            CharacterAttr["RocketFistSpeed"] = valueMap["CharacterAttr"].AsValueMap()["RocketFistSpeed"];
            CharacterAttr["RocketFistLife"] = valueMap["CharacterAttr"].AsValueMap()["RocketFistLife"];
            CharacterAttr["RocketFistLayDown"] = valueMap["CharacterAttr"].AsValueMap()["RocketFistLayDown"];
            CharacterAttr["RocketFistCoolDown"] = valueMap["CharacterAttr"].AsValueMap()["RocketFistCoolDown"];
        }

        public override void Awake()
        {
            _animationController = GetComponent<AnimationController>();
            _animationController.SkeletonAnimation = GetComponent<SkeletonAnimation>();
            base.Awake();
        }

        // 被拍飞的玩家躺地的时间
        public float getNataSlapTime()
        {
            return (float)CharacterAttr["SlapTime"].AsDouble();
        }

        public float GetRocketFistSpeed()
        {
            return (float)CharacterAttr["RocketFistSpeed"].AsDouble();
        }

        public float GetRocketFistLife()
        {
            return (float)CharacterAttr["RocketFistLife"].AsDouble();
        }

        public float GetRocketFistLayDownTime()
        {
            return (float)CharacterAttr["RocketFistLayDown"].AsDouble();
        }

        public float GetRocketFistCoolDownTime()
        {
            return (float)CharacterAttr["RocketFistCoolDown"].AsDouble();
        }

        // 拍人和火箭拳在跑动时都能用
        public virtual bool CanUseAttack()
        {
            // Uses the same rule as the base skill check, so slap and rocket fist are allowed
            // exactly where the skill is.
            return base.CanUseSkill();
        }

        public override void FixedUpdate()
        {
            base.FixedUpdate();

            if (_rigidbody == null)
            {
                return;
            }

            Vector2 velocity = Rigidbody.velocity;
            if (_characterState == CharacterState.SKILL)
            {	// 冲刺
                // The dash uses a fixed config speed instead of the current running speed.
                velocity.x = (float)CharacterAttr["DashSpeed"].AsDouble();
                NormalStateSpeed(ref velocity);
            }
            else if (_characterState == CharacterState.SLAP || _characterState == CharacterState.ROCKETFIST)
            {	// 边跑边打
                velocity.x = ComputeCurrentForwardSpeed();
                NormalStateSpeed(ref velocity);
            }
            else
            {
                // Other states return before the velocity is written, which leaves the base step's
                // result untouched.
                return;
            }

            // This applies to the dash and the attacks alike: with forward motion disabled, only
            // the vertical speed stays.
            if (!Global.g_PlayerManager().EnableVelocityX)
            {
                velocity.x = 0;
            }
            Rigidbody.velocity = velocity;
        }

        public override void LateUpdate()
        {
            // Ground contact is updated before the switch, for every state.
            _encounterGroundUpdate = Physics2D.OverlapCircle(_groundCheckObject.position, _collisionGroundRadius, _whatIsGround);

            switch (_characterState)
            {
                case CharacterState.SKILL:
                case CharacterState.SLAP:
                case CharacterState.ROCKETFIST:
                {
                    BeforeLateUpdate();
                    NaTaSkillStating();
                    AfterLateUpdate();
                }
                break;

                default:
                {
                    base.LateUpdate();
                }
                break;
            }
        }

        public override void ChangeState(CharacterState state)
        {
            base.ChangeState(state);

            switch (state)
            {
                case CharacterState.SKILL:
                {
                    if (PlayerCtl.LocalPlayer)
                    {
                        PlayerCtl.AddChallengeNumber(ChallengeNumber.SUPER_DASH, 1);
                    }
                }
                break;

                case CharacterState.SLAP:
                {
                    // Power is cleared only when isRealCharacter() holds.
                    if (_playerController.isRealCharacter())
                    {	// 用掉所有能量
                        _playerController.Power = 0;
                    }
                    if (_playerController.LocalPlayer)
                    {
                        Global.g_HUDLayer().ShowDragon();
                    }
                    if (_playerController.LocalPlayer || _playerController.AIPlayer)
                    {
                        // The id joins the game layer's item use time and the user id; for
                        // example, 12 and 1001 give "12_1001". The same id is used for the local
                        // display and for the message sent out.
                        string skillUID = Global.g_GameLayer().CurrentItemUseTime + "_" + _playerController.UserID;
                        Global.g_GameLayer().ShowSkillItem(this, SkillType.SLAP, skillUID);
                        Global.g_InteractiveManager().NaTaSlap(this, skillUID);
                    }
                }
                break;

                case CharacterState.ROCKETFIST:
                {
                    if (_playerController.LocalPlayer || _playerController.AIPlayer)
                    {
                        string skillUID = Global.g_GameLayer().CurrentItemUseTime + "_" + _playerController.UserID;
                        Global.g_GameLayer().ShowSkillItem(this, SkillType.ROCKETFIST, skillUID);
                        Global.g_InteractiveManager().NaTaNewRocketFist(this, skillUID);
                    }
                }
                break;

                // Other states return here, so the sound below plays only on entering dash, slap
                // or rocket fist.
                default:
                    return;
            }

            if (null != _soundController)
            {
                _soundController.PlayChangeStateSoundEffect();
            }
        }

        public override void BeforeChangeState(CharacterState state)
        {
            base.BeforeChangeState(state);

            // This runs before the state changes, so _characterState still holds the old state.
            // The dragon HUD is hidden only when leaving SLAP, and only for the local player.
            if (_characterState == CharacterState.SLAP && state != CharacterState.SLAP && _playerController.LocalPlayer)
            {
                Global.g_HUDLayer().HideDragon();
            }
        }

        protected void NaTaSkillStating()
        {
            // A finished run goes to IDLE first. A hit found by CheckHitedState skips any timeout
            // check.
            if (_runOver)
            {
                ChangeState(CharacterState.IDLE);
            }
            else if (CheckHitedState())
            {
            }
            else if (_characterState == CharacterState.SKILL)
            {
                // The dash lasts DashTime from config. Slap and rocket fist both end after
                // _attackActionTime, which is 0.5 s unless set otherwise in the inspector.
                if (currentStateTime >= CharacterAttr["DashTime"].AsDouble())
                {
                    ChangeToNormalState();
                }
            }
            else if (currentStateTime >= _attackActionTime)
            {
                ChangeToNormalState();
            }
        }
    }
}
