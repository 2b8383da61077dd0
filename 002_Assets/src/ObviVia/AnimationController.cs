/*
 * Plays the Spine animation that belongs to each CharacterState on track 0, and reports when a
 * one-shot clip has finished; BaseCharacter's state machine uses that report to advance.
 * BaseCharacter calls PlayStateAnimation on every state change. Update then swaps the one-shot up
 * and down clips for their looping versions once they end, using _loopAnimPlayed so the swap
 * happens once per entry into the state. Spine animation events are forwarded to the character's
 * sound controller. The public name fields can differ per prefab, and subclasses override
 * ChangeAnimation for states this class leaves alone.
 */
using UnityEngine;
using Spine;

namespace ObviVia
{
	// 角色动画: 每个状态对应一个Spine动画
	public class AnimationController : MonoBehaviour
	{
		protected SkeletonAnimation m_skeletonAnimation;
		protected BaseCharacter _baseCharacter;

		public string idleAnimName = "idle";
		public string runAnimName = "run";
		public string beginAnimName = "begin";
		public string upAnimName = "up";
		public string upLoopAnimName = "up_loop";
		public string downAnimName = "down";
		public string downLoopAnimName = "down_loop";
		public string landAnimName = "land";
		public string hitOnGroundAnimName = "hit";
		public string hitInAirAnimName = "hit_air";
		public string getUpAnimName = "getup";
		public string jumpUpAnimName = "jumpup";
		public string layDownAnimName = "laydown";
		public string fallDownAnimName = "falldown";
		public string fallToLayAnimName = "falltolay";
		public string flyAwayAnimName = "flyaway";
		public string catchSwordAnimName = "catchsword";
		public string burnAnimName = "burn";
		public string pKillAnimName = "pkill";
		public string frogBackAnimName = "frogback";
		public string fireFearAnimName = "firefear";
		public string talkAnimName = "talk";
		public string jinDouCloudIdleAnimName = "jindoucloud_idle";
		public string jinDouCloudFlyAnimName = "jindoucloud_fly";
		public string horseHitAnimName = "horsehit";
		public string stumbleAnimName = "stumble";

		// 上升、下落的单次动画播完后是否已经切到了循环动画
		protected bool _loopAnimPlayed;

		public SkeletonAnimation SkeletonAnimation
		{
			get { return (m_skeletonAnimation); }
			set { m_skeletonAnimation = value; }
		}

		/// <summary>
		/// A SkeletonAnimation assigned before Awake is kept; otherwise the one on this object is
		/// used.
		/// </summary>
		public virtual void Awake()
		{
			_baseCharacter = gameObject.GetComponent<BaseCharacter>();
			if (m_skeletonAnimation == null)
			{
				m_skeletonAnimation = gameObject.GetComponent<SkeletonAnimation>();
			}
		}

		public virtual void Start()
		{
			if (_baseCharacter == null)
			{
				_baseCharacter = gameObject.GetComponent<BaseCharacter>();
			}
			// 动画中的事件, 由角色的声音控制播放音效
			if (m_skeletonAnimation != null && m_skeletonAnimation.state != null)
			{
				// Subscribed once, in Start. If the skeleton has no state at this point, no events
				// are forwarded.
				m_skeletonAnimation.state.Event += HandleAnimationEvent;
			}
		}

		public virtual void Update()
		{
			// Once the loop has started for the current state, nothing is left to do until the
			// next PlayStateAnimation clears the flag.
			if (_baseCharacter == null || _loopAnimPlayed)
			{
				return;
			}

			// 起跳、下落的动画播完后接循环动画
			CharacterState state = _baseCharacter.CharacterState;
			// isAnimationEnd only becomes true for a non-looping clip. After the switch, the
			// looping clip never reports an end, and the flag also stops any repeat.
			if (state == CharacterState.UP && isAnimationEnd())
			{
				_loopAnimPlayed = true;
				playUpLoopAnim();
			}
			else if (state == CharacterState.DOWN && isAnimationEnd())
			{
				_loopAnimPlayed = true;
				playDownLoopAnim();
			}
		}

		// 角色切换状态时调用
		public void PlayStateAnimation(CharacterState state)
		{
			// Every state change re-arms the one-shot-then-loop switch in Update.
			_loopAnimPlayed = false;
			if (m_skeletonAnimation == null || m_skeletonAnimation.state == null)
			{
				return;
			}
			ChangeAnimation(state);
		}

