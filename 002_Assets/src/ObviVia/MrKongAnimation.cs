/*
 * Picks Spine animations for MrKong's SKILL and ROLL states. For the boss, SKILL plays a one-shot
 * freeze or flame trap animation when BossMrKongState is ICE_WALL or FIRE, and the looping skill
 * animation otherwise. Every other state defers to the base controller.
 */
using UnityEngine;
using Spine;

namespace ObviVia 
{
	public class MrKongAnimation : AnimationController 
	{
		public string skillAnimName = null;
		public string rollAnimName = null;
        public string useFreezeTrapAnimName = null;
        public string useFlameTrapAnimName = null;
		#region Lifecycle
	
		////////////////////////////////////////////
		//            Lifecycle
		////////////////////////////////////////////

        public override void ChangeAnimation(CharacterState state)
        {
            if (state == CharacterState.SKILL)
            {
                if (_baseCharacter is BossMrKongCharacter)
                {
                    // The boss state read here is the value copied from the skill controller in
                    // BossMrKongCharacter.LateUpdate.
                    BossMrKongSkillState bossState = (_baseCharacter as BossMrKongCharacter).BossMrKongState;

                    if (bossState == BossMrKongSkillState.SKILL_STATE_ICE_WALL)
                    {
                        // The trap animations play once so that isAnimationEnd can end
                        // UseFreezeTrapStating and UseFlameTrapStating.
                        m_skeletonAnimation.state.SetAnimation(0, useFreezeTrapAnimName, false);
                    }
                    else if (bossState == BossMrKongSkillState.SKILL_STATE_FIRE)
                    {
                        m_skeletonAnimation.state.SetAnimation(0, useFlameTrapAnimName, false);
                    }
                    else
                    {
                        m_skeletonAnimation.state.SetAnimation(0, skillAnimName, true);
                    }
                }
                else
                {
                    m_skeletonAnimation.state.SetAnimation(0, skillAnimName, true);
                }
            }
            else if (state == CharacterState.ROLL)
            {
                m_skeletonAnimation.state.SetAnimation(0, rollAnimName, false);
            }
            else
            {
                base.ChangeAnimation(state);
            }
        }

		#endregion
	}
}
