/*
 * An item (typed DOG) that stays by its user for _leaveTime and then recycles itself. Each frame
 * until a talk has started, it looks for a player whose character is in TALK state from a DOG item
 * and has no talk yet, and starts one on that player. StartTalk creates the talk object at the
 * player plus _talkOffset, parents it to the player, and starts it with the item's configured
 * Duration.
 */
using UnityEngine;

namespace ObviVia
{
	// 黄飞鸿道具: 黄飞鸿从使用者身边出发去缠住第一名(击中由GameLayer.ShowItem交给目标角色处理);
	// 目标进入说话状态后, 在他身上开始一段对话(HuangFeiHongTalk), 对话结束目标才能继续跑
	public class HuangFeiHongItem : TriggerObject
	{
		public float				_leaveTime = 1.0f;					// 在使用者身边停留的时间, 之后离开
		public Vector3				_talkOffset;						// 对话相对目标玩家的位置

		protected bool				_inUserObject;						// 是否在使用者身边
		protected bool				_talkStarted;						// 已经缠住了目标
		protected float				_currentTime;

		public bool InUserObject
		{
			get { return _inUserObject; }
			set { _inUserObject = value; }
		}

		public HuangFeiHongItem():base()
		{
			_toItemType = ItemType.DOG;
		}

		public override void Active()
		{
			base.Active();
			_currentTime = 0;
			_talkStarted = false;
		}

		public virtual void Update()
		{
			// 被缠住的玩家: 进入了说话状态, 还没有开始对话
			foreach (PlayerController player in Global.g_GameLayer().PlayerList.Values)
			{
				BaseCharacter character = player.getCurrentCharacter();
				// _talkStarted limits each activation to one talk, and the HuangFeiHongTalk null
				// check keeps a player who already has a talk from getting a second.
				if (!_talkStarted && character.CharacterState == CharacterState.TALK && character.CounterItemType == ItemType.DOG
					&& player.HuangFeiHongTalk == null)
				{
					StartTalk(player);
					_talkStarted = true;
				}
			}

			_currentTime += Time.deltaTime;
			// Leaving does not depend on the talk, so the item can recycle whether or not a target
			// was found.
			if (_currentTime >= _leaveTime)
			{
				_inUserObject = false;
				Recycle();
			}
		}

		// 在目标玩家身上开始对话, 对话时间取道具配置
		protected void StartTalk(PlayerController player)
		{
			GameObject talkObject = Instantiate(Resources.Load("Prefabs/GameObject/GameItem/HuangFeiHongTalk")) as GameObject;
			talkObject.transform.position = player.transform.position + _talkOffset;
			// Position is set before parenting, so the world offset is kept and the talk then
			// follows the player.
			talkObject.transform.parent = player.transform;

			ValueMap itemInfo = Singleton<DataManager>.getInstance().getItemClientInfo((int)ItemType.DOG);
			HuangFeiHongTalk talk = talkObject.GetComponent<HuangFeiHongTalk>();
			talk.StartTalk(player, (float)itemInfo["Duration"].AsDouble());
			// Stored on the player so later frames see a talk in place and start no other.
			player.HuangFeiHongTalk = talk;
		}
	}
}
