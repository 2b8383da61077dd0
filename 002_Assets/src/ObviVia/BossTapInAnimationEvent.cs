/*
 * Animation event that reports the end of the boss tap-in animation to the boss-challenge panel.
 */
using UnityEngine;

namespace ObviVia
{
public class BossTapInAnimationEvent : MonoBehaviour {

    public void BossTapInEnd()
    {
        Global.g_HUDLayer().ChallengeBoss.GetComponent<ChallengeBoss>().BossTapInEnd();
    }
}
}
