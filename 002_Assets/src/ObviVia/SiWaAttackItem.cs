/*
 * Si Wa's fire: every other player whose collider passes checkColliderTrigger is hit with the fear
 * time and the run-back speed.
 */
using UnityEngine;

namespace ObviVia
{
	// 四娃的火: 出现在四娃身上一帧, 范围内的其他玩家被火吓得往回跑一段时间
	public class SiWaAttackItem : AttackItem
	{
		protected float				_fireFearSpeed;						// 往回跑的速度
		protected float				_fireFearTotalTime;					// 往回跑的时间

		public float FireFearSpeed
		{
			get { return _fireFearSpeed; }
			set { _fireFearSpeed = value; }
		}

		public float FireFearTotalTime
		{
			get { return _fireFearTotalTime; }
			set { _fireFearTotalTime = value; }
		}

		public SiWaAttackItem():base()
		{
			_toSkillType = SkillType.FIRE;
		}

		public override void OnTriggerEnter2D(Collider2D collision)
		{
			if (!checkColliderTrigger(collision))
			{
				return;
			}

			BaseCharacter character = GetCounterCharacter(collision);
			// The owner is skipped by UserID; unlike the rocket fist, this item doesn't recycle
			// itself on a hit, so it can affect several players.
			if (character != null && character.PlayerCtl.UserID != UserID)
			{
				HitCharacterBySkill(character, _fireFearTotalTime, _fireFearSpeed);
			}
		}
	}
}
