/*
 * A racer tagged Player who enters the strip gets this strip set as its controller's
 * speedUpUpdate. When the racer leaves, the boost ends through SpeedUpEnd, but only if the
 * controller still points at this strip.
 */
using UnityEngine;

namespace ObviVia
{
	// 加速带: 玩家跑上去就加速(PlayerController.speedUpUpdate, 加速由角色处理), 离开后再保持一段时间
	public class SpeedUp : TriggerObject
	{
		public float				_speedUpValue = 5.0f;				// 增加的速度
		public float				_continueTime = 1.0f;				// 离开后加速保持的时间

		public override void OnTriggerEnter2D(Collider2D collision)
		{
			if (!checkColliderTrigger(collision) || collision.tag != "Player")
			{
				return;
			}

			BaseCharacter character = collision.gameObject.GetComponent<BaseCharacter>();
			if (character != null && character.PlayerCtl != null)
			{
				character.PlayerCtl.speedUpUpdate = this;
			}
		}

		public override void OnTriggerExit2D(Collider2D collision)
		{
			BaseCharacter character = collision.gameObject.GetComponent<BaseCharacter>();
			// The identity check means that leaving an older strip does not end the boost from a
			// newer strip the racer has entered since.
			if (character != null && character.PlayerCtl != null && character.PlayerCtl.speedUpUpdate == this)
			{
				character.PlayerCtl.SpeedUpEnd();
			}
		}
	}
}
