/*
 * Spawns and toggles visual effects on a character. Awake caches the sibling BaseCharacter.
 * SetupEffect must run after the character has its PlayerCtl: it creates one speed-up instance
 * parented to that controller and hides it, and ShowSpeedUpEffect and HideSpeedUpEffect then
 * toggle it. Frog in and out effects are new instances on every call, and they get a self-destroy
 * component when they carry particles.
 */
using UnityEngine;

namespace ObviVia
{
	// 角色特效: 加速特效和青蛙阱进出的特效
	public class CharacterEffect : MonoBehaviour
	{
		public EffectItem _effectSpeedUp;
		public EffectItem _effectFrogIn;
		public EffectItem _effectFrogOut;

		protected BaseCharacter _role;
		/// <summary>
		/// The single reused speed-up instance. It stays null until SetupEffect runs, so Show and
		/// Hide do nothing before then.
		/// </summary>
		protected GameObject _speedUpEffect;

		public virtual void Awake()
		{
			_role = gameObject.GetComponent<BaseCharacter>();
		}

		public virtual void Start()
		{
		}

		// 玩家初始化时调用, 这时角色已经知道自己的PlayerController
		public virtual void SetupEffect()
		{
			// The null check on _speedUpEffect means repeated calls create only one instance. A
			// config with no prefab gives no speed-up effect at all.
			if (_effectSpeedUp._effect != null && _speedUpEffect == null)
			{
				_speedUpEffect = CreateEffect(_effectSpeedUp, _role.PlayerCtl.transform);
				_speedUpEffect.SetActive(false);
			}
		}

		public virtual void ShowSpeedUpEffect()
		{
			if (_speedUpEffect != null)
			{
				_speedUpEffect.SetActive(true);
			}
		}

		public virtual void HideSpeedUpEffect()
		{
			if (_speedUpEffect != null)
			{
				_speedUpEffect.SetActive(false);
			}
		}

		public virtual void showFrogInEffect()
		{
			PlayEffectOnce(_effectFrogIn);
		}

		public virtual void showFrogOutEffect()
		{
			PlayEffectOnce(_effectFrogOut);
		}

		// 在玩家身上生成一个特效实例
		protected GameObject CreateEffect(EffectItem effectItem, Transform parent)
		{
			GameObject effectInstance = GameObject.Instantiate(effectItem._effect) as GameObject;
			effectInstance.transform.parent = parent;
			// World position is the character's position plus the configured offset. Because the
			// instance is parented, it then follows the controller. E.g. a character at (3,0,0)
			// with offset (0,1.5,0) gives (3,1.5,0).
			effectInstance.transform.position = _role.gameObject.transform.position + effectItem._offset;
			// The configured rotation is added in Euler degrees to the prefab's own rotation
			// rather than replacing it.
			effectInstance.transform.rotation = Quaternion.Euler(effectInstance.transform.rotation.eulerAngles + effectItem._rotate);
			// Instantiate adds "(Clone)" to the name, and this restores the prefab name.
			effectInstance.name = effectItem._effect.name;
			return effectInstance;
		}

		// 播放一次的特效, 粒子播完后自己销毁
		protected void PlayEffectOnce(EffectItem effectItem)
		{
			// Returns quietly when no prefab is set or the character has no controller yet,
			// because CreateEffect parents to the controller.
			if (effectItem._effect == null || _role.PlayerCtl == null)
			{
				return;
			}
			GameObject effectInstance = CreateEffect(effectItem, _role.PlayerCtl.transform);
			// Only particle instances get auto-destroy, and never twice. Other instances stay in
			// the scene.
			if (effectInstance.GetComponent<ParticleSystem>() != null && effectInstance.GetComponent<ParticleSystemAutoDestroy>() == null)
			{
				effectInstance.AddComponent<ParticleSystemAutoDestroy>();
			}
		}
	}
}
