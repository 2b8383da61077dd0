/*
 * NULL sits at -1, so the score rules run from PASSPORTAL at 0 to GETPICKUP at 7.
 */
namespace ObviVia
{
	public enum ScoringModeScoreRule
	{
		NULL = -1,
		PASSPORTAL,
		HITOTHER,
		FLYAWAYOTHER,
		BURNOTHER,
		FROGOTHER,
		PKILLOTHER,
		CATCHSWORDOTHER,
		GETPICKUP
	}
}
