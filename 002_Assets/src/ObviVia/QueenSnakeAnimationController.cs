/*
 * Ignores SKILL, leaving whatever clip is playing, and passes every other state to
 * AnimationController.
 */
using UnityEngine;

using Spine;
using Spine.Unity;

namespace ObviVia
{
	public class QueenSnakeAnimationController : AnimationController {

        public QueenSnakeAnimationController() : base()
        {}

        public override void ChangeAnimation(CharacterState state)
        {
            if (state == CharacterState.SKILL) {
                return;
            } else {
                base.ChangeAnimation(state);
            }
        }
    }
}
