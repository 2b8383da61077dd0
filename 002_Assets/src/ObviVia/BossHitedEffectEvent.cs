/*
 * Animation event that tells the boss-challenge panel this hit effect has finished.
 */
using UnityEngine;

namespace ObviVia
{
public class BossHitedEffectEvent : MonoBehaviour {

    public void TapEnd()
    {
        Global.g_HUDLayer().ChallengeBoss.GetComponent<ChallengeBoss>().BossHitedEffectEnd(gameObject);
    }
}
}
