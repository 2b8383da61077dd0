/*
 * Plays a named, non-looping skill animation on track 0 for the SKILL state and leaves every other
 * state to the base controller.
 */
using UnityEngine;

namespace ObviVia
{
    public class LiJingAnimationController : AnimationController
    {
        public string skillAnimName = "skill";

        public override void ChangeAnimation(CharacterState state)
        {
            if (state == CharacterState.SKILL)
            {
                m_skeletonAnimation.state.SetAnimation(0, skillAnimName, false);
            }
            else
            {
                base.ChangeAnimation(state);
            }
        }
    }
}
