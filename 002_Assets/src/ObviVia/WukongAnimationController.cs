/*
 * Leaves the current animation as it is on SKILL and passes every other state to the base
 * controller.
 */
using UnityEngine;

namespace ObviVia
{
	public class WukongAnimationController : AnimationController
	{

		public string skillAnimName;
		public string doubleUpName;

		protected WuKongCharacter  character;
		
		public WukongAnimationController():base()
		{	
		}
		
		public override void Awake()
		{
			base.Awake();
			character = gameObject.GetComponent<WuKongCharacter>();
		}
		
		public override void ChangeAnimation( CharacterState state )
		{
			switch( state )
			{
			// In SKILL the character swaps to a dog form instead of animating.
			case CharacterState.SKILL:
				break;
			default:
				base.ChangeAnimation(state);
				break;
			}
		}
	}
}
