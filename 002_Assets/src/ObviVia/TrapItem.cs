/*
 * The trap recycles itself once _lifeCircle seconds have passed since Active, or as soon as the
 * base HitCharacter reports a hit on a character this client judges. LayDownTime is only stored
 * here.
 */
using UnityEngine;

namespace ObviVia
{
	// 陷阱: BOSS放在赛道上, 玩家踩到就被打倒, 陷阱也就用掉了; 过了存在时间没人踩到就回收
	public class TrapItem : TriggerObject
	{
		protected float				_lifeCircle;						// 存在时间
		protected float				_layDownTime;						// 踩到后倒地的时间
		protected float				_currentLifeTime;

		public float LifeCircle
		{
			get { return _lifeCircle; }
			set { _lifeCircle = value; }
		}

		public float LayDownTime
		{
			get { return _layDownTime; }
			set { _layDownTime = value; }
		}

		public TrapItem():base()
		{
			// The TRAP type marks it as pooled, so Recycle sends it back to the TRAP entry of the
			// item pool.
			_toItemType = ItemType.TRAP;
		}

		public override void Active()
		{
			base.Active();
			_currentLifeTime = 0;
		}

		public virtual void Update()
		{
			_currentLifeTime += Time.deltaTime;
			// If LifeCircle is never set it stays 0, so the trap recycles on its first Update.
			if (_currentLifeTime >= _lifeCircle)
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
			// When HitCharacter returns false, for example because this tag can't hit that
			// character, the trap stays on the track.
			if (character != null && HitCharacter(character))
			{
				TrapUsed();
			}
		}

		// 有人踩到了陷阱
		protected virtual void TrapUsed()
		{
			Recycle();
		}
	}
}
