/*
 * Runs SiWa's skill, a timed fire rush. Entering SKILL sets IsFireRush, starts the RushTime
 * countdown and plays the fire effect. While rushing, FixedUpdate forces horizontal speed to
 * RushSpeed in ordinary movement states, and LateUpdate sets fire to the first eligible opponent
 * within _attackRange ahead. The rush ends when the countdown runs out, when a hit or disabling
 * state is entered, or when the character is changed out. SKILL itself lasts one LateUpdate,
 * because SiWaSkillStating resolves it at once into a hit, jump, run or fall state, while the rush
 * carries on in those states.
 */
using UnityEngine;

namespace ObviVia
{
    public class SiWaCharacter : BaseCharacter
    {
        /// <summary>
        /// SiWaAnimation reads this to choose fire-rush clips.
        /// </summary>
        protected bool _isFireRush;
        /// <summary>
        /// Hit box ahead of the player: x is the maximum forward distance and y the maximum
        /// vertical difference either way.
        /// </summary>
        public Vector2 _attackRange = new Vector2(3, 3);
        /// <summary>
        /// Seconds left in the rush; 0 when not rushing.
        /// </summary>
        private float _currentFireRushTime;

        public SiWaCharacter() : base()
        {}

        public bool IsFireRush {
            set{_isFireRush = value;}
            get{return _isFireRush;}
        }

        public override void Awake()
        {
            _animationController = GetComponent<SiWaAnimation>();
            _animationController.SkeletonAnimation = GetComponent<SkeletonAnimation>();
            base.Awake();
        }

        public override void Start()
        {
            base.Start();
        }

        public override void SetupCharacterPropAndAttr()
        {
            base.SetupCharacterPropAndAttr();

            ValueMap propValueMap = DataManager.getInstance().getCharacterProp(_characterName);
            if (propValueMap == null) {
                Debug.LogError("Player conf not found ! " + gameObject.name);
            }
            
            CharacterAttr["RushSpeed"] = propValueMap["CharacterAttr"].AsValueMap()["RushSpeed"];
            CharacterAttr["RushTime"] = propValueMap["CharacterAttr"].AsValueMap()["RushTime"];            
            // FearSpeed and FearTotalTime are exposed by the getters below for the fire fear
            // effect.
            CharacterAttr["FearSpeed"] = propValueMap["CharacterAttr"].AsValueMap()["FearSpeed"];                        
            CharacterAttr["FearTotalTime"] = propValueMap["CharacterAttr"].AsValueMap()["FearTotalTime"];   
        }

        public float GetFireFearSpeed()
        {
            return ((float)_characterAttr["FearSpeed"].AsDouble());
        }

        public float GetFireFearTotalTime()
        {
            return ((float)_characterAttr["FearTotalTime"].AsDouble());
        }

        /// <summary>
        /// Unlike the other two fear getters, this reads the character prop, not CharacterAttr.
        /// </summary>
        public float GetFireFearTime()
        {
            return _characterProp.fearTime;
        }

        public override void FixedUpdate()
        {
            base.FixedUpdate();
            // RushSpeed is applied only while rushing and in none of the listed states; in those
            // states the velocity left by base.FixedUpdate stands.
            if (_characterState != CharacterState.TALK && 
                _characterState != CharacterState.JINDOUCLOUD_IDLE && 
                _characterState != CharacterState.JINDOUCLOUD_FLY && 
                _characterState != CharacterState.CATCH_SWORD && 
                _characterState != CharacterState.FLY_AWAY && 
                _characterState != CharacterState.P_KILL && 
                _characterState != CharacterState.FROG_BACK && 
                _characterState != CharacterState.BURN && 
                _characterState != CharacterState.HIT_ON_GROUND && 
                _characterState != CharacterState.HIT_IN_AIR && 
                _characterState != CharacterState.GET_UP && 
                _characterState != CharacterState.LAY_DOWN && 
                _characterState != CharacterState.FALL_DOWN && 
                _characterState != CharacterState.FALL_TO_LAY && 
                _characterState != CharacterState.JUMP_UP && 
                _isFireRush) {
                Vector2 velocity = Rigidbody.velocity;
                // x is overwritten with RushSpeed, then the vector is passed by reference through
                // NormalStateSpeed before being written back.
                velocity.x = (float)_characterAttr["RushSpeed"].AsDouble();
                NormalStateSpeed(ref velocity);
                Rigidbody.velocity = velocity;
            }
            // Runs on every physics step, whether or not a rush is active.
            ComputeRunLevel();
        }

