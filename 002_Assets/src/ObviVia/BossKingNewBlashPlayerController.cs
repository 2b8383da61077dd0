/*
 * Boss king's player controller; it overrides InitChallenge to do nothing.
 */
using UnityEngine;

namespace ObviVia
{
    public class BossKingNewBlashPlayerController : PlayerController
    {
        public override void InitChallenge()
        {
        }
    }
}
