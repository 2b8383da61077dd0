/*
 * Rocket fist projectile: it moves along x each frame, knocks down the first other player it hits
 * successfully, and recycles itself on that hit or when its flight time runs out. Speed, life and
 * lay-down time are set from outside through the properties.
 */
using UnityEngine;

namespace ObviVia
{
	// 新纳塔的火箭拳: 往前飞, 击中的第一个玩家被打倒一段时间, 飞一段时间没有击中就回收
	public class RocketFistItem : AttackItem
	{
		protected float				_rocketFistSpeed;					// 飞行速度
		protected float				_rocketFistLife;					// 飞行时间
		protected float				_rocketFistLayDownTime;				// 倒地时间
		protected float				_currentLifeTime;

		public float RocketFistSpeed
		{
			get { return _rocketFistSpeed; }
			set { _rocketFistSpeed = value; }
		}

		public float RocketFistLife
		{
			get { return _rocketFistLife; }
			set { _rocketFistLife = value; }
		}

		public float RocketFistLayDownTime
		{
			get { return _rocketFistLayDownTime; }
			set { _rocketFistLayDownTime = value; }
		}

		public RocketFistItem():base()
		{
			_toSkillType = SkillType.ROCKETFIST;
		}

		public override void Active()
		{
			base.Active();
			// Each activation restarts the flight timer, giving the fist its full RocketFistLife.
			_currentLifeTime = 0;
		}

		public virtual void Update()
		{
			Vector3 position = transform.position;
			// Moves only along x; a negative speed flies left.
			position.x += _rocketFistSpeed * Time.deltaTime;
			transform.position = position;
		}

		// 不是只存在一帧, 飞完了才回收
		public override void LateUpdate()
		{
			_currentLifeTime += Time.deltaTime;
			if (_currentLifeTime >= _rocketFistLife)
			{
				Recycle();
			}
		}

		public override void OnTriggerEnter2D(Collider2D collision)
		{
			if (!checkColliderTrigger(collision))
			{
				return;
			}

			BaseCharacter character = GetCounterCharacter(collision);
			// The owner (same UserID) is skipped; the lay-down time is passed with a speed of 0.
			if (character != null && character.PlayerCtl.UserID != UserID
				&& HitCharacterBySkill(character, _rocketFistLayDownTime, 0.0f))
			{
				Recycle();
			}
		}
	}
}
