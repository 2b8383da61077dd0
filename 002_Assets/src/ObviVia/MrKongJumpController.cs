/*
 * Turns the jump button into up and down control while the character is in the SKILL state, and
 * otherwise passes presses to the normal jump. It also handles the roll button. Only local or AI
 * players send the flight direction and the roll to the interactive manager, and the roll is sent
 * before it is applied here.
 */
using UnityEngine;

namespace ObviVia
{
    // 孔雀熊飞行时, 跳跃键控制往上飞(按住)和往下落(松开)
    public class MrKongJumpController : JumpController
    {
        public override void PressBegin()
        {
            if (_role.CharacterState == CharacterState.SKILL)
            {
                SetUpOrDown(1);
                return;
            }
            base.PressBegin();
        }

        public override void PressEnd()
        {
            if (_role.CharacterState == CharacterState.SKILL)
            {
                SetUpOrDown(0);
                return;
            }
            base.PressEnd();
        }

        protected void SetUpOrDown(int upOrDown)
        {
            MrKongCharacter mrKong = _role as MrKongCharacter;
            if (mrKong == null)
            {
                return;
            }
            mrKong.UpOrDown = upOrDown;
            if (_role.PlayerCtl.LocalPlayer || _role.PlayerCtl.AIPlayer)
            {
                Global.g_InteractiveManager().MrKongFly(_role, upOrDown);
            }
        }

        // 变成球滚动
        public virtual void RollButtonPress()
        {
            MrKongCharacter mrKong = _role as MrKongCharacter;
            // A role that is not this character, or a failed CanRoll, stops here, so nothing is
            // sent and no power is spent.
            if (mrKong == null || !mrKong.CanRoll())
            {
                return;
            }
            if (_role.PlayerCtl.LocalPlayer || _role.PlayerCtl.AIPlayer)
            {
                Global.g_InteractiveManager().MrKongRoll(_role);
            }
            mrKong.Roll();
        }
    }
}
