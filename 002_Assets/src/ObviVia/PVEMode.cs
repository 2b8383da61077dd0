/*
 * NULL is -1, so the five real modes run 0 to 4 and the default zero is RACINGMODE.
 */
namespace ObviVia
{
	public enum PVEMode
	{
		NULL = -1,
		RACINGMODE,
		TREASUREMODE,
		SCORINGMODE,
		ENDURANCEMODE,
		BOSSMODE
	}
}
