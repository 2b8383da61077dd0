/*
 * NULL sits at -1 and skills count from 0, so SkillTypeCount equals 12, the number of real skills.
 */
namespace ObviVia
{
	public enum SkillType
	{
		NULL = -1,
		SLAP,
		LIJINGATTACK1,
		LIJINGATTACK2,
		LIJINGATTACK3,
		FROG,
		PKILL,
		BURN,
		FROGRUSH,
		NUCLEAR,
		RAIN,
		FIRE,
		ROCKETFIST,
		SkillTypeCount
	}
}
