/*
 * Values count from zero: SKILL_STATE_NULL is 0 and SKILL_STATE_CHANGE_FROG is 4.
 */
namespace ObviVia
{
	// BOSS蛇后的技能, 与BossAI配置的SkillId一一对应
	public enum BossQueenSnakeSkillState
	{
		SKILL_STATE_NULL,
		SKILL_STATE_USE_RICECOOKER,
		SKILL_STATE_USE_DIALOGBOX,
		SKILL_STATE_USE_FROG,
		SKILL_STATE_CHANGE_FROG
	}
}
