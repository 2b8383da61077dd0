/*
 * Makes this character's skill button forward presses to the current character's SkillController.
 * It also stops the base class from hiding the button while the character is in its skill state.
 * SkillPress ignores presses when the Button on _skillButton is not interactable; otherwise it
 * sets "buttonPress" and calls Skill. DisableSkillButton re-shows the button and returns early
 * when the character state is SKILL, and defers to the base class otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

/*
 * 启娃的技能按钮
 * */
namespace ObviVia
{
    public class QiWaSkillButton : BaseCharacterSkillButton
    {
        public override void Start()
        {
            base.Start();
        }

        /// <summary>
        /// 技能按下执行
        /// </summary>
        public override void SkillPress()
        {
            if( !_skillButton.GetComponent<Button>().interactable )
            {
                return;
            }

            _skillButtonAnimator.SetBool("buttonPress", true);

            // Skill is called only if the current character has a SkillController.
            if( m_hudLayer.PlayerController.getCurrentCharacter().GetComponent<SkillController>() )
            {
                m_hudLayer.PlayerController.getCurrentCharacter().GetComponent<SkillController>().Skill();
            }
        }

        /// <summary>
        /// 技能结束按下执行
        /// </summary>
        public override void SkillButtonPressEnd()
        {
            _skillButtonAnimator.SetBool("buttonNormal", true);
        }

        /// <summary>
        /// Hides the button directly, without the skill-state check that DisableSkillButton
        /// applies.
        /// </summary>
        public void NotifyDisableSkillButton()
        {
            _skillButton.SetActive(false);
        }
        public override void DisableSkillButton()
        {
            QiwaCharacter qiwaCharacter = Global.g_HUDLayer().PlayerController.getCurrentCharacter() as QiwaCharacter;
            if( qiwaCharacter.CharacterState == CharacterState.SKILL )
            {
                if( _skillButton.activeSelf == false )
                {
                    _skillButton.SetActive(true);
                }
                return;
            }

            // The base disable logic runs only outside the SKILL state.
            base.DisableSkillButton();
        }
    }
}