        public override void LateUpdate()
        {         
            //避免实时检测状态和逆时针切换父物体的时候导致的状态突变
            _encounterGroundUpdate = (bool)Physics2D.OverlapCircle(_groundCheckObject.position, 
                                                                   _collisionGroundRadius, 
                                                                   _whatIsGround);

            // Counts down only while positive and ends the rush once the value drops below zero;
            // e.g. RushTime 3 at 0.02 s frames ends after about 150 frames.
            if (_currentFireRushTime > 0) {
                _currentFireRushTime -= Time.deltaTime;
                if (_currentFireRushTime < 0) {
                    // Only RUN swaps back to the normal run clip here; other states pick their
                    // clip at their next state change.
                    if (_characterState == CharacterState.RUN) {
                        ((SiWaAnimation)_animationController).ChangeFireRushToRunAnim();
                    }
                    StopFireRush();
                }
            }    

            //点燃后黑焰
            if (_isFireRush) {
                // Only the local or AI player looks for targets; the result is passed on through
                // the interactive manager.
                if (_playerController.LocalPlayer || _playerController.AIPlayer) {
                    Vector3 thisPlayer = _playerController.gameObject.transform.position;
                    foreach (int id in Global.g_GameLayer().PlayerList.Keys) {
                        if (id == _playerController.UserID) { //not mine
                            continue;
                        }
                        else {
                            PlayerController thatPlayerCtl = Global.g_GameLayer().PlayerList[id];
                            Vector3 thatPlayer = thatPlayerCtl.gameObject.transform.position;
                            // Targets count only at or ahead in x; e.g. with range (3, 3), a
                            // player 2 ahead and 1 below is in range, while one 0.5 behind is not.
                            if (thatPlayer.x >= thisPlayer.x && (thatPlayer.x - thisPlayer.x) <= _attackRange.x && Mathf.Abs(thatPlayer.y - thisPlayer.y) <= _attackRange.y) {
                                // LiuwaCharacter is never set on fire; MrKong and Pinocchio are
                                // skipped only while in SKILL.
                                if (thatPlayerCtl.getCurrentCharacter() is LiuwaCharacter) {
                                    continue;
                                }
                                if (thatPlayerCtl.getCurrentCharacter() is MrKongCharacter ||
                                    thatPlayerCtl.getCurrentCharacter() is PinocchioCharacter) {
                                    if (thatPlayerCtl.getCurrentCharacter().CharacterState == CharacterState.SKILL) {
                                        continue;
                                    }
                                }
                                CharacterState thatState = thatPlayerCtl.getCurrentCharacter().CharacterState;
                                // Invincible targets are ignored.
                                if (!thatPlayerCtl.getCurrentCharacter().InvincibleFlag) {
                                    if (thatState == CharacterState.RUN || 
                                        thatState == CharacterState.BEGIN || 
                                        thatState == CharacterState.UP || 
                                        thatState == CharacterState.DOWN || 
                                        thatState == CharacterState.LAND || 
                                        thatState == CharacterState.STUMBLE || 
                                        thatState == CharacterState.SKILL) {//死飞不能被中
                                        // The fire is shown on this character with a UID built
                                        // from CurrentItemUseTime and this player's UserID. The
                                        // break ends the scan, so at most one fire starts per
                                        // LateUpdate.
                                        string excellence = Global.g_GameLayer().CurrentItemUseTime.ToString() + "_" + PlayerCtl.UserID.ToString();
                                        Global.g_GameLayer().ShowSkillItem(this, SkillType.FIRE, excellence, new Vector3(0, 0, 0));
                                        Global.g_InteractiveManager().SiWaFire(this, excellence);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //前面判定状态
            switch (_characterState) 
            {
            // SKILL is resolved by SiWaSkillStating instead of base.LateUpdate.
            case CharacterState.SKILL:
                SiWaSkillStating();
                break;
            default:
                base.LateUpdate();
                break;
            }
            ResetStateFlag();
        }

        public override void ChangeState(CharacterState state)
        {
            // base.ChangeState runs first; the rush is then stopped for the listed hit and
            // disabling states.
            base.ChangeState(state);
            if (state == CharacterState.FROG_BACK ||
                state == CharacterState.BURN ||
                state == CharacterState.FLY_AWAY ||
                state == CharacterState.P_KILL ||
                state == CharacterState.CATCH_SWORD ||
                state == CharacterState.HIT_ON_GROUND ||
                state == CharacterState.HIT_IN_AIR ||
                state == CharacterState.JINDOUCLOUD_IDLE ||
                state == CharacterState.TALK) {
                StopFireRush();
            }
            
            // Entering SKILL again restarts the full RushTime and replays the fire effect.
            if (state == CharacterState.SKILL) {
                _isFireRush = true;
                _currentFireRushTime = (float)_characterAttr["RushTime"].AsDouble();
                (_characterEffect as SiWaEffect).PlayFireEffect();
                // The sound controller may be absent.
                if (_soundController != null) {
                    _soundController.PlayChangeStateSoundEffect();
                }
            }
        }

        /// <summary>
        /// _characterEffect must be a SiWaEffect.
        /// </summary>
        public void StopFireRush()
        {
            _isFireRush = false;
            _currentFireRushTime = 0;
            (_characterEffect as SiWaEffect).StopFireEffect();
        }

        public override CharacterState ChangeOut()
        {
            // Clearing the rush here means it is not active when this character is switched in
            // again.
            StopFireRush();
            return base.ChangeOut();
        }

        /// <summary>
        /// Conditions are checked in priority order and only the first match is entered; the
        /// end-of-run check wins over every hit, and hit checks are skipped while invincible. e.g.
        /// with both _flyAwayFlag and _burnFlag set and no invincibility, FLY_AWAY is chosen.
        /// </summary>
        protected void SiWaSkillStating()
        {
            //终点特殊判定
            if (_runOver) {
                ChangeState(CharacterState.IDLE);                
            }
            else if (_horseHitedUpdate && !_invincibleFlag) {
                ChangeState(CharacterState.HORSE_HIT);
            }
            else if (_hitedByHuangUpdate && !_invincibleFlag) {
                ChangeState(CharacterState.TALK);
            }
            else if (_flyAwayFlag && !_invincibleFlag) {
                ChangeState(CharacterState.FLY_AWAY);
            } 
            else if (_PKillFlag && !_invincibleFlag) {
                ChangeState(CharacterState.P_KILL);
            } 
            else if (_burnFlag && !_invincibleFlag) {
                 ChangeState(CharacterState.BURN);
            }
            else if (_hitedUpdate && !_invincibleFlag) {  
                ChangeState(CharacterState.HIT_ON_GROUND);  
            }
            else if (_frogFlag && !_invincibleFlag) {
                ChangeState(CharacterState.FROG_BACK);
            }
            else if (_catchSwordFlag && !_invincibleFlag) {
                ChangeState(CharacterState.CATCH_SWORD);
            }
            else if (_detectSpringUpdate) {
                // A spring and a jump command both lead to UP.
                ChangeState(CharacterState.UP);
            }
            else if (_jumpCommandUpdate) {
                ChangeState(CharacterState.UP);
            }     
            else if (_encounterGroundUpdate) {
                ((SiWaAnimation)_animationController).ChangeRunToFireRushAnim();
                ChangeState(CharacterState.RUN);
            } 
            else {  //往下掉
                ChangeState(CharacterState.DOWN);
            }
        }
    }
}
