/*
 * Starts the skill when the role allows it, rolling the dog type before showing the skill; _role
 * must be a WuKongCharacter.
 */
using UnityEngine;

namespace ObviVia
{
	public class WukongSkillController : SkillController {

		public WukongSkillController():base()
		{			
		}
		
		public override void Skill()
		{
			if(_role.CanUseSkill())
			{
				_role.SkillCommandUpdate = true;

				(_role as WuKongCharacter).RandomDog();

				//show skill action, 
				Global.g_InteractiveManager().DisplayWuKongSkill(_role as WuKongCharacter);
			}
		}
	}
}
