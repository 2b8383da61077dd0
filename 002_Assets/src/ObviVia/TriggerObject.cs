/*
 * Base for track objects that react to racers. Pooled objects come out through Active and go back
 * through Recycle, which picks the skill pool or the item pool from _isSkillItem and the type
 * fields. Enter handlers first check checkColliderTrigger, then use GetCounterCharacter, which
 * returns only characters this client decides for and never the item's own user (parsed from the
 * uid). HitCharacter and HitCharacterBySkill then apply the hit, tell the network, and let every
 * other local player or AI react as if it had been notified.
 */
using UnityEngine;

namespace ObviVia
{
	// 赛道上所有会和玩家相遇的物体的基类: 道具、技能子弹、AI跳跃点、加速带...
	// 道具和技能子弹从GameLayer的资源池里取出, Active()出现在赛道上, 用完Recycle()回到资源池
	// 相遇: 引擎在碰撞框和玩家相遇时调用OnTriggerEnter2D, 离开时调用OnTriggerExit2D
	public class TriggerObject : MonoBehaviour
	{
		protected string					_itemUID;							// 道具的uid: "使用次数_使用者userid"
		protected ItemType					_toItemType = ItemType.NULL;		// 道具类型(道具资源池)
		protected SkillType					_toSkillType = SkillType.NULL;		// 技能类型(技能子弹资源池)
		/// <summary>
		/// This class never sets _isSkillItem, so it is false unless a subclass sets it; it decides
		/// which pool Recycle uses and whether the default enter handler acts.
		/// </summary>
		protected bool						_isSkillItem = false;				// 是否技能子弹

		public string ItemUID
		{
			get { return _itemUID; }
			set { _itemUID = value; }
		}

		public ItemType TOItemType
		{
			get { return _toItemType; }
			set { _toItemType = value; }
		}

		public SkillType TOSkillType
		{
			get { return _toSkillType; }
			set { _toSkillType = value; }
		}

		public TriggerObject()
		{
		}

		public virtual void Start()
		{
		}

		// 出现在赛道上
		public virtual void Active()
		{
			gameObject.SetActive(true);
		}

		// 回到资源池
		public virtual void Recycle()
		{
			// The object is deactivated before the pool check, so even an object that is not
			// pooled leaves the track.
			gameObject.SetActive(false);

			if ((_isSkillItem && _toSkillType == SkillType.NULL) || (!_isSkillItem && _toItemType == ItemType.NULL))
			{	// 不是从资源池里取出的
				return;
			}

			GameLayer gameLayer = Global.g_GameLayer();
			if (_isSkillItem)
			{
				// Both ContainsKey checks skip a type or object the pool doesn't hold; otherwise
				// the entry is set to false and the object is re-parented under the pool.
				if (gameLayer.mSkillItemPool.ContainsKey(_toSkillType) && gameLayer.mSkillItemPool[_toSkillType].ContainsKey(gameObject))
				{
					gameLayer.mSkillItemPool[_toSkillType][gameObject] = false;
					gameLayer.ResetSkillPoolParent(gameObject);
				}
			}
			else if (gameLayer.mEnvItemPool.ContainsKey(_toItemType) && gameLayer.mEnvItemPool[_toItemType].ContainsKey(gameObject))
			{
				gameLayer.mEnvItemPool[_toItemType][gameObject] = false;
				gameLayer.ResetItemPoolParent(gameObject);
			}
		}

		// 技能子弹默认击中碰到的其他玩家, 效果由角色按技能类型处理; 其他物体和玩家相遇时做什么由各物体自己决定
		public virtual void OnTriggerEnter2D(Collider2D collision)
		{
			// Only skill bullets act in this default handler; other objects override it or do
			// nothing.
			if (!_isSkillItem || !checkColliderTrigger(collision))
			{
				return;
			}

			BaseCharacter character = GetCounterCharacter(collision);
			if (character != null)
			{
				// Zero lay-down time and zero speed: the default bullet passes no timed effect.
				HitCharacterBySkill(character, 0.0f, 0.0f);
			}
		}

		public virtual void OnTriggerExit2D(Collider2D collision)
		{
		}

