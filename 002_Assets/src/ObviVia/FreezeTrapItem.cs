/*
 * A freeze trap. When the base trap logic accepts a hit, it writes its speed reduction and
 * duration to the target's controller and raises FreezeTrapFlag, unless a shield was up. TrapUsed
 * does nothing.
 */
using UnityEngine;

namespace ObviVia
{
	// 冰冻陷阱: 在存在时间内一直有效, 经过的玩家被冻住减速一段时间(减速由角色处理)
	public class FreezeTrapItem : TrapItem
	{
		protected float				_speedReduce;						// 减少的速度
		protected float				_freezeDuration;					// 减速的时间

		public float SpeedReduce
		{
			get { return _speedReduce; }
			set { _speedReduce = value; }
		}

		public float FreezeDuration
		{
			get { return _freezeDuration; }
			set { _freezeDuration = value; }
		}

		public FreezeTrapItem():base()
		{
			_toItemType = ItemType.FREEZETRAP;
		}

		protected override bool HitCharacter(BaseCharacter character)
		{
			// Read before base HitCharacter so that the check reflects the shield at the moment of
			// contact.
			bool shielded = character.PlayerCtl.ShieldEffect != null;
			if (!base.HitCharacter(character))
			{
				return false;
			}
			// A shielded hit still returns true but applies no slow.
			if (!shielded)
			{
				character.PlayerCtl.FreezeTrapSpeedReduce = _speedReduce;
				character.PlayerCtl.FreezeTrapDuration = _freezeDuration;
				character.PlayerCtl.FreezeTrapFlag = true;
			}
			return true;
		}

		protected override void TrapUsed()
		{
		}
	}
}
