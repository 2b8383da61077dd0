/*
 * Item box trigger: a valid colliding character that passes CanCounterPickUp gets an item through
 * CounterPickUp, and the box is not removed here.
 */
using UnityEngine;

namespace ObviVia
{
	// 道具箱: 碰到它的玩家得到一个道具(角色的CounterPickUp随机选出, 已经有道具时得不到), 道具箱留在赛道上
	public class Pickup : TriggerObject
	{
		public override void OnTriggerEnter2D(Collider2D collision)
		{
			if (!checkColliderTrigger(collision))
			{
				return;
			}

			BaseCharacter character = GetCounterCharacter(collision);
			if (character != null && character.CanCounterPickUp())
			{
				character.CounterPickUp();
			}
		}
	}
}
