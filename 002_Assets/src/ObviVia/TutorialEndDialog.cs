/*
 * Ends the tutorial on OK. It restores normal time scale, reports the COMPLETE_WATCHING step,
 * shows the loading object, marks the player as coming from the tutorial and loads the UI scene.
 */
using UnityEngine;

namespace ObviVia
{
    public class TutorialEndDialog : BaseAlertDialog
    {
        public override void okButtonPressed()
        {
            base.okButtonPressed();
            
            Time.timeScale = 1.0f;
            TutorialManager.Instance.SendTutorialStep (TutorialStepType.COMPLETE_WATCHING);
            Global.g_PlayerManager().LoadingUIObject.SetActive(true);
            Singleton<PlayerManager>.getInstance().IsFromTutorial = true;
            UIScene.LoadUIScene();
        }
    }
}
