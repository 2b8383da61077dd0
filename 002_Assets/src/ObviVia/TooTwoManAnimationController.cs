/*
 * In the SKILL state, plays businessCardAnimName once on track 0 without looping; all other states
 * use the base animation handling.
 */
using UnityEngine;

namespace ObviVia
{
	public class TooTwoManAnimationController : AnimationController
	{
		public string businessCardAnimName;
		public override void ChangeAnimation(CharacterState state)
		{
			if (state == CharacterState.SKILL) {
				m_skeletonAnimation.state.SetAnimation(0, businessCardAnimName, false);
			} else {
				base.ChangeAnimation(state);
			}
		}
	}
}
