/*
 * Drives a battle HUD skill button: each frame it eases a cooldown fill image toward the player
 * controller's power rate. When the fill reaches 1 it plays the energy-full sound, shows the
 * character's skill button and may light a shine effect, and when the fill drops below 1 it hides
 * them again. Start finds the HUD layer by tag and caches the child objects, which Update and the
 * press handlers then rely on. A press forwards to the current character's SkillController. The
 * button's interactable flag is synced with the controller's CanUseSkill every frame.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
	///	玩家战斗界面的技能按钮类
	public class BaseCharacterSkillButton : MonoBehaviour
	{
		protected HUDLayer m_hudLayer;

		/// <summary>
		/// 增长速率.
		/// </summary>
		public float _increaseRate = 0.02f;

		protected Image _cdImageComponent;
		
		protected GameObject _skillObject;

		protected GameObject _cdLight;
		protected Image _cdLightImage;
		protected Animator _cdLightAnimator;

		/// <summary>
		/// 技能按钮.
		/// </summary>
		protected GameObject _skillButton;
		protected Animator _skillButtonAnimator;
		/// <summary>
		/// 技能按钮Button组件.
		/// </summary>
		protected Button _buttonScript;

		/// <summary>
		/// 能量满时的粒子.
		/// </summary>
		private ParticleSystem _effectStarPs;
		/// <summary>
		/// 能量满时的闪亮.
		/// </summary>
		private Animator _effectShinePs;
		/// <summary>
		/// 粒子发射开始.
		/// </summary>
		private bool _startPsBegin = false;

		public string _energyFullSound = "sfx_energy";

		void Awake()
		{
			SoundManager.getInstance().AddSFXAudioClip(SFXType.Scene, _energyFullSound);
		}

		public virtual void Start ()
		{
			m_hudLayer = GameObject.FindGameObjectWithTag("hudlayer").GetComponent<HUDLayer>();
			InitSkill();
		}

		private void InitSkill()
		{
			_skillObject = this.gameObject;

			_cdImageComponent = _skillObject.transform.FindChild("cd_1").GetComponent<Image>();
			_cdImageComponent.fillAmount = 0.0f;

			_cdLight = _skillObject.transform.FindChild("cd_light").gameObject;
			_cdLightImage = _cdLight.GetComponent<Image>();
			_cdLightAnimator = _cdLight.GetComponent<Animator>();
			_cdLight.SetActive(false);
			
			// The skill button child is found by the player controller's object name plus "Skill",
			// so each character needs a matching child under this object.
			_skillButton = _skillObject.transform.FindChild(m_hudLayer.PlayerController.gameObject.name + "Skill").gameObject;
			_skillButtonAnimator = _skillButton.GetComponent<Animator>();
			_skillButton.SetActive(false);


			_effectStarPs = _skillObject.transform.FindChild("SkillbuttonEffectStar").GetComponent<ParticleSystem>();
			_effectShinePs = _skillObject.transform.FindChild("SkillbuttonEffectShine").GetComponent<Animator>();
			_effectStarPs.Stop();
			_effectShinePs.enabled = false;

			_buttonScript = _skillButton.GetComponent<Button>();
		}

		public virtual void SkillPress()
		{
			// Presses while the button is not interactable are ignored, leaving the animator and
			// the skill untouched.
			if(!_skillButton.GetComponent<Button>().interactable)
			{
				return;
			}
			_skillButtonAnimator.SetBool("buttonPress", true);
			
			// Without a SkillController on the current character, only the press animation flag is
			// set.
			if(m_hudLayer.PlayerController.getCurrentCharacter().GetComponent<SkillController>())
			{
				m_hudLayer.PlayerController.getCurrentCharacter().GetComponent<SkillController>().Skill();
			}
		}

		public virtual void Update()
		{
			// Moves the fill toward the target by at most _increaseRate per frame in either
			// direction. For example, last 0.50, target 0.90 and rate 0.02 give 0.52, while last
			// 0.99 and target 1.0 give exactly 1.0, because a gap smaller than the rate snaps to
			// the target.
			float lastFillAmount = _cdImageComponent.fillAmount;

			float currentFillAmount = m_hudLayer.PlayerController.getPowerRate();
			float fillAmount = 0.0f;
			if (currentFillAmount - lastFillAmount >= 0)
			{
				if (currentFillAmount - lastFillAmount >= _increaseRate)
				{
					fillAmount = lastFillAmount + _increaseRate;
				}
				else
				{
					fillAmount = currentFillAmount;
				}
			}
			else
			{
				if (lastFillAmount - currentFillAmount >= _increaseRate)
				{
					fillAmount = lastFillAmount - _increaseRate;
				}
				else
				{
					fillAmount = currentFillAmount;
				}
			}
			_cdImageComponent.fillAmount = fillAmount;

			// Acts only on the frame the fill crosses up to 1, so the sound and effects start once
			// rather than on every frame while full.
			if (fillAmount >= 1.0f && lastFillAmount < 1.0f)
			{
				if(!Global.g_SoundManager().IsPlaySoundEffect(this.gameObject, _energyFullSound))
				{
					if(!_skillButton.activeSelf)
					{
						Global.g_SoundManager().PlaySceneSoundEffect(this.gameObject, _energyFullSound, false, false, null);
					}
				}
		
				if (!_effectStarPs.isPlaying)
				{
					// The shine turns on only if SkillButtonPowerBegin has run and its star
					// particles have already stopped by this crossing frame.
					if(_startPsBegin)
					{
						if(_effectShinePs.enabled == false)
						{
							_effectShinePs.enabled = true;
							_effectShinePs.GetComponent<Image>().enabled = true;
						}
					}
				}
				_skillButton.SetActive(true);
			}
			else if (fillAmount < 1.0f && lastFillAmount >= 1.0f)
			{
				// When the fill drops back below 1, every full-energy effect is reset and the flag
				// is cleared, so the next crossing needs SkillButtonPowerBegin again.
				_effectStarPs.Stop();
				_effectShinePs.enabled = false;
				_effectShinePs.GetComponent<Image>().enabled = false;
				_startPsBegin = false;
				_skillButton.SetActive(false);
			}
			
			// This check is independent of the fill, so the skill button can be showing yet not
			// interactable.
			if (!m_hudLayer.PlayerController.CanUseSkill())
			{
				if(_buttonScript.IsInteractable())
				{
					_buttonScript.interactable = false;
				}
			}
			else
			{
				if(!_buttonScript.IsInteractable())
				{
					_buttonScript.interactable = true;
				}
			}
		}

		public virtual void DisableSkillButton()
		{
			if(_skillButton.activeSelf)
			{
				_skillButton.SetActive(false);
			}
		}

		public void SkillButtonPowerBegin()
		{
			_effectStarPs.Play();
			// Update needs this flag before it enables the shine on the next crossing.
			_startPsBegin = true;
		}

		public virtual void SkillButtonPowerEnd()
		{
			_skillButtonAnimator.SetBool("buttonNormal", true);
		}

		public void SkillButtonPressBegin()
		{
			
		}

		public virtual void SkillButtonPressEnd()
		{
			_skillButton.SetActive(false);
			_skillButtonAnimator.SetBool("buttonNormal", true);
		}

		public virtual void NotifyAddPower(float rate)
		{
			// Shows the light image filled to the given rate, for example 0.25 fills a quarter.
			_cdLightImage.fillAmount = rate;
			_cdLight.SetActive(true);
		}

	}
}
