/*
 * Groups ten float tuning values for boss challenge mode; as a struct it is copied on assignment.
 */
namespace ObviVia
{
	// BOSS挑战模式的配置, 取自PVE模式配置表的Boss项
	public struct BossChallengeConfig
	{
		public float _roastIncrease;
		public float _roastMax;
		public float _roastReduce;
		public float _roastOther;
		public float _hitOther;
		public float _flyAwayOther;
		public float _burnOther;
		public float _frogOther;
		public float _pkillOther;
		public float _catchSwordOther;
	}
}
