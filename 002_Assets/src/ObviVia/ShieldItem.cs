/*
 * Shield attached to a player. Each frame it checks that the owner's PlayerController still holds
 * this object as its ShieldEffect and counts down lifeCircle; when the owner has dropped it or the
 * time reaches zero, it clears its owner and recycles itself.
 */
using UnityEngine;

namespace ObviVia
{
	// 护盾: 挂在玩家身上, 每挡住一次道具少一层(PlayerController.ReduceShieldEffect), 层数用完或者时间到了就消失
	public class ShieldItem : TriggerObject
	{
		public string				_appearSound = "sfx_item_shield";				// 护盾出现的音效
		public string				_perfectAppearSound = "sfx_item_shield_perfect";	// 完美护盾出现的音效

		public float				lifeCircle;							// 剩余的持续时间

		protected int				_shieldGrade;						// 层数
		protected ItemType			_shieldType = ItemType.SHIELD;		// 护盾或者完美护盾
		protected PlayerController	_playerController;					// 护盾的主人

		public int ShieldGrade
		{
			get { return _shieldGrade; }
			set { _shieldGrade = value; }
		}

		public ItemType ShieldType
		{
			get { return _shieldType; }
			set { _shieldType = value; }
		}

		public PlayerController PlayerController
		{
			get { return _playerController; }
			set { _playerController = value; }
		}

		public ShieldItem():base()
		{
			_toItemType = ItemType.SHIELD;
		}

		public virtual void Awake()
		{
			// Both appear sounds are registered up front, whichever kind this shield turns out to
			// be.
			Global.g_SoundManager().AddSFXAudioClip(SFXType.Item, _appearSound);
			Global.g_SoundManager().AddSFXAudioClip(SFXType.Item, _perfectAppearSound);
		}

		public virtual void Update()
		{
			// Without an owner, nothing is checked or counted.
			if (_playerController == null)
			{
				return;
			}

			if (_playerController.ShieldEffect != gameObject)
			{	// 层数用完, 已经从玩家身上去掉了
				DestroyShield();
				return;
			}

			lifeCircle -= Time.deltaTime;
			if (lifeCircle <= 0)
			{
				// Clears the player's reference before recycling so the player no longer points at
				// this shield.
				_playerController.ShieldEffect = null;
				DestroyShield();
			}
		}

		// 护盾消失
		public void DestroyShield()
		{
			_playerController = null;
			Recycle();
		}
	}
}
