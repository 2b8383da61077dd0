/*
 * Overrides InitChallenge with an empty body, so the boss sets up no challenge.
 */
using UnityEngine;

namespace ObviVia
{
    public class BossMrKongPlayerController : MrKongPlayerController
    {
        public override void InitChallenge()
        {
        }
    }
}
