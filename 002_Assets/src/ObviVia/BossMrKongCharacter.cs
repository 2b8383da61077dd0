/*
 * Extends the MrKong character into a boss whose current skill comes from a BossSkillController.
 * Each LateUpdate copies the controller's SkillID into BossMrKongState, and while in SKILL it runs
 * the handler for that skill, then returns to RUN on the ground or DOWN in the air.
 * BeforeChangeSkillState does the start-of-skill work: it opens the focus window or spawns a flame
 * or freeze trap. While the focus window is open, listed items and skills cost the boss HP through
 * the player controller and are reported as not countered. The window is timed in LateUpdate
 * against the FocusTime attribute. SetupCharacterPropAndAttr copies the trap timings from config
 * into CharacterAttr and must run before the getters are used.
 */
using UnityEngine;

namespace ObviVia
{
    public class BossMrKongCharacter : MrKongCharacter
    {
        /// <summary>
        /// Current boss skill, overwritten from the skill controller's SkillID at the start of
        /// every LateUpdate, so a value set through the property only lasts until the next
        /// LateUpdate.
        /// </summary>
        private BossMrKongSkillState _bossMrKongState;
        /// <summary>
        /// Seconds that UpOrDown may stay at 1 during a sprint before it is reset to 0.
        /// </summary>
        private float _upOrDownMaxTime = 1.0f;
        /// <summary>
        /// Seconds accumulated while UpOrDown is 1 during a sprint; reset only when the limit is
        /// passed.
        /// </summary>
        private float _currentUpOrDownTime;
        /// <summary>
        /// Set when a FOCUS skill starts and cleared in LateUpdate after FocusTime seconds; while
        /// set, CanCounterItem and CanCounterSkillItem turn listed hits into boss HP loss.
        /// </summary>
        private bool _focusFlag = false;
        /// <summary>
        /// Seconds elapsed in the current focus window.
        /// </summary>
        private float _currentFocusTime = 0;

        public BossMrKongSkillState BossMrKongState
        {
            get { return _bossMrKongState; }
            set { _bossMrKongState = value; }
        }

        /// <summary>
        /// Each getter reads a value that SetupCharacterPropAndAttr copied into CharacterAttr and
        /// narrows it from double to float, so setup must have run first.
        /// </summary>
        public float GetDartLayDownTime()
        {
            return (float)CharacterAttr["DartLayDown"].AsDouble();
        }

        public float GetFreezeTrapLifeTime()
        {
            return (float)CharacterAttr["FreezeLifeTime"].AsDouble();
        }

        public float GetFreezeTrapSpeedReduce()
        {
            return (float)CharacterAttr["FreezeSpdReduce"].AsDouble();
        }

        public float GetFreezeTrapSpeedRedDuration() 
        {
            return (float)CharacterAttr["FreezeDuration"].AsDouble();
        }

        public float GetFlameTrapLifeTime()
        {
            return (float)CharacterAttr["FlameLifeTime"].AsDouble();
        }

        public float GetFlameTrapLayDownTime()
        {
            return (float)CharacterAttr["FlameLayDown"].AsDouble();
        }

        public override void SetupCharacterPropAndAttr()
        {
            base.SetupCharacterPropAndAttr();

            // The per-character config is looked up by _characterName, and the boss-only keys
            // below come from its CharacterAttr sub-map.
            ValueMap valueMap = Singleton<DataManager>.getInstance().getCharacterProp(_characterName);
            if (null == valueMap)
            {
                Debug.LogError("Player conf not found ! " + gameObject.name);
            }

            CharacterAttr["DartLayDown"] = valueMap["CharacterAttr"].AsValueMap()["DartLayDown"];
            CharacterAttr["FreezeLifeTime"] = valueMap["CharacterAttr"].AsValueMap()["FreezeLifeTime"];
            CharacterAttr["FreezeSpdReduce"] = valueMap["CharacterAttr"].AsValueMap()["FreezeSpdReduce"];
            CharacterAttr["FreezeDuration"] = valueMap["CharacterAttr"].AsValueMap()["FreezeDuration"];
            CharacterAttr["FlameLifeTime"] = valueMap["CharacterAttr"].AsValueMap()["FlameLifeTime"];
            CharacterAttr["FlameLayDown"] = valueMap["CharacterAttr"].AsValueMap()["FlameLayDown"];
            // FocusTime has no getter; LateUpdate reads it directly to close the focus window.
            CharacterAttr["FocusTime"] = valueMap["CharacterAttr"].AsValueMap()["FocusTime"];
        }

        /// <summary>
        /// Each call lowers BossSpeedUpTime by the frame time, so it must run once per frame for
        /// the timer to follow real seconds. While time remains, BossSpeedUp is added to the base
        /// speed. For example, 0.5 seconds at a deltaTime of 0.02 gives roughly 25 boosted frames.
        /// </summary>
        public override float ComputeCurrentForwardSpeed()
        {
            _playerController.BossSpeedUpTime -= Time.deltaTime;
            if (_playerController.BossSpeedUpTime <= 0)
            {
                return base.ComputeCurrentForwardSpeed();
            }

            return base.ComputeCurrentForwardSpeed() + _playerController.BossSpeedUp;
        }

