/*
 * Plays character sound effects chosen at random from named lists. Start looks up the sound
 * configuration by the character's name, and SetupSoundName fills one list per category,
 * registering each clip with the sound manager as it is read. The public Play methods map a state
 * change, item use, transformation or boss tap to a category. They then play one random name from
 * that list on the character's object, or on the controller's object for transformations. The
 * methods are virtual so subclasses can add or replace sounds.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ObviVia
{
	// 角色音效: 声音名来自角色的声音配置, 每类声音随机播放其中一个
	public class CharacterSoundController : MonoBehaviour
	{
		protected BaseCharacter _baseCharacter;

		protected List<string> _jumpSound;				// 起跳
		protected List<string> _landSound;				// 落地
		protected List<string> _hitSound;				// 被击中
		protected List<string> _changeCharacterSound;	// 变成电饭煲
		protected List<string> _useItemSound;			// 使用道具
		protected List<string> _useItemFailSound;		// 道具使用失败
		protected List<string> _tapBossSound;			// 点击BOSS

		public virtual void Awake()
		{
			_baseCharacter = transform.GetComponent<BaseCharacter>();
		}

		public virtual void Start()
		{
			_baseCharacter = transform.GetComponent<BaseCharacter>();
			// Lists are filled in Start, not Awake, so they stay null until then. PlayRandomSound
			// treats a null list as silent.
			SetupSoundName(Global.g_DataManager().GetSoundNameByCharacter(_baseCharacter._characterName));
		}

		protected virtual void SetupSoundName(ValueMap soundValueMap)
		{
			_jumpSound = LoadSoundList(soundValueMap, "JumpSound");
			_landSound = LoadSoundList(soundValueMap, "LandSound");
			_hitSound = LoadSoundList(soundValueMap, "HitSound");
			_changeCharacterSound = LoadSoundList(soundValueMap, "ChangeCharacterSound");
			_useItemSound = LoadSoundList(soundValueMap, "UseItemSound");
			_useItemFailSound = LoadSoundList(soundValueMap, "UseItemFailSound");
			_tapBossSound = LoadSoundList(soundValueMap, "TapBossSound");
		}

		// 读取一类声音的名字并加载声音
		protected List<string> LoadSoundList(ValueMap soundValueMap, string key)
		{
			List<string> soundList = new List<string>();
			// A missing map or key yields an empty list, which leaves that category silent instead
			// of failing.
			if (soundValueMap == null || !soundValueMap.ContainsKey(key))
			{
				return soundList;
			}
			foreach (Value element in soundValueMap[key].AsValueVector())
			{
				string soundName = element.AsString();
				soundList.Add(soundName);
				// Each name is added as read, so a name listed twice in the config is twice as
				// likely to be picked.
				Singleton<SoundManager>.getInstance().AddSFXAudioClip(SFXType.Character, soundName);
			}
			return soundList;
		}

		protected void PlayRandomSound(GameObject targetObject, List<string> soundList)
		{
			if (soundList == null || soundList.Count == 0)
			{
				return;
			}
			// Random.Range with int arguments excludes the upper bound, so the index runs from 0
			// to Count-1. With three names, each plays about a third of the time.
			Global.g_SoundManager().PlaySoundEffect(targetObject, soundList[Random.Range(0, soundList.Count)]);
		}

		// 角色切换状态时的音效
		public virtual void PlayChangeStateSoundEffect()
		{
			switch (_baseCharacter.CharacterState)
			{
			case CharacterState.BEGIN:
				PlayRandomSound(gameObject, _jumpSound);
				break;
			case CharacterState.UP:
				// UP plays a jump sound only when the jump count is 2 or more. The first jump's
				// sound comes from BEGIN instead.
				if (_baseCharacter.CurrentStageJumpTime >= 2)
				{	// 空中再跳
					PlayRandomSound(gameObject, _jumpSound);
				}
				break;
			case CharacterState.LAND:
				PlayRandomSound(gameObject, _landSound);
				break;
			case CharacterState.JUMP_UP:
				PlayJumpUpSoundEffect();
				break;
			// All knock-down, burn, catch, frog, fear and horse states share the hit sound list.
			case CharacterState.HIT_ON_GROUND:
			case CharacterState.HIT_IN_AIR:
			case CharacterState.FLY_AWAY:
			case CharacterState.BURN:
			case CharacterState.P_KILL:
			case CharacterState.CATCH_SWORD:
			case CharacterState.FROG_BACK:
			case CharacterState.FIRE_FEAR:
			case CharacterState.HORSE_HIT:
				PlayRandomSound(gameObject, _hitSound);
				break;
			default:
				break;
			}
		}

		// 倒地后快速跳起
		public virtual void PlayJumpUpSoundEffect()
		{
			PlayRandomSound(gameObject, _jumpSound);
		}

		// 变身的音效, 基类只有电饭煲
		public virtual void PlayChangeCharacterSoundEffect(ChangeType changeType)
		{
			switch (changeType)
			{
			case ChangeType.CHANGE_TYPE_RICECOOKER:
			case ChangeType.CHANGE_TYPE_GOLDRICECOOKER:
				// Played on the controller's object rather than on this character's.
				PlayRandomSound(_baseCharacter.PlayerCtl.gameObject, _changeCharacterSound);
				break;
			default:
				break;
			}
		}

		public virtual void PlayUseItemSoundEffect(ItemType itemType)
		{
			// ItemType.NULL means nothing was used, which plays the failure list instead.
			if (itemType == ItemType.NULL)
			{
				PlayRandomSound(gameObject, _useItemFailSound);
			}
			else
			{
				PlayRandomSound(gameObject, _useItemSound);
			}
		}

		public virtual void PlayTapBossSoundEffect()
		{
			PlayRandomSound(gameObject, _tapBossSound);
		}

		// 动画事件的音效, 基类角色没有, 由子类处理
		public virtual void RoleSoundEffectEvent(GameObject targetObject, string eventName)
		{
		}
	}
}
