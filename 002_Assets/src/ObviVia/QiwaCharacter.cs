/*
 * Qiwa character whose skill is a sub-state machine within CharacterState.SKILL. BEND stops
 * forward motion for _bendTime, JET flies level at JetSpeed for JetTime, and LAND waits for ground
 * contact before switching to the LAND state. FixedUpdate applies each sub-state's velocity,
 * LateUpdate runs the transitions on the shared currentStateTime, and every ChangeState call
 * resets the sub-state.
 */
using UnityEngine;

namespace ObviVia
{
    // 启娃: 技能是弯腰蓄力, 然后向前喷射飞行, 时间到了落下来
    public class QiwaCharacter : BaseCharacter
    {
        protected QiWaSkillState _qiWaSkillState = QiWaSkillState.SKILL_STATE_NULL;

        public float _bendTime = 0.3f;      // 弯腰蓄力的时间

        public QiwaCharacter() : base()
        {}

        public override void SetupCharacterPropAndAttr()
        {
            base.SetupCharacterPropAndAttr();

            ValueMap propValueMap = Singleton<DataManager>.getInstance().getCharacterProp(_characterName);
            if (propValueMap == null) {
                Debug.LogError("Player conf not found ! " + gameObject.name);
            }

            // JetSpeed and JetTime are copied from config for FixedUpdate and QiWaSkillStating.
            CharacterAttr["JetSpeed"] = propValueMap["CharacterAttr"].AsValueMap()["JetSpeed"];
            CharacterAttr["JetTime"] = propValueMap["CharacterAttr"].AsValueMap()["JetTime"];
        }

        public override void Awake()
        {
            _animationController = GetComponent<AnimationController>();
            _animationController.SkeletonAnimation = GetComponent<SkeletonAnimation>();
            base.Awake();
        }

        public override void FixedUpdate()
        {
            base.FixedUpdate();

            // Outside SKILL, base.FixedUpdate's velocity stands unchanged.
            if (_characterState != CharacterState.SKILL || _rigidbody == null) {
                return;
            }

            Vector2 velocity = Rigidbody.velocity;
            if (_qiWaSkillState == QiWaSkillState.SKILL_STATE_BEND) {
                // BEND zeroes only x; y is left to physics, so the character can still fall.
                velocity.x = 0;
            }
            else if (_qiWaSkillState == QiWaSkillState.SKILL_STATE_JET) {
                velocity.x = (float)CharacterAttr["JetSpeed"].AsDouble();
                // Whatever NormalStateSpeed does to y is overwritten with 0 right after, so the
                // jet flies level while x can still be adjusted.
                NormalStateSpeed(ref velocity);
                velocity.y = 0;
            }
            else {
                // The LAND and NULL sub-states use normal speed handling.
                NormalStateSpeed(ref velocity);
            }
            Rigidbody.velocity = velocity;
        }

        public override void LateUpdate()
        {
            //避免实时检测状态和逆时针切换父物体的时候导致的状态突变
            _encounterGroundUpdate = Physics2D.OverlapCircle(_groundCheckObject.position, 
                                                                   _collisionGroundRadius, 
                                                                   _whatIsGround);

            switch (_characterState) {
            case CharacterState.SKILL:
                // In SKILL, base.LateUpdate is bypassed and only its Before and After hooks run
                // around the skill logic.
                BeforeLateUpdate();
                QiWaSkillStating();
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

            if (state == CharacterState.SKILL) {
                // Entering SKILL always starts at BEND; any other state sets NULL.
                _qiWaSkillState = QiWaSkillState.SKILL_STATE_BEND;
                if (_soundController != null) {
                    _soundController.PlayChangeStateSoundEffect();
                }
            }
            else {
                _qiWaSkillState = QiWaSkillState.SKILL_STATE_NULL;
            }
        }

        protected void QiWaSkillStating()
        {
            // _runOver ends the skill into IDLE before any other check.
            if (_runOver) {
                ChangeState(CharacterState.IDLE);
                return;
            }
            // When CheckHitedState returns true, no sub-state transition is checked this frame.
            if (CheckHitedState()) {
                return;
            }

            switch (_qiWaSkillState) {
            case QiWaSkillState.SKILL_STATE_BEND:
                // Resetting currentStateTime here makes JetTime count from the start of the jet.
                // With _bendTime 0.3 and JetTime 1.0, the jet ends when the reset timer reaches
                // 1.0.
                if (currentStateTime >= _bendTime) {
                    _qiWaSkillState = QiWaSkillState.SKILL_STATE_JET;
                    currentStateTime = 0;
                }
                break;
            case QiWaSkillState.SKILL_STATE_JET:
                if (currentStateTime >= CharacterAttr["JetTime"].AsDouble()) {
                    // The timer is not reset here, because LAND waits on ground contact rather
                    // than time.
                    _qiWaSkillState = QiWaSkillState.SKILL_STATE_LAND;
                }
                break;
            case QiWaSkillState.SKILL_STATE_LAND:
                if (_encounterGroundUpdate) {
                    // ChangeState to LAND also sets the sub-state back to NULL.
                    ChangeState(CharacterState.LAND);
                }
                break;
            default:
                // A NULL sub-state inside SKILL returns to normal through ChangeToNormalState.
                ChangeToNormalState();
                break;
            }
        }
    }
}
