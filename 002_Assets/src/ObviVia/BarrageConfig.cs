/*
 * Per-boss barrage settings read from the PVE config, plus two running counters that change while
 * the challenge plays.
 */
namespace ObviVia
{
	// 挑战BOSS界面的弹幕配置, 取自PVE模式配置表的Boss项; _current开头的是运行时的计数
	public struct BarrageConfig
	{
		public int _barrageNum;
		public int _barrageWave;
		public float _barrageWaveInterval;
		public float _barrageGeneralOffsetX;
		public float _barrageSpeedMin;
		public float _barrageSpeedMax;
		public float _currentBarrageWaveInterval;
		public int _currentBarrageWave;
	}
}
