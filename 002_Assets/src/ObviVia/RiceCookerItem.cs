/*
 * Rice-cooker trap left on the track: the character behind a qualifying collider is hit, and the
 * item is recycled only when HitCharacter reports success.
 */
using UnityEngine;

namespace ObviVia
{
	// 电饭煲: 放在使用者身后, 撞上的玩家变成电饭煲(由角色处理), 电饭煲也就用掉了
	public class RiceCookerItem : TriggerObject
	{
		public RiceCookerItem():base()
		{
			_toItemType = ItemType.RICECOOK;
		}

		public override void OnTriggerEnter2D(Collider2D collision)
		{
			if (!checkColliderTrigger(collision))
			{
				return;
			}

			BaseCharacter character = GetCounterCharacter(collision);
			if (character != null && HitCharacter(character))
			{
				Recycle();
			}
		}
	}
}