        public override void UpdateMrKongSpeed()
        {
            // During any boss skill except sprint, the current rigidbody velocity is kept and only
            // the speed-up item bonus and the flying shoe bonus are added to x. Sprint and all
            // non-skill states use the MrKong speed logic.
            if (_characterState == CharacterState.SKILL && _bossMrKongState != BossMrKongSkillState.SKILL_STATE_SPRINT)
            {
                Vector2 speedLimit = Rigidbody.velocity;
                if(_playerController.speedUpUpdate)
                {
                    speedLimit.x += _playerController.speedUpUpdate._speedUpValue;
                }

                if (PlayerCtl.FlyingShoeFlag)
                {
                    speedLimit.x += PlayerCtl.FlyingShoeSpeed;
                }

                Rigidbody.velocity = speedLimit;
            }
            else
            {
                base.UpdateMrKongSpeed();
            }
        }

        public override void LateUpdate()
        {
            // Ground contact is sampled before any skill handler runs, so the RUN or DOWN choice
            // below uses this frame's result.
            _encounterGroundUpdate = Physics2D.OverlapCircle(_groundCheckObject.position, _collisionGroundRadius, _whatIsGround);
            // The integer SkillID is read as a BossMrKongSkillState, so the boss state follows the
            // skill controller every frame.
            _bossMrKongState = (BossMrKongSkillState)(_skillController as BossSkillController).SkillID;

            // The focus window is timed in every state, not just SKILL. With FocusTime 3, it
            // closes on the first frame where the total reaches 3 seconds; the timer then resets
            // and the focus effect on MrKongEffect stops.
            if (_focusFlag)
            {
                _currentFocusTime += Time.deltaTime;
                if (_currentFocusTime >= CharacterAttr["FocusTime"].AsDouble())
                {
                    _currentFocusTime = 0;
                    _focusFlag = false;

                    MrKongEffect mrKongEffect = this.gameObject.GetComponent<MrKongEffect>();
                    mrKongEffect.stopFocusEffect();
                }
            }

            switch (_characterState)
            {
                case CharacterState.SKILL:
                {
                    {
                        // In SKILL the base LateUpdate is not called; BeforeLateUpdate and
                        // AfterLateUpdate wrap the boss handler instead.
                        BeforeLateUpdate();
                        switch (_bossMrKongState)
                        {
                            case BossMrKongSkillState.SKILL_STATE_USE_SHIELD:
                            {
                                UseShieldStating();
                            }
                            break;

                            case BossMrKongSkillState.SKILL_STATE_USE_OPPOSITE_SUPER_DART:
                            {
                                UseOppositeSuperDartStating();
                            }
                            break;

                            case BossMrKongSkillState.SKILL_STATE_SPRINT:
                            {
                                MrKongSkillStating();
                                // UpOrDown is only cleared here once the timer exceeds
                                // _upOrDownMaxTime, counted over sprint frames in SKILL.
                                if (UpOrDown == 1)
                                {
                                    _currentUpOrDownTime += Time.deltaTime;
                                    if (_currentUpOrDownTime > _upOrDownMaxTime)
                                    {
                                        _currentUpOrDownTime = 0;
                                        UpOrDown = 0;
                                    }
                                }
                            }
                            break;

                            case BossMrKongSkillState.SKILL_STATE_ICE_WALL:
                            {
                                UseFreezeTrapStating();
                            }
                            break;

                            case BossMrKongSkillState.SKILL_STATE_FIRE:
                            {
                                UseFlameTrapStating();
                            }
                            break;

                            case BossMrKongSkillState.SKILL_STATE_FOCUS:
                            {
                                FocusStating();
                            }
                            break;
                        }
                        AfterLateUpdate();
                    }
                }
                break;
                
                default:
                {
                    // Outside SKILL, the MrKong LateUpdate handles the frame.
                    base.LateUpdate();
                }
                break;
            }
        }

        /// <summary>
        /// Sprint uses the MrKong skill-start behaviour. Every other boss skill does its own start
        /// work here and then plays the state-change sound.
        /// </summary>
        public override void BeforeChangeSkillState()
        {
            if (_bossMrKongState == BossMrKongSkillState.SKILL_STATE_SPRINT)
            {
                base.BeforeChangeSkillState();
            }
            else 
            {
                if (_bossMrKongState == BossMrKongSkillState.SKILL_STATE_FOCUS)
                {
                    // Starting focus again while a window is open restarts the window from zero.
                    _focusFlag = true;
                    _currentFocusTime = 0;

                    MrKongEffect mrKongEffect = this.gameObject.GetComponent<MrKongEffect>();
                    mrKongEffect.playFocusEffect();
                }
                else if (_bossMrKongState == BossMrKongSkillState.SKILL_STATE_FIRE)
                {
                    // The running id joins the game layer's CurrentItemUseTime with the user id,
                    // the same form used for every item spawned in this class.
                    string runningId = Global.g_GameLayer().CurrentItemUseTime + "_" + _playerController.UserID;
                    Global.g_GameLayer().ShowItem(this, ItemType.FLAMETRAP, runningId, 0, 0);
                }
                else if (_bossMrKongState == BossMrKongSkillState.SKILL_STATE_ICE_WALL)
                {
                    string runningId = Global.g_GameLayer().CurrentItemUseTime + "_" + _playerController.UserID;
                    Global.g_GameLayer().ShowItem(this, ItemType.FREEZETRAP, runningId, 0, 0);
                }

                if (null != _soundController)
                {
                    _soundController.PlayChangeStateSoundEffect();
                }
            }
        }

