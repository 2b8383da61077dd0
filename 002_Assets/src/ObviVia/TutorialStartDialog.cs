/*
 * On OK, destroys the dialog's parent object, reports CONFIRM_START and tells the tutorial game
 * layer to start.
 */
using UnityEngine;

namespace ObviVia
{
    public class TutorialStartDialog : BaseAlertDialog
    {
        public override void okButtonPressed()
        {
            base.okButtonPressed();

            // Destroy takes effect at the end of the frame, so the calls below still run.
            GameObject.Destroy(transform.parent.gameObject);

            TutorialManager.Instance.SendTutorialStep(TutorialStepType.CONFIRM_START);

            ((GameLayerTutorial)Global.g_GameLayer()).StartTutorialOK();
        }
    }
}
