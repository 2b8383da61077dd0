/*
 * A RAIN-type cloud whose Update drifts it vertically at _rainCloudSpeedY per second. When a racer
 * enters, the cloud passes its duration and speed reduction to HitCharacterBySkill and marks the
 * racer's RainSpeedDownFlag with itself; leaving clears that flag. After _rainCloudDuraion
 * seconds, LateUpdate clears every racer still listed and recycles the cloud.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ObviVia
{
	// 五娃的雨云: 出现在其他玩家前面的头顶上, 在持续时间内下雨, 在雨里跑的玩家减速(PlayerController.RainSpeedDownFlag, 减速由角色处理)
	public class WuWaAttackItem : AttackItem
	{
		protected float				_rainCloudSpeedY;					// 雨云上下移动的速度
		protected float				_rainCloudDuraion;					// 下雨的时间
		protected float				_rainCloudReduceSpeed;				// 淋雨的玩家减少的速度
		protected float				_currentRainTime;
		/// <summary>
		/// These are the racers to clear when the rain ends; the list is emptied on each Active.
		/// </summary>
		protected List<PlayerController>	_rainPlayers = new List<PlayerController>();	// 正在淋雨的玩家

		public float RainCloudSpeedY
		{
			get { return _rainCloudSpeedY; }
			set { _rainCloudSpeedY = value; }
		}

		public float RainCloudDuraion
		{
			get { return _rainCloudDuraion; }
			set { _rainCloudDuraion = value; }
		}

		public float RainCloudReduceSpeed
		{
			get { return _rainCloudReduceSpeed; }
			set { _rainCloudReduceSpeed = value; }
		}

		public WuWaAttackItem():base()
		{
			_toSkillType = SkillType.RAIN;
		}

		public override void Active()
		{
			base.Active();
			_currentRainTime = 0;
			// Clearing is needed because the pooled object keeps its list from its last use.
			_rainPlayers.Clear();
		}

		public virtual void Update()
		{
			Vector3 position = transform.position;
			position.y += _rainCloudSpeedY * Time.deltaTime;
			transform.position = position;
		}

		// 不是只存在一帧, 雨下完了才回收
		public override void LateUpdate()
		{
			_currentRainTime += Time.deltaTime;
			if (_currentRainTime >= _rainCloudDuraion)
			{
				// The loop runs backwards because StopRain removes entries from the same list.
				for (int i = _rainPlayers.Count - 1; i >= 0; i--)
				{
					StopRain(_rainPlayers[i]);
				}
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
			// The UserID check keeps the cloud off its own user, in addition to
			// GetCounterCharacter's uid check.
			if (character != null && character.PlayerCtl.UserID != UserID
				&& HitCharacterBySkill(character, _rainCloudDuraion, _rainCloudReduceSpeed))
			{
				character.PlayerCtl.RainSpeedDownFlag = gameObject;
				// The Contains check keeps a racer who re-enters from being listed twice.
				if (!_rainPlayers.Contains(character.PlayerCtl))
				{
					_rainPlayers.Add(character.PlayerCtl);
				}
			}
		}

		public override void OnTriggerExit2D(Collider2D collision)
		{
			// Any character's exit reaches StopRain; a flag that points at another cloud is left
			// alone.
			BaseCharacter character = collision.gameObject.GetComponent<BaseCharacter>();
			if (character != null && character.PlayerCtl != null)
			{
				StopRain(character.PlayerCtl);
			}
		}

		// 玩家离开了雨云
		protected void StopRain(PlayerController player)
		{
			_rainPlayers.Remove(player);
			if (player.RainSpeedDownFlag == gameObject)
			{
				player.RainSpeedDownFlag = null;
			}
		}
	}
}