		/// <summary>
		/// The last SetAnimation argument makes the clip loop. Continuous states such as RUN,
		/// LAY_DOWN and BURN use true. States whose end BaseCharacter waits for through
		/// isAnimationEnd, such as BEGIN, LAND, GET_UP and HIT_ON_GROUND, use false. Setting track
		/// 0 replaces whatever was playing on it.
		/// </summary>
		public virtual void ChangeAnimation(CharacterState state)
		{
			switch (state)
			{
			case CharacterState.IDLE:
				m_skeletonAnimation.state.SetAnimation(0, idleAnimName, true);
				break;
			case CharacterState.RUN:
			// The rain slowdown reuses the run clip.
			case CharacterState.RAIN_SPEED_DOWN:
				m_skeletonAnimation.state.SetAnimation(0, runAnimName, true);
				break;
			case CharacterState.BEGIN:
				m_skeletonAnimation.state.SetAnimation(0, beginAnimName, false);
				break;
			case CharacterState.UP:
				m_skeletonAnimation.state.SetAnimation(0, upAnimName, false);
				break;
			case CharacterState.DOWN:
				m_skeletonAnimation.state.SetAnimation(0, downAnimName, false);
				break;
			case CharacterState.LAND:
				m_skeletonAnimation.state.SetAnimation(0, landAnimName, false);
				break;
			case CharacterState.HIT_ON_GROUND:
				m_skeletonAnimation.state.SetAnimation(0, hitOnGroundAnimName, false);
				break;
			case CharacterState.HIT_IN_AIR:
				m_skeletonAnimation.state.SetAnimation(0, hitInAirAnimName, false);
				break;
			case CharacterState.GET_UP:
				m_skeletonAnimation.state.SetAnimation(0, getUpAnimName, false);
				break;
			case CharacterState.JUMP_UP:
				m_skeletonAnimation.state.SetAnimation(0, jumpUpAnimName, false);
				break;
			case CharacterState.LAY_DOWN:
				m_skeletonAnimation.state.SetAnimation(0, layDownAnimName, true);
				break;
			case CharacterState.FALL_DOWN:
				m_skeletonAnimation.state.SetAnimation(0, fallDownAnimName, true);
				break;
			case CharacterState.FALL_TO_LAY:
				m_skeletonAnimation.state.SetAnimation(0, fallToLayAnimName, false);
				break;
			case CharacterState.FLY_AWAY:
				m_skeletonAnimation.state.SetAnimation(0, flyAwayAnimName, true);
				break;
			case CharacterState.CATCH_SWORD:
				m_skeletonAnimation.state.SetAnimation(0, catchSwordAnimName, true);
				break;
			case CharacterState.BURN:
				m_skeletonAnimation.state.SetAnimation(0, burnAnimName, true);
				break;
			case CharacterState.P_KILL:
				m_skeletonAnimation.state.SetAnimation(0, pKillAnimName, true);
				break;
			case CharacterState.FROG_BACK:
				m_skeletonAnimation.state.SetAnimation(0, frogBackAnimName, true);
				break;
			case CharacterState.FIRE_FEAR:
				m_skeletonAnimation.state.SetAnimation(0, fireFearAnimName, true);
				break;
			case CharacterState.TALK:
				m_skeletonAnimation.state.SetAnimation(0, talkAnimName, true);
				break;
			case CharacterState.JINDOUCLOUD_IDLE:
				m_skeletonAnimation.state.SetAnimation(0, jinDouCloudIdleAnimName, true);
				break;
			case CharacterState.JINDOUCLOUD_FLY:
				m_skeletonAnimation.state.SetAnimation(0, jinDouCloudFlyAnimName, true);
				break;
			case CharacterState.HORSE_HIT:
				m_skeletonAnimation.state.SetAnimation(0, horseHitAnimName, false);
				break;
			case CharacterState.STUMBLE:
				m_skeletonAnimation.state.SetAnimation(0, stumbleAnimName, false);
				break;
			// States not listed here keep the clip that was already playing, unless a subclass
			// override sets one.
			default:
				// 技能等状态的动画由各角色自己决定
				break;
			}
		}

		/// <summary>
		/// Called from Update once the one-shot up clip ends. It is virtual so a character can use
		/// a different clip.
		/// </summary>
		public virtual void playUpLoopAnim()
		{
			m_skeletonAnimation.state.SetAnimation(0, upLoopAnimName, true);
		}

		public virtual void playDownLoopAnim()
		{
			m_skeletonAnimation.state.SetAnimation(0, downLoopAnimName, true);
		}

		// 当前的单次动画是否已经播完, 循环动画永远不会播完
		public virtual bool isAnimationEnd()
		{
			// With no skeleton or no current track, there is nothing to wait for. Reporting
			// "finished" keeps the state machine from stalling.
			if (m_skeletonAnimation == null || m_skeletonAnimation.state == null)
			{
				return true;
			}
			TrackEntry entry = m_skeletonAnimation.state.GetCurrent(0);
			if (entry == null)
			{
				return true;
			}
			// A looping entry never counts as ended. For a one-shot clip with EndTime 0.5, Time
			// 0.52 gives true and Time 0.3 gives false.
			return !entry.Loop && entry.Time >= entry.EndTime;
		}

		// 跑动时按照速度快慢调整动画播放速度
		public void SetTimeScale(float timeScale)
		{
			if (m_skeletonAnimation != null)
			{
				// timeScale scales every track of the skeleton. BaseCharacter.ComputeRunLevel sets
				// it from the run speed and resets it to 1 outside RUN.
				m_skeletonAnimation.timeScale = timeScale;
			}
		}

		protected void HandleAnimationEvent(Spine.AnimationState state, int trackIndex, Spine.Event e)
		{
			if (_baseCharacter != null && _baseCharacter.SoundController != null)
			{
				// The sound controller picks its effect by the Spine event name.
				_baseCharacter.SoundController.RoleSoundEffectEvent(gameObject, e.Data.Name);
			}
		}
	}
}
