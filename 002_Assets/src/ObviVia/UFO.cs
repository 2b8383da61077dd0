/*
 * The UFO's target is the PlayerController on its parent. If the target has a shield, one layer is
 * taken and the UFO leaves at once. Otherwise it sets ufoWorking and stays until ufoTime seconds
 * pass or the target's character has run over; then FlyAway clears the target's flags and recycles
 * it. _user, _speedDownValue and _hurtCount are only stored here.
 */
using UnityEngine;

namespace ObviVia
{
	// UFO: 飞到其他玩家头上跟着他, 在持续时间内让他跑得慢(速度由角色处理), 时间到了飞走; 被护盾挡住时打掉一层护盾
	public class UFO : TriggerObject
	{
		public int					ufoTime;							// 持续时间(秒)

		protected BaseCharacter		_user;								// 使用UFO的角色
		protected float				_speedDownValue;					// 叠加到目标速度上的值
		protected int				_hurtCount;							// 伤害次数
		protected PlayerController	_targetPlayer;						// 头上顶着UFO的玩家
		protected float				_currentUfoTime;

		public BaseCharacter User
		{
			get { return _user; }
			set { _user = value; }
		}

		public float SpeedDownValue
		{
			get { return _speedDownValue; }
			set { _speedDownValue = value; }
		}

		public int HurtCount
		{
			get { return _hurtCount; }
			set { _hurtCount = value; }
		}

		public UFO():base()
		{
			_toItemType = ItemType.UFO;
		}

		// 出现时已经挂在目标玩家身上
		public override void Active()
		{
			base.Active();
			_currentUfoTime = 0;
			// Without a parent controller, Update returns early every frame, so the UFO stays
			// active until something else recycles it.
			_targetPlayer = transform.parent != null ? transform.parent.GetComponent<PlayerController>() : null;
			if (_targetPlayer == null)
			{
				return;
			}

			if (_targetPlayer.ShieldEffect != null)
			{	// 护盾挡住了
				_targetPlayer.ReduceShieldEffect();
				FlyAway();
				return;
			}
			_targetPlayer.ufoWorking = true;
		}

		public virtual void Update()
		{
			if (_targetPlayer == null)
			{
				return;
			}

			_currentUfoTime += Time.deltaTime;
			// ufoTime is whole seconds; a value of 0 makes the UFO leave on the first Update.
			if (_currentUfoTime >= ufoTime || _targetPlayer.getCurrentCharacter().RunOver)
			{
				FlyAway();
			}
		}

		// 离开目标玩家
		protected void FlyAway()
		{
			if (_targetPlayer != null)
			{
				// The flags are cleared only if the target still points at this object, so a newer
				// UFO on the same player keeps working.
				if (_targetPlayer.ufoItem == gameObject)
				{
					_targetPlayer.ufoWorking = false;
					_targetPlayer.ufoItem = null;
				}
				_targetPlayer = null;
			}
			Recycle();
		}
	}
}
