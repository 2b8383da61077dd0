/*
 * Holds a tangled player in a timed talk and ends it once enough time has run. StartTalk resets
 * the counters and, for the local player, places the HUD hourglass once; Update then adds time
 * scaled by _playSpeed, which the quick-play press and release methods switch between
 * _quickPlaySpeed and 1. Only local and AI players count down here; for any other player Update
 * returns at once and AnimationEnd has to be called from outside. AnimationEnd unlinks the player,
 * empties the hourglass and destroys this object.
 */
using UnityEngine;

namespace ObviVia
{
	// 黄飞鸿的对话: 挂在被缠住的玩家身上, 对话说完玩家才能继续跑; 本地玩家按快进按钮可以说得快一些(HUD上显示剩下的时间)
	// 本机的玩家和AI说完了自己结束, 其他玩家等他们的客户端通知结束
	public class HuangFeiHongTalk : MonoBehaviour
	{
		public float				_quickPlaySpeed = 3.0f;				// 按住快进按钮时对话的速度
		public Vector3				_hourglassOffset;					// 沙漏相对玩家的位置

		protected PlayerController	_playerController;					// 被缠住的玩家
		protected float				_talkTime;							// 对话的时间
		protected float				_currentTalkTime;
		protected float				_playSpeed = 1.0f;

		// 开始对话
		public void StartTalk(PlayerController player, float talkTime)
		{
			_playerController = player;
			_talkTime = talkTime;
			_currentTalkTime = 0;
			_playSpeed = 1.0f;

			if (_playerController.LocalPlayer && Global.g_GameLayer().CameraFollow != null)
			{
				// The hourglass is placed from the player's position at the start only and does
				// not follow the player afterwards.
				Vector3 screenPos = Global.g_GameLayer().CameraFollow.Cam.WorldToScreenPoint(_playerController.transform.position + _hourglassOffset);
				Global.g_HUDLayer().ResetHourglassPos(screenPos);
			}
		}

		public void Update()
		{
			if (_playerController == null || !(_playerController.LocalPlayer || _playerController.AIPlayer))
			{
				return;
			}

			// With the default _quickPlaySpeed of 3, a 3 s talk held on quick play the whole time
			// ends after 1 s of real time.
			_currentTalkTime += Time.deltaTime * _playSpeed;
			if (_playerController.LocalPlayer)
			{
				// The fill is the share still left: with _talkTime 3 and 1.5 s counted it shows
				// 0.5, and Max keeps the last, overshooting frame from going below 0.
				Global.g_HUDLayer().UpdateHourglass(Mathf.Max(0, 1 - _currentTalkTime / _talkTime));
			}
			if (_currentTalkTime >= _talkTime)
			{
				AnimationEnd();
			}
		}

		// 按下快进按钮
		public void QuickPlayPress()
		{
			_playSpeed = _quickPlaySpeed;
		}

		// 松开快进按钮
		public void QuickPlayPressEnd()
		{
			_playSpeed = 1.0f;
		}

		// 对话结束
		public void AnimationEnd()
		{
			if (_playerController != null)
			{
				// The player's reference is cleared only if it still points here, so a newer talk
				// already set on the player is left alone.
				if (_playerController.HuangFeiHongTalk == this)
				{
					_playerController.HuangFeiHongTalk = null;
				}
				if (_playerController.LocalPlayer)
				{
					Global.g_HUDLayer().UpdateHourglass(0);
				}
				_playerController = null;
			}
			Destroy(gameObject);
		}
	}
}
