/*
 * Shows the skill UI's JoyStick only while the character is in the SKILL state. InitJoyStack hides
 * it at first, and Update keeps it in step every frame.
 */
using UnityEngine;

namespace ObviVia
{
    // 孔雀熊的技能: 飞行时显示摇杆, 摇杆控制上下
    public class MrKongSkillController : SkillController
    {
        protected GameObject _joyStick;

        // 技能UI生成后由HUD调用
        public void InitJoyStack()
        {
            Transform joyStick = Global.g_HUDLayer().CharacterSkillUIObject.transform.FindChild("JoyStick");
            if (joyStick != null)
            {
                _joyStick = joyStick.gameObject;
                _joyStick.SetActive(false);
            }
        }

        public virtual void Update()
        {
            if (_joyStick == null)
            {
                return;
            }
            bool flying = _role.CharacterState == CharacterState.SKILL;
            // SetActive is called only when the state differs from the current visibility.
            if (_joyStick.activeSelf != flying)
            {
                _joyStick.SetActive(flying);
            }
        }
    }
}
