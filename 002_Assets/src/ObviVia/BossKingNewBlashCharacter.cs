/*
 * Extends the king character for boss play. It reads the skill ID from BossSkillController on
 * every LateUpdate. Non-skill frames and the sprint skill run the inherited LateUpdate. The trap,
 * nuclear and dart skills each spawn one item and return to normal state in the same frame. It
 * also copies trap and nuclear timings from the character config, adds a timed speed boost, and
 * ignores some item types.
 */
using UnityEngine;

namespace ObviVia
{
    // BOSS国王: 除了点火冲刺, 还会放陷阱、核弹和往后扔飞镖
    public class BossKingNewBlashCharacter : KingNewBlashCharacter
    {
        // BOSS的技能ID, 与BossAI配置的SkillId一一对应
        protected const int SKILL_STATE_USE_TRAP = 1;
        protected const int SKILL_STATE_USE_NUCLEAR = 2;
        protected const int SKILL_STATE_SPRINT = 3;
        protected const int SKILL_STATE_USE_DART = 4;

        /// <summary>
        /// A copy of BossSkillController.SkillID, refreshed at the start of each LateUpdate;
        /// IsSprinting reads it.
        /// </summary>
        protected int _bossSkillState;

        public float GetTrapLifeTime()
        {
            // These three getters read entries that SetupCharacterPropAndAttr copies in, so they
            // need that call to have run first.
            return (float)CharacterAttr["TrapLifeTime"].AsDouble();
        }

        public float GetTrapLayDownTime()
        {
            return (float)CharacterAttr["TrapLayDown"].AsDouble();
        }

        public float GetNuclearLayDownTime()
        {
            return (float)CharacterAttr["NuclearLayDown"].AsDouble();
        }

        public override void SetupCharacterPropAndAttr()
        {
            base.SetupCharacterPropAndAttr();

            ValueMap valueMap = Singleton<DataManager>.getInstance().getCharacterProp(_characterName);
            if (null == valueMap)
            {
                Debug.LogError("Player conf not found ! " + gameObject.name);
            }

            // Copies the three timing keys from the config's CharacterAttr sub-map into this
            // character's attributes.
            CharacterAttr["TrapLifeTime"] = valueMap["CharacterAttr"].AsValueMap()["TrapLifeTime"];
            CharacterAttr["TrapLayDown"] = valueMap["CharacterAttr"].AsValueMap()["TrapLayDown"];
            CharacterAttr["NuclearLayDown"] = valueMap["CharacterAttr"].AsValueMap()["NuclearLayDown"];
        }

        public override float ComputeCurrentForwardSpeed()
        {
            // Each call subtracts the frame time from the timer. With 2 seconds left and
            // BossSpeedUp 3, the base speed gets +3 until the timer reaches zero.
            _playerController.BossSpeedUpTime -= Time.deltaTime;
            if (_playerController.BossSpeedUpTime <= 0)
            {
                return base.ComputeCurrentForwardSpeed();
            }

            return base.ComputeCurrentForwardSpeed() + _playerController.BossSpeedUp;
        }

        protected override bool IsSprinting()
        {
            return _characterState == CharacterState.SKILL && _bossSkillState == SKILL_STATE_SPRINT;
        }

        public override void LateUpdate()
        {
            // Ground contact is updated before the branch, so both paths see a fresh value.
            _encounterGroundUpdate = Physics2D.OverlapCircle(_groundCheckObject.position, _collisionGroundRadius, _whatIsGround);
            _bossSkillState = (_skillController as BossSkillController).SkillID;

            // The sprint skill is left to the inherited LateUpdate; IsSprinting reports it as
            // sprinting there.
            if (_characterState != CharacterState.SKILL || _bossSkillState == SKILL_STATE_SPRINT)
            {
                base.LateUpdate();
                return;
            }

            BeforeLateUpdate();
            // The spawn id joins the current item use time and the user id; use time 12 and user 7
            // give "12_7".
            string runningId = Global.g_GameLayer().CurrentItemUseTime + "_" + _playerController.UserID;
            switch (_bossSkillState)
            {
                case SKILL_STATE_USE_TRAP:
                {
                    Global.g_GameLayer().ShowItem(this, ItemType.TRAP, runningId, 0, 0);
                }
                break;

                case SKILL_STATE_USE_NUCLEAR:
                {
                    Global.g_GameLayer().ShowSkillItem(this, SkillType.NUCLEAR, runningId);
                }
                break;

                case SKILL_STATE_USE_DART:
                {
                    Global.g_GameLayer().ShowItem(this, ItemType.EXTRA_DART, runningId, 0, 0);
                }
                break;
            }
            // The state returns to normal in the same frame, so each of these skills spawns
            // exactly one item per trigger. An unknown ID goes straight back to normal.
            ChangeToNormalState();
            AfterLateUpdate();
        }

        public override bool CanCounterItem(string type)
        {
            if (type == "trap")
            {	// 不会中自己的陷阱
                return false;
            }
            return base.CanCounterItem(type);
        }

        public override bool CanCounterSkillItem(string type)
        {
            // Frog and rice cooker skill items have no effect on this boss.
            if (type == "frogitem" || type == "ricecooker")
            {
                return false;
            }
            return base.CanCounterSkillItem(type);
        }
    }
}
