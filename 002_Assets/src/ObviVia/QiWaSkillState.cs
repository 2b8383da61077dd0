/*
 * Bend, jet and land follow SKILL_STATE_NULL, which is zero and so the default.
 */
namespace ObviVia
{
	public enum QiWaSkillState
	{
		SKILL_STATE_NULL,
		SKILL_STATE_BEND,
		SKILL_STATE_JET,
		SKILL_STATE_LAND
	}
}