		// 碰撞是否有效: 自己还在赛道上, 对方也还在
		protected bool checkColliderTrigger(Collider2D collision)
		{
			// After Recycle, isActiveAndEnabled is false, so any trigger that arrives late is
			// ignored.
			if (collision == null || !isActiveAndEnabled)
			{
				return false;
			}
			return collision.gameObject.activeInHierarchy;
		}

		// 碰到的玩家由本机负责判断是否被击中时返回这个角色: 本地玩家和本机的AI,
		// 其他玩家由他们自己的客户端判断, 再通过网络通知; 自己的道具不会打到自己
		protected BaseCharacter GetCounterCharacter(Collider2D collision)
		{
			if (collision.tag != "Player")
			{
				return null;
			}
			BaseCharacter character = collision.gameObject.GetComponent<BaseCharacter>();
			if (character == null || character.PlayerCtl == null)
			{
				return null;
			}
			if (!character.PlayerCtl.LocalPlayer && !character.PlayerCtl.AIPlayer)
			{
				return null;
			}
			// For example, uid "3_1002" gives 1002, so the player with UserID 1002 is never hit by
			// its own item; with no usable uid, -1 is compared instead.
			if (character.PlayerCtl.UserID == GetItemUserID())
			{
				return null;
			}
			return character;
		}

		// 道具使用者的userid, 从uid中取出, 没有时返回-1
		protected int GetItemUserID()
		{
			if (string.IsNullOrEmpty(_itemUID))
			{
				return -1;
			}
			// Tokens after the second are ignored, so "3_1002_x" still gives 1002, while "3" or
			// "3_abc" gives -1.
			string[] tokens = _itemUID.Split('_');
			int userID;
			if (tokens.Length < 2 || !int.TryParse(tokens[1], out userID))
			{
				return -1;
			}
			return userID;
		}

		// 道具击中玩家, 返回道具是否用掉了: 有护盾时打掉一层护盾(通知其他玩家没有击中), 否则由角色处理击中的效果
		protected virtual bool HitCharacter(BaseCharacter character)
		{
			if (!character.CanCounterItem(gameObject.tag))
			{
				return false;
			}

			// On the shield path the network call passes false, and no local player's
			// itemCountered is called.
			if (character.PlayerCtl.ShieldEffect != null)
			{
				Global.g_InteractiveManager().CounterItem(character, gameObject, _itemUID, (int)_toItemType, false);
				character.PlayerCtl.ReduceShieldEffect();
				return true;
			}

			character.CounterItem(gameObject);

			// 和收到网络通知时一样, 本机的玩家和AI看是不是自己的道具击中了别人
			foreach (PlayerController player in Global.g_GameLayer().PlayerList.Values)
			{
				if ((player.LocalPlayer || player.AIPlayer) && player != character.PlayerCtl)
				{
					player.getCurrentCharacter().itemCountered(character.PlayerCtl.UserID, _itemUID, _toItemType);
				}
			}
			return true;
		}

		// 技能子弹击中玩家, 返回是否击中: 由角色处理击中的效果, 并通知其他玩家
		protected virtual bool HitCharacterBySkill(BaseCharacter character, float layDownTime, float speed)
		{
			if (!character.CanCounterSkillItem(gameObject.tag))
			{
				return false;
			}

			// The order is: tell the network, then the hit character, then every other local
			// player or AI.
			Global.g_InteractiveManager().CounterSkill(character, (int)_toSkillType, layDownTime, speed, _itemUID);
			character.NotifyCounterSkill(_toSkillType, layDownTime, speed, _itemUID);

			// 和收到网络通知时一样, 本机的玩家和AI看是不是自己的技能击中了别人
			foreach (PlayerController player in Global.g_GameLayer().PlayerList.Values)
			{
				if ((player.LocalPlayer || player.AIPlayer) && player != character.PlayerCtl)
				{
					// GetItemUserID passes the shooter's id, so each local player can tell whether
					// the hit was its own.
					player.getCurrentCharacter().skillCountered(character.PlayerCtl.UserID, GetItemUserID(), _toSkillType);
				}
			}
			return true;
		}
	}
}
