/*
 * Stores the skill ID chosen by the boss AI and, if the role may use a skill, flags the command
 * and displays it.
 */
using UnityEngine;

namespace ObviVia
{
	// BOSS的技能: AI按照配置的技能序列, 每次指定一个技能ID释放
	public class BossSkillController : SkillController
	{
		protected int _skillID;

		public int SkillID
		{
			get { return _skillID; }
			set { _skillID = value; }
		}

		public virtual void BossSkill(int skillID)
		{
			// The ID is stored even when the skill is refused.
			_skillID = skillID;
			if (_role.CanUseSkill())
			{
				_role.SkillCommandUpdate = true;
				Global.g_InteractiveManager().DisplaySkill(_role);
			}
		}
	}
}
