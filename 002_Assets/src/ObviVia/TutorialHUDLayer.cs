/*
 * Tutorial overlay whose buttons each set the time scale back to 1, destroy the overlay, perform
 * the real HUD action and report the matching tutorial step to TutorialManager. showButton only
 * reveals the button object.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    public class TutorialHUDLayer : MonoBehaviour
    {
        public GameObject buttonObject;
        public GameObject layerObject;

        public void showButton()
        {
            this.buttonObject.SetActive(true);
        }

        public void JumpButtonPress()
        {
            // Setting timeScale back to 1 resumes normal game-time speed before the jump is
            // triggered.
            Time.timeScale = 1;
            Destroy(layerObject);
            Global.g_HUDLayer().Jump();
            TutorialManager.Instance.SendTutorialStep((int)Tutorial._5_JUMP_BUTTON);
        }

        public void ItemButtonPress()
        {
            Time.timeScale = 1;
            Destroy(this.layerObject);
            Global.g_HUDLayer().ItemButton.UseItem();
            TutorialManager.Instance.SendTutorialStep((int)Tutorial._6_ITEM_BUTTON);
        }

        public void SkillButtonPress()
        {
            Time.timeScale = 1;
            Destroy(this.layerObject);
            Global.g_HUDLayer().SkillButton.SkillPress();
            TutorialManager.Instance.SendTutorialStep((int)Tutorial._7_FIRE);
        }
    }
}
