/*
 * Four skill states; SKILL_STATE_NULL is zero and so the default value.
 */
namespace ObviVia
{
	public enum PinocchioSkillState
	{
		SKILL_STATE_NULL,
		SKILL_STATE_LAUNCH_BEGIN,
		SKILL_STATE_LAUNCH,
		SKILL_STATE_LAUNCH_DROP
	}
}
