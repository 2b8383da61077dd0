/*
 * In the SKILL state, plays summonRainAnimName once on track 0 without looping; all other states
 * use the base animation handling.
 */
using UnityEngine;

namespace ObviVia
{
	public class WuWaAnimationController : AnimationController
	{
		public string summonRainAnimName;
		
		public override void ChangeAnimation(CharacterState state)
		{
			if (state == CharacterState.SKILL) {
				m_skeletonAnimation.state.SetAnimation(0, summonRainAnimName, false);
			} else {
				base.ChangeAnimation(state);
			}
		}
	}
}
