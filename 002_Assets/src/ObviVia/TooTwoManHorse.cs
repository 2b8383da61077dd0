/*
 * Once Active, the horse moves along x at _horseSpeedX units a second and recycles itself after
 * _horseLifeTime seconds. HorseHitLayDownTime is only stored here.
 */
using UnityEngine;

namespace ObviVia
{
	// 阿童木名片变出的马: 从玩家面前冲过去, 把玩家撞倒(撞倒由角色自己处理), 跑出一段时间后回收
	public class TooTwoManHorse : TriggerObject
	{
		public float _horseSpeedX = -10.0f;		// 马跑的速度, 往玩家身后跑
		public float _horseLifeTime = 1.5f;		// 马跑多久后回收

		protected float _horseHitLayDownTime;
		protected float _currentHorseTime;

		public float HorseHitLayDownTime
		{
			get { return _horseHitLayDownTime; }
			set { _horseHitLayDownTime = value; }
		}

		public override void Active()
		{
			base.Active();
			// Resetting the timer gives a pooled horse a full life each time it is reused.
			_currentHorseTime = 0;
		}

		public virtual void LateUpdate()
		{
			_currentHorseTime += Time.deltaTime;
			// With the defaults, 1.5 s at -10 units/s moves it about 15 units left; on the frame
			// it recycles, the return skips the move.
			if (_currentHorseTime >= _horseLifeTime)
			{
				Recycle();
				return;
			}

			Vector3 position = transform.position;
			position.x += _horseSpeedX * Time.deltaTime;
			transform.position = position;
		}
	}
}
