/*
 * Moves a pooled cloud toward the player who used it and hands over to the player's own cloud on
 * arrival. Update does nothing until UsePlayer is set; it then steps toward a point offset from
 * the player, recomputed each frame, and recycles itself on arrival or as soon as the player's run
 * is over.
 */
using UnityEngine;

namespace ObviVia
{
	// 起飞云道具: 从远处飞到使用者脚下, 到了之后换成玩家身上的起飞云(PlayerController.showJinDouCloud), 玩家坐上去起飞
	public class JinDouCloud : TriggerObject
	{
		public string				_appearSound = "sfx_item_jindoucloud";	// 起飞云出现的音效
		public float				_flyInSpeed = 20.0f;				// 飞过来的速度

		protected PlayerController	_usePlayer;							// 使用起飞云的玩家

		public PlayerController UsePlayer
		{
			get { return _usePlayer; }
			set { _usePlayer = value; }
		}

		public JinDouCloud():base()
		{
			_toItemType = ItemType.JINDOUCLOUD;
		}

		public virtual void Awake()
		{
			Global.g_SoundManager().AddSFXAudioClip(SFXType.Item, _appearSound);
		}

		public virtual void Update()
		{
			if (_usePlayer == null)
			{
				return;
			}

			BaseCharacter character = _usePlayer.getCurrentCharacter();
			if (character.RunOver)
			{
				FlyInEnd();
				return;
			}

			Vector3 target = _usePlayer.transform.position + character.positionController._jinDouCloudOffset;
			// MoveTowards returns the target exactly once it is within one step, so the equality
			// check below can succeed; at 20 units per second and a 0.02 s frame each step is 0.4
			// units.
			transform.position = Vector3.MoveTowards(transform.position, target, _flyInSpeed * Time.deltaTime);
			if (transform.position == target)
			{
				// If the player is not waiting in JINDOUCLOUD_IDLE on arrival, the cloud is
				// recycled without seating them.
				if (character.CharacterState == CharacterState.JINDOUCLOUD_IDLE)
				{	// 玩家在等云
					_usePlayer.showJinDouCloud();
				}
				FlyInEnd();
			}
		}

		// 飞到了
		protected void FlyInEnd()
		{
			// Cleared before Recycle so the pooled object stays idle until a new user is set.
			_usePlayer = null;
			Recycle();
		}
	}
}
