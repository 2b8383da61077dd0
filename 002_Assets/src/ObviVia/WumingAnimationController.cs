/*
 * Plays a one-shot Spine skill animation on track 0, choosing the airborne version when the
 * character is off the ground, and passes other states to the base controller.
 */
using UnityEngine;

namespace ObviVia
{
	public class WumingAnimationController : AnimationController
	{	
		public string skillAnimName;

		public string skySkillAnimName;

		private WumingCharacter  character;
		
		public WumingAnimationController():base()
		{	
		}
		
		public override void Awake()
		{
			base.Awake();
			character = gameObject.GetComponent<WumingCharacter>();
		}

		public override void ChangeAnimation( CharacterState state )
		{
			switch( state )
			{
			case CharacterState.SKILL:
				// IsSky is refreshed by WumingCharacter.LateUpdate from its ground check.
				if( character.IsSky )
				{
					m_skeletonAnimation.state.SetAnimation(0,skySkillAnimName,false);
				}
				else
				{
					m_skeletonAnimation.state.SetAnimation(0,skillAnimName,false);
				}
				break;
			default:
				base.ChangeAnimation(state);
				break;
			}
		}
	}
}
