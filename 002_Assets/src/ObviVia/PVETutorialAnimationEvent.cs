/*
 * At the end of the tutorial animation, this starts the game countdown and hides this object. When
 * the come-in animation ends, it sets the flag on PVETutorial.
 */
using UnityEngine;

namespace ObviVia {
    public class PVETutorialAnimationEvent : MonoBehaviour
    {


        public void TutorialAnimationEnd()
        {
            Global.g_HUDLayer().ShowGameStartCountDown();
            this.gameObject.SetActive(false);
        }

        public void ComeInAnimationEnd()
        {
            this.transform.GetComponent<PVETutorial>().ComeInAnimationEnd = true;
        }


    }
}
