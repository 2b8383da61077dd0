/*
 * Queen snake controller for the boss, identical except that InitChallenge is overridden to do
 * nothing.
 */
using UnityEngine;

namespace ObviVia
{
    public class BossQueenSnakePlayerController : QueenSnakePlayerController
    {
        public BossQueenSnakePlayerController() : base()
        {}

        public override void InitChallenge()
        {}
    }
}
