/*
 * Moves a dart in a straight line at fixed per-second speeds and recycles it once its lifetime
 * ends. Active resets the age, and Update either recycles the dart or advances it by speed times
 * frame time. On trigger, the user's own character and any character sharing the user's controller
 * are ignored. When HitCharacter accepts a hit, the target's power changes unless a shield was up,
 * and the dart is recycled.
 */
using UnityEngine;

namespace ObviVia
{
	// 飞镖: 从使用者身上飞出去, 击中前面的玩家把他打倒, 飞一段时间没有击中就回收
	public class DartItem : TriggerObject
	{
		public string				_appearSound = "sfx_item_dart";			// 飞镖出现的音效
		public string				_extraAppearSound = "sfx_item_dart_extra";	// 额外飞镖出现的音效

		public BaseCharacter		collisionRole;						// 使用飞镖的角色, 不会被自己的飞镖击中
		public float				powerChange;						// 击中对方时改变对方的能量

		protected float				_lifeCircle;						// 飞行时间
		protected float				_forwardSpeed;
		protected float				_upwardSpeed;
		protected float				_currentLifeTime;

		public float LifeCircle
		{
			get { return _lifeCircle; }
			set { _lifeCircle = value; }
		}

		public float ForwardSpeed
		{
			get { return _forwardSpeed; }
			set { _forwardSpeed = value; }
		}

		public float UpwardSpeed
		{
			get { return _upwardSpeed; }
			set { _upwardSpeed = value; }
		}

		public DartItem():base()
		{
			_toItemType = ItemType.DART;
		}

		public virtual void Awake()
		{
			Global.g_SoundManager().AddSFXAudioClip(SFXType.Item, _appearSound);
			Global.g_SoundManager().AddSFXAudioClip(SFXType.Item, _extraAppearSound);
		}

		public override void Active()
		{
			base.Active();
			_currentLifeTime = 0;
		}

		public virtual void Update()
		{
			// Age is checked before moving, so the dart does not move on the frame it expires.
			// With LifeCircle 2 and ForwardSpeed 8 it covers about 16 units.
			_currentLifeTime += Time.deltaTime;
			if (_currentLifeTime >= _lifeCircle)
			{
				Recycle();
				return;
			}

			Vector3 position = transform.position;
			position.x += _forwardSpeed * Time.deltaTime;
			position.y += _upwardSpeed * Time.deltaTime;
			transform.position = position;
		}

		public override void OnTriggerEnter2D(Collider2D collision)
		{
			if (!checkColliderTrigger(collision))
			{
				return;
			}

			BaseCharacter character = GetCounterCharacter(collision);
			if (character == null || character == collisionRole
				|| (collisionRole != null && character.PlayerCtl == collisionRole.PlayerCtl))
			{
				return;
			}

			// Shield state is read before HitCharacter runs, so the power check reflects the
			// shield as it was at impact.
			bool shielded = character.PlayerCtl.ShieldEffect != null;
			if (HitCharacter(character))
			{
				if (!shielded && powerChange != 0)
				{	// 护盾挡住了就不改变能量
					character.PlayerCtl.AddPower(powerChange);
				}
				Recycle();
			}
		}
	}
}
