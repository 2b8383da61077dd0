/*
 * Awake caches the BaseCharacter on this object. Skill sets that character's skill command and
 * asks the interactive manager to show it, but only if CanUseSkill allows. DisplaySkill forwards
 * to the character.
 */
using UnityEngine;

namespace ObviVia
{
	public class SkillController : MonoBehaviour
	{
		protected BaseCharacter _role;
		
		public virtual void Awake ()
		{
			_role = gameObject.GetComponent<BaseCharacter> ();
		}
		public virtual void Skill ()
		{
			if (_role.CanUseSkill ()) {
				_role.SkillCommandUpdate = true;
				Global.g_InteractiveManager ().DisplaySkill (_role);
			}
		}
		
		public virtual void DisplaySkill ()
		{
			_role.DisplaySkill ();
		}
	}
}
