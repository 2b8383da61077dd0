/*
 * At the end of a tap, the ChallengeBoss on the HUD is told, and this effect object is passed to
 * it. The start of a tap does nothing.
 */
using UnityEngine;

namespace ObviVia
{
    public class TapEffectEvent : MonoBehaviour {

      

        public void TapEnd()
        {
            Global.g_HUDLayer().ChallengeBoss.GetComponent<ChallengeBoss>().TapEffectEnd(this.gameObject);
        }

        public void TapBegin()
        {
            
        }

    }
}
