/*
 * Turns jump presses into the character's jump flags and, for local and AI players, sends them to
 * the server with the player's position. The press methods set JumpCommandUpdate and JumpPressEnd
 * and then send; the Net methods set the same flags for presses that came from other players and
 * send nothing, so received presses are not sent back out.
 */
using UnityEngine;

namespace ObviVia
{
	// 跳跃输入: 按下起跳, 按住跳得更高; 本地玩家和AI的按键同步给其他玩家
	public class JumpController : MonoBehaviour
	{
		public float _minVelocityTime = 0.1f;		// 起跳后至少保持上升速度的时间
		public float _longJumpCeilTime = 0.3f;		// 按住不放时最多保持上升速度的时间
		public float _catchSwordPressTime = 0.1f;	// 梦中取剑时每次点击减少的时间

		protected BaseCharacter _role;

		public virtual void Awake()
		{
			// Needs a BaseCharacter on the same object, since every other method works through
			// _role.
			_role = gameObject.GetComponent<BaseCharacter>();
		}

		public virtual void PressBegin()
		{
			_role.JumpCommandUpdate = true;
			_role.JumpPressEnd = false;
			SendPressMessage(pb.PROTOCOL.CMD_JUMP);
		}

		public virtual void PressEnd()
		{
			_role.JumpPressEnd = true;
			SendPressMessage(pb.PROTOCOL.CMD_LONG_JUMP_OVER);
		}

		// 其他玩家的按键
		public virtual void NetPressBegin()
		{
			_role.JumpCommandUpdate = true;
			_role.JumpPressEnd = false;
		}

		public virtual void NetPressEnd()
		{
			_role.JumpPressEnd = true;
		}

		// 梦中取剑时狂点可以提前挣脱
		public virtual void CatchSwordButtonPress()
		{
			if (_role.CharacterState == CharacterState.CATCH_SWORD)
			{
				// Presses outside CATCH_SWORD are ignored; with the default 0.1, ten presses pass
				// 1.0 in total.
				_role.ReduceCatchSwordTime(_catchSwordPressTime);
			}
		}

		protected void SendPressMessage(pb.PROTOCOL protocol)
		{
			PlayerController playerController = _role.PlayerCtl;
			if (playerController == null || !(playerController.LocalPlayer || playerController.AIPlayer))
			{
				return;
			}
			// Sending is also skipped when the interactive manager refuses messages, while the
			// press still takes effect locally.
			if (!Global.g_InteractiveManager().CanSendMessage())
			{
				return;
			}
			ValueMap map = new ValueMap();
			Vector3 position = playerController.transform.position;
			map["userid"] = new Value(playerController.UserID);
			map["x"] = new Value(position.x);
			map["y"] = new Value(position.y);
			// circleNum is read from the game layer's info entry for this user id, so that entry
			// must exist when a press is sent.
			map["circle"] = new Value(Global.g_GameLayer().PlayerInfo[playerController.UserID]["circleNum"].AsInt());
			Singleton<NetManager>.getInstance().sendMessage(protocol, map);
		}
	}
}
