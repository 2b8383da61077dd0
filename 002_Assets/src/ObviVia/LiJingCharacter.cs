/*
 * Defines the LiJing character. It wires up its animation controller, copies SkillStunTime and
 * QuickGetUpProp from config, and replaces the base LateUpdate's SKILL handling with its own. That
 * handler checks interruptions in a fixed priority order. If the skill animation ends without
 * interruption, a local or AI player reports LEAVE_HACK and the character returns to RUN.
 * CanJumpUp rolls against QuickGetUpProp, and entering SKILL plays the state-change sound.
 */
using UnityEngine;

namespace ObviVia
{
    public class LiJingCharacter : BaseCharacter
    {
        #region Lifecycle

        ////////////////////////////////////////////
        //            Lifecycle
        ////////////////////////////////////////////

        public LiJingCharacter()
        {

        }

        public override void SetupCharacterPropAndAttr()
        {
            base.SetupCharacterPropAndAttr();

            ValueMap valueMap = Singleton<DataManager>.getInstance().getCharacterProp(_characterName);
            if (null == valueMap)
            {
                Debug.LogError("Player conf not found ! " + gameObject.name);
            }

            // SkillStunTime is exposed through getSwordCatchTime, and QuickGetUpProp is the
            // success chance used by CanJumpUp.
            CharacterAttr["SkillStunTime"] = valueMap["CharacterAttr"].AsValueMap()["SkillStunTime"];
            CharacterAttr["QuickGetUpProp"] = valueMap["CharacterAttr"].AsValueMap()["QuickGetUpProp"];
        }

        public override void Awake()
        {
            _animationController = GetComponent<LiJingAnimationController>();
            _animationController.SkeletonAnimation = GetComponent<SkeletonAnimation>();
            base.Awake();
        }

        public override void Start()
        {
            base.Start();
        }

        protected override bool CanJumpUp()
        {
            // Random.Range with int bounds returns 0 to 99, so randNum runs from 0.00 to 0.99 in
            // steps of 0.01. With QuickGetUpProp 0.3, 30 of the 100 values succeed. Local players
            // also add each success to the JUMP_UP_COUNT challenge.
            float randNum = UnityEngine.Random.Range(0, 100) / 100.0f;
            if (randNum < CharacterAttr["QuickGetUpProp"].AsDouble())
            {
                if (PlayerCtl.LocalPlayer)
                {
                    PlayerCtl.AddChallengeNumber(ChallengeNumber.JUMP_UP_COUNT, 1);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        public override bool CanUseSkill ()
        {
            // A skill can start only from RUN or LAND.
            if (_characterState == CharacterState.RUN || _characterState == CharacterState.LAND)
            {
                return true;
            }
            return false;
        }

        public override void LateUpdate()
        {
            _encounterGroundUpdate = Physics2D.OverlapCircle(_groundCheckObject.position, _collisionGroundRadius, _whatIsGround);

            // A skill command raised during BEGIN, UP or DOWN is discarded in those states.
            if (_characterState == CharacterState.BEGIN || _characterState == CharacterState.UP
                || _characterState == CharacterState.DOWN)
            {
                _skillCommandUpdate = false;
            }

            switch (_characterState) 
            {
                case CharacterState.SKILL:
                {
                    // The base LateUpdate is skipped in SKILL, so the state timer is advanced
                    // here.
                    currentStateTime += Time.deltaTime;
                    LiJingSkillStating();
                }
                break;
                
                default:
                {
                    base.LateUpdate();
                }
                break;
            }

            // Runs after either branch, including after base.LateUpdate.
            ResetStateFlag();
        }

        public override void ChangeState(CharacterState state)
        {
            base.ChangeState(state);

            // Runs after base.ChangeState; LiJingSoundController picks the skill clip by reading
            // the character's CharacterState.
            if (state == CharacterState.SKILL)
            {
                if (null != _soundController)
                {
                    _soundController.PlayChangeStateSoundEffect();
                }
            }
        }

        protected void LiJingSkillStating()
        {  
            // The first matching check wins. Run-over comes first, then each hit flag, and every
            // hit flag is ignored while invincible. The skill finishes only when none of these
            // apply and the animation has ended.
            if (_runOver == true)
            {
                ChangeState(CharacterState.IDLE);
            }
            else if (_horseHitedUpdate == true && _invincibleFlag == false)
            {
                ChangeState(CharacterState.HORSE_HIT);
            }
            else if (_hitedByHuangUpdate == true && _invincibleFlag == false)
            {
                ChangeState(CharacterState.TALK);
            }
            else if (_flyAwayFlag == true && _invincibleFlag == false)
            {
                ChangeState(CharacterState.FLY_AWAY);
            }
            else if (_frogFlag == true && _invincibleFlag == false)
            {
                ChangeState(CharacterState.FROG_BACK);
            }
            else if (_fireFearFlag == true && _invincibleFlag == false)
            {
                ChangeState(CharacterState.FIRE_FEAR);
            }
            else if (_PKillFlag == true && _invincibleFlag == false)
            {
                ChangeState(CharacterState.P_KILL);
            }
            else if (_burnFlag == true && _invincibleFlag == false)
            {
                ChangeState(CharacterState.BURN);
            }
            else if (_catchSwordFlag == true && _invincibleFlag == false)
            {
                ChangeState(CharacterState.CATCH_SWORD);
            }
            else if (_hitedUpdate == true && _invincibleFlag == false)
            {
                ChangeState(CharacterState.HIT_ON_GROUND);
            }
            else if (_animationController.isAnimationEnd() == true)
            {
                // Only the local or AI-driven player reports LEAVE_HACK. The network message is
                // sent only when the interactive manager allows it, but ConditionMeet runs either
                // way.
                if (_playerController.LocalPlayer || _playerController.AIPlayer)
                {
                    if (Global.g_InteractiveManager().CanSendMessage() == true)
                    {
                        ValueMap valueMap = new ValueMap();
                        valueMap["userid"] = new Value(_playerController.UserID);
                        valueMap["x"] = new Value(this.gameObject.transform.position.x);
                        valueMap["y"] = new Value(this.gameObject.transform.position.y);
                        valueMap["condition_id"] = new Value((int)SkillConditions.LEAVE_HACK);
                        // circle is this player's circleNum from the game layer's PlayerInfo.
                        valueMap["circle"] = new Value(Global.g_GameLayer().PlayerInfo[PlayerCtl.UserID]["circleNum"].AsInt());
                        Singleton<NetManager>.getInstance().sendMessage(pb.PROTOCOL.CMD_CONDITION_SYNC, valueMap);
                    }
                    ConditionMeet(SkillConditions.LEAVE_HACK);
                }
                ChangeState(CharacterState.RUN);
            }
        }

        public float getSwordCatchTime()
        {
            return (float)CharacterAttr["SkillStunTime"].AsDouble();
        }

        /// <summary>
        /// Jump-up goes straight into the JUMP_UP state.
        /// </summary>
        public override void ChangeJumpUp()
        {
            ChangeState(CharacterState.JUMP_UP);
        }

        #endregion
    }
}
