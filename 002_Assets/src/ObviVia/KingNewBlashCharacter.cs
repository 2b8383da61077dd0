/*
 * Character whose SKILL state is a timed sprint that ends in a burn blast. Setup copies
 * SprintSpeed and SprintTime from the character config; FixedUpdate forces the horizontal speed
 * while sprinting, and LateUpdate sends the SKILL state to SprintStating instead of the base
 * handling. When SprintTime has passed, a local or AI owner shows the burn skill and reports the
 * blast under one running id, and every copy of the character returns to its normal state.
 * GenerateBurnItem spawns the pooled burn item carrying that id and the owner's user id.
 */
using UnityEngine;

namespace ObviVia
{
    // 国王: 技能是点火冲刺, 冲刺结束时爆炸, 烧到附近的玩家
    public class KingNewBlashCharacter : BaseCharacter
    {
        public override void SetupCharacterPropAndAttr()
        {
            base.SetupCharacterPropAndAttr();

            ValueMap valueMap = Singleton<DataManager>.getInstance().getCharacterProp(_characterName);
            if (null == valueMap)
            {
                Debug.LogError("Player conf not found ! " + gameObject.name);
            }

            // Both values are copied as they stand from the config entry's CharacterAttr map.
            CharacterAttr["SprintSpeed"] = valueMap["CharacterAttr"].AsValueMap()["SprintSpeed"];
            CharacterAttr["SprintTime"] = valueMap["CharacterAttr"].AsValueMap()["SprintTime"];
        }

        public override void Awake()
        {
            // The animation controller and its skeleton are wired up before base.Awake, so they
            // are already in place for anything it does.
            _animationController = GetComponent<AnimationController>();
            _animationController.SkeletonAnimation = GetComponent<SkeletonAnimation>();
            base.Awake();
        }

        public override void FixedUpdate()
        {
            base.FixedUpdate();

            if (IsSprinting() && _rigidbody != null)
            {
                Vector2 velocity = Rigidbody.velocity;
                // Sprint speed replaces x, then NormalStateSpeed may still adjust it and a
                // disabled EnableVelocityX zeroes it; y is kept from the rigidbody.
                velocity.x = (float)CharacterAttr["SprintSpeed"].AsDouble();
                NormalStateSpeed(ref velocity);
                if (!Global.g_PlayerManager().EnableVelocityX)
                {
                    velocity.x = 0;
                }
                Rigidbody.velocity = velocity;
            }
        }

        // 是否正在点火冲刺
        protected virtual bool IsSprinting()
        {
            return _characterState == CharacterState.SKILL;
        }

        public override void LateUpdate()
        {
            // The ground check runs before the switch, so it is fresh in both branches.
            _encounterGroundUpdate = Physics2D.OverlapCircle(_groundCheckObject.position, _collisionGroundRadius, _whatIsGround);

            switch (_characterState)
            {
                case CharacterState.SKILL:
                {
                    // In SKILL the base LateUpdate is skipped and only these three steps run.
                    BeforeLateUpdate();
                    SprintStating();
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

            if (state == CharacterState.SKILL)
            {
                if (null != _soundController)
                {
                    _soundController.PlayChangeStateSoundEffect();
                }
            }
        }

        // 冲刺: 被打断就不会爆炸, 冲刺完了爆炸
        protected void SprintStating()
        {
            // A run over goes to IDLE; a hit while sprinting is left to CheckHitedState and skips
            // the blast; otherwise the blast waits until currentStateTime reaches SprintTime.
            if (_runOver)
            {
                ChangeState(CharacterState.IDLE);
            }
            else if (CheckHitedState())
            {
            }
            else if (currentStateTime >= CharacterAttr["SprintTime"].AsDouble())
            {
                if (_playerController.LocalPlayer || _playerController.AIPlayer)
                {
                    // The id joins the item-use time and the user id, so 12 and 1005 give
                    // "12_1005", and the shown skill and the reported blast share it.
                    string runningId = Global.g_GameLayer().CurrentItemUseTime + "_" + _playerController.UserID;
                    Global.g_GameLayer().ShowSkillItem(this, SkillType.BURN, runningId);
                    Global.g_InteractiveManager().KingNewBlashBoom(this, runningId);
                }
                // This runs for remote copies too, so they leave the sprint on time even though
                // only the owner reports the blast.
                ChangeToNormalState();
            }
        }

        // 爆炸时生成烧人的子弹
        public void GenerateBurnItem(string skilluid, Transform parentTrans)
        {
            GameObject item = Global.g_GameLayer().GetSkillItemFromPool(SkillType.BURN);
            // The position is set before parenting; assigning transform.parent keeps the world
            // position, so the item stays on the character.
            item.transform.position = transform.position;
            item.transform.parent = parentTrans;

            AttackItem attackItem = item.GetComponent<AttackItem>();
            attackItem.ItemUID = skilluid;
            attackItem.UserID = _playerController.UserID;
            // Id and owner are set before Active, so the item is tagged by the time it starts.
            attackItem.Active();
        }
    }
}
