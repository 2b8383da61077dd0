/*
 * Shows the rocket fist cooldown and enables or disables its button, reading all values from the
 * local player as a NaTaNewPlayerController. A press is forwarded to that controller's
 * RocketFistCommand, but only when the local player is that type. Every frame, Update writes the
 * remaining time to a label. The button becomes interactable only once the cooldown rate reaches 1
 * and CanUseRocketFist is true.
 */
using UnityEngine;


/*
 * 熔浆火箭拳技能按钮
 * */


namespace ObviVia
{
    public class RocketFistSkillButton : MonoBehaviour
    {
        //技能按钮
        public UnityEngine.UI.Button _skillButton;

        //冷却时间剩余
        public tk2dTextMesh _cdTime;

        public void RocketFistButtonPress()
        {
            PlayerController playerController = Global.g_GameLayer().GetLocalPlayer();
            // Presses from a local player of any other controller type are ignored.
            if( playerController is NaTaNewPlayerController )
            {
                ( playerController as NaTaNewPlayerController ).RocketFistCommand.RocketFistButtonPress();
            }
        }

        void Update()
        {
            // Rounds up, so 2.3 seconds left shows "3" and the label only reaches "0" once no time
            // remains.
            int leftTime = (int)Mathf.Ceil(( Global.g_GameLayer().GetLocalPlayer() as NaTaNewPlayerController ).GetRocketFistCoolDownTime());
            _cdTime.text = leftTime + string.Empty;
            float rate = ( Global.g_GameLayer().GetLocalPlayer() as NaTaNewPlayerController ).GetRocketFistCoolDownRate();
            // Both the finished cooldown and CanUseRocketFist are required before the button is
            // enabled.
            if( rate >= 1.0f && ( Global.g_GameLayer().GetLocalPlayer() as NaTaNewPlayerController ).CanUseRocketFist() )
            {
                if( _skillButton.IsInteractable() == false )
                {
                    _skillButton.interactable = true;
                }
                if( _cdTime.gameObject.activeSelf == true )
                {
                    _cdTime.gameObject.SetActive(false);
                }
            }
            else
            {
                if( _skillButton.IsInteractable() == true )
                {
                    _skillButton.interactable = false;
                }
                if( _cdTime.gameObject.activeSelf == false )
                {
                    _cdTime.gameObject.SetActive(true);
                }
            }

            // If the cooldown is done but CanUseRocketFist is false, the else branch above has
            // just shown the label. This block hides it again, so the button stays disabled with
            // no countdown visible.
            if( rate >= 1.0f )
            {
                if( _cdTime.gameObject.activeSelf == true )
                {
                    _cdTime.gameObject.SetActive(false);
                }
            }
        }

    }
}
