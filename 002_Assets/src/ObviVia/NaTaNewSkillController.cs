/*
 * Drives NaTa's slap and rocket-fist skills. The button handlers check charge or cooldown on the
 * NaTa player controller before they switch the character state. The Display methods replay a
 * skill that another player used, and they skip those checks.
 */
using UnityEngine;

namespace ObviVia
{
    // 纳塔的技能: 技能1冲刺, 技能2拍人, 火箭拳
    public class NaTaNewSkillController : SkillController
    {
        // 技能2: 第二段能量充满才能用
        public virtual void SecSkill()
        {
            NaTaNewPlayerController playerController = _role.PlayerCtl as NaTaNewPlayerController;
            NaTaNewCharacter nata = _role as NaTaNewCharacter;
            if (playerController == null || nata == null)
            {
                return;
            }
            // The slap needs the extra charge rate to reach 1.0 and the character to allow
            // attacking; if either fails, the press is ignored.
            if (playerController.getExtraChargeRate() >= 1.0f && nata.CanUseAttack())
            {
                _role.ChangeState(CharacterState.SLAP);
            }
        }

        // 其他玩家放了技能2
        public virtual void DisplayNataSlap()
        {
            if (_role.CharacterState != CharacterState.SLAP)
            {
                _role.ChangeState(CharacterState.SLAP);
            }
        }

        public virtual void RocketFistButtonPress()
        {
            NaTaNewPlayerController playerController = _role.PlayerCtl as NaTaNewPlayerController;
            if (playerController == null || !playerController.CanUseRocketFist())
            {
                return;
            }
            // The cooldown is reset and the interactive manager is told before the character
            // enters ROCKETFIST.
            playerController.ResetRocketFistCoolDown();
            Global.g_InteractiveManager().DisplayNaTaNewRocketFistSkill(_role);
            _role.ChangeState(CharacterState.ROCKETFIST);
        }

        // 其他玩家出了火箭拳
        public virtual void DisplayRocketFistSkill()
        {
            // The guard keeps a repeated notice from re-entering a state the character is already
            // in.
            if (_role.CharacterState != CharacterState.ROCKETFIST)
            {
                _role.ChangeState(CharacterState.ROCKETFIST);
            }
        }
    }
}
