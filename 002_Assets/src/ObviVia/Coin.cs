/*
 * Adds one to the gold count of a still-running character that passes the trigger check. The coin
 * is deactivated first so it cannot count again before Destroy takes effect.
 */
using UnityEngine;

namespace ObviVia
{
	// 金币: 碰到它的玩家金币加一, 金币被捡走
	public class Coin : TriggerObject
	{
		public override void OnTriggerEnter2D(Collider2D collision)
		{
			if (!checkColliderTrigger(collision))
			{
				return;
			}

			BaseCharacter character = GetCounterCharacter(collision);
			if (character == null || character.RunOver)
			{
				return;
			}

			character.PlayerCtl.GoldGather += 1;
			gameObject.SetActive(false);
			Destroy(gameObject);
		}
	}
}
