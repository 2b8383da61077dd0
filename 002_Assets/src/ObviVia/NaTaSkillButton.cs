/*
 * Adds a second skill button and its own cooldown fill on top of the base skill button for this
 * character. Start runs the base setup first and then looks up the second cooldown image and
 * second button under _skillObject, hiding that button. Each frame, Update copies the player
 * controller's extra charge rate into the second fill and shows the second button only while that
 * rate is at least 1, playing the energy-full sound when it first appears. SecSkillPress forwards
 * a press to the current character, and the four NaTaSkillButton* methods only set animator flags
 * or hide buttons.
 */
using UnityEngine;
using UnityEngine.UI;

/*
 * 纳塔的技能1的按钮
 * */
namespace ObviVia
{
    public class NaTaSkillButton : BaseCharacterSkillButton
    {
        //技能2的按钮
        protected GameObject _secSkillButton;

        //技能2按钮的动画
        protected Animator _secSkillButtonAnimator;

        //CD图组件
        protected Image _cdImageComponentTwo;

        //技能2按钮的按钮脚本
        protected Button _secButtonScript;

        public override void Start()
        {
            base.Start();
            InitNaTaSkill();
        }
        private void InitNaTaSkill()
        {
            // The fill starts empty; Update overwrites it every frame with the extra charge rate.
            _cdImageComponentTwo = _skillObject.transform.FindChild("cd_2").GetComponent<Image>();

            _cdImageComponentTwo.fillAmount = 0;

            // The child name is the player controller's GameObject name plus "SecSkill", so a
            // controller object named "NaTa" needs a child "NaTaSecSkill" under _skillObject.
            _secSkillButton = _skillObject.transform.FindChild(m_hudLayer.PlayerController.gameObject.name + "SecSkill").gameObject;
            _secSkillButtonAnimator = _secSkillButton.GetComponent<Animator>();

            // Kept hidden until Update sees the extra charge reach 1.
            _secSkillButton.SetActive(false);

            _secButtonScript = _secSkillButton.GetComponent<Button>();
        }

        /// <summary>
        /// 按下技能2按钮时执行的函数
        /// </summary>
        public void SecSkillPress()
        {
            // Presses are dropped while the inherited _buttonScript is not interactable.
            if( !_buttonScript.interactable )
            {
                return;
            }

            _secSkillButtonAnimator.SetBool("buttonPress", true);

            // The presence test looks for SkillController, while the call itself fetches
            // NaTaNewSkillController from the same character.
            if( m_hudLayer.PlayerController.getCurrentCharacter().GetComponent<SkillController>() )
            {
                m_hudLayer.PlayerController.getCurrentCharacter().GetComponent<NaTaNewSkillController>().SecSkill();
            }
        }

        /// <summary>
        /// Update this instance.
        /// </summary>
        public override void Update()
        {
            base.Update();

            //计算第二CD
            float extra_rate = ( m_hudLayer.PlayerController as NaTaNewPlayerController).getExtraChargeRate();
            // fillAmount runs from 0 to 1, so a rate of 0.25 shows a quarter-filled image.
            _cdImageComponentTwo.fillAmount = extra_rate;

            //如果满了，就切换UI
            if( extra_rate >= 1.0f )
            {
                // The sound plays only if it is not already playing and the button is still
                // hidden, which is the frame the charge first reaches 1; once the button is shown
                // below, later frames skip the sound.
                if( Global.g_SoundManager().IsPlaySoundEffect(gameObject, _energyFullSound) == false )
                {
                    if( _secSkillButton.activeSelf == false )
                    {
                        Global.g_SoundManager().PlaySceneSoundEffect(gameObject, _energyFullSound);
                    }
                }

                if( _secSkillButton.activeSelf == false )
                {
                    _secSkillButton.SetActive(true);
                }
            }
            else
            {
                // Dropping below 1 hides the second button again.
                if( _secSkillButton.activeSelf == true )
                {
                    _secSkillButton.SetActive(false);
                }
            }
        }

        /// <summary>
        /// 影响状态按钮的时候执行
        /// </summary>
        public void NaTaSkillButtonPressBegin()
        {
            _secSkillButtonAnimator.SetBool("buttonPress", false);
        }
        public void NaTaSkillButtonPressEnd()
        {            
            // Hides the second button and sets the animator's "buttonNormal" flag.
            _secSkillButton.SetActive(false);
            _secSkillButtonAnimator.SetBool("buttonNormal", true);
        }

        public void NaTaSkillButtonPowerBegin()
        {
            // Hides the first skill button (_skillButton from the base class), not the second one.
            _skillButton.SetActive(false);
        }
        public void NaTaSkillButtonPowerEnd()
        {
            _secSkillButtonAnimator.SetBool("buttonNormal", true);
        }
    }
}