        /// <summary>
        /// The shield and opposite-dart handlers spawn their item and leave SKILL in the same
        /// frame, without waiting for an animation, so each entry into SKILL spawns the item once.
        /// </summary>
        protected virtual void UseShieldStating()
        {
            string runningId = Global.g_GameLayer().CurrentItemUseTime + "_" + _playerController.UserID;
            Global.g_GameLayer().ShowItem(this, ItemType.SHIELD, runningId, 0, 0);

            if (_encounterGroundUpdate == true)
            {
                ChangeState(CharacterState.RUN);
            }
            else
            {
                ChangeState(CharacterState.DOWN);
            }
        }

        protected virtual void UseOppositeSuperDartStating()
        {
            string runningId = Global.g_GameLayer().CurrentItemUseTime + "_" + _playerController.UserID;
            Global.g_GameLayer().ShowItem(this, ItemType.EXTRA_DART, runningId, 0, 0);
            if (_encounterGroundUpdate == true)
            {
                ChangeState(CharacterState.RUN);
            }
            else
            {
                ChangeState(CharacterState.DOWN);
            }
        }

        /// <summary>
        /// Freeze and flame traps are spawned in BeforeChangeSkillState; these handlers only wait
        /// for the one-shot trap animation set in MrKongAnimation to finish.
        /// </summary>
        protected virtual void UseFreezeTrapStating()
        {
            bool animationEnd = _animationController.isAnimationEnd();
            if (animationEnd)
            {
                if (_encounterGroundUpdate == true)
                {
                    ChangeState(CharacterState.RUN);
                }
                else
                {
                    ChangeState(CharacterState.DOWN);
                }
            }
        }

        protected virtual void UseFlameTrapStating()
        {
            bool animationEnd = _animationController.isAnimationEnd();
            if (animationEnd)
            {
                if (_encounterGroundUpdate == true)
                {
                    ChangeState(CharacterState.RUN);
                }
                else
                {
                    ChangeState(CharacterState.DOWN);
                }
            }
        }

        /// <summary>
        /// Focus leaves SKILL at once; the focus window itself carries on through _focusFlag in
        /// LateUpdate.
        /// </summary>
        public void FocusStating()
        {
            if (_encounterGroundUpdate == true)
            {
                ChangeState(CharacterState.RUN);
            }
            else
            {
                ChangeState(CharacterState.DOWN);
            }
        }
  
        /// <summary>
        /// The boss never counters flame or freeze traps. During focus, rice cooker, dart and salt
        /// items cost the boss HP with the HIT_ON_GROUND state and count as not countered. Any
        /// other type, or any type outside focus, follows the base rule.
        /// </summary>
        public override bool CanCounterItem(string type)
        {
            if (type == "flametrap" || type == "freezetrap")
            {
                return false;
            }
            else if (_focusFlag)
            {
                if (type == "ricecooker" || type == "dartitem" || type == "salt") 
                {
                    _playerController.ReduceBossHpForPVEMode(CharacterState.HIT_ON_GROUND);
                    return false;
                }
                return base.CanCounterItem(type);
            }
            else
            {
                return base.CanCounterItem(type);
            }
        }

        public override bool CanCounterSkillItem(string type)
        {
            // This branch runs only when the base rule allows a counter and focus is active.
            // Listed types cost the boss HP with a matching state, and every type here, listed or
            // not, is then reported as not countered.
            bool canCounterItem = base.CanCounterSkillItem(type);

            if (canCounterItem && _focusFlag)
            {
                switch (type)
                {
                    // 青蛙
                    case "frogitem": 
                    {
                         _playerController.ReduceBossHpForPVEMode(CharacterState.FROG_BACK);
                    }  
                    break;

                    // 龙腾
                    case "nataattack": 
                    {
                        _playerController.ReduceBossHpForPVEMode(CharacterState.FLY_AWAY);
                    }
                    break;

                    // 匹诺
                    case "pinocchioattack":
                    {
                        _playerController.ReduceBossHpForPVEMode(CharacterState.P_KILL);
                    }
                    break;

                    // 王子炸弹
                    case "kingnewblashattack":
                    case "kingnewblashboom":
                    {
                        _playerController.ReduceBossHpForPVEMode(CharacterState.BURN);
                    }
                    break;
                }
                canCounterItem = false;
            }

            return canCounterItem;
        }

        /// <summary>
        /// The boss never counters pickups.
        /// </summary>
        public override bool CanCounterPickUp()
        {
            return false;
        }
    }
}
