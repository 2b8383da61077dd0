/*
 * Animation event that resets the boss-challenge panel's boss tap animation when it ends.
 */
using UnityEngine;

namespace ObviVia
{
public class BossTapAnimationEvent : MonoBehaviour {

    public void AnimationEnd()
    {
        Global.g_HUDLayer().ChallengeBoss.GetComponent<ChallengeBoss>().ResetTapBossAnimation();
    }
}
}
