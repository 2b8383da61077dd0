/*
 * Treasure drop tuning as a struct of floats, copied on assignment: X and Y ranges, three timings
 * and per-event drop values.
 */
namespace ObviVia
{
	public struct TreasureDropConfig
	{
		public float _dropXMin;
		public float _dropXMax;
		public float _dropYMin;
		public float _dropYMax;
		public float _flyTime;
		public float _waitTime;
		public float _reachTime;
		public float _hitDrop;
		public float _flyAwayDrop;
		public float _burnDrop;
		public float _frogDrop;
		public float _pKillDrop;
		public float _catchSword;
	}
}
