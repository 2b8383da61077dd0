/*
 * Extends the character sound set with skill sounds. SetupSoundName reads the SkillSound and
 * SkillEffectSound name lists from the sound map and registers each clip with the SoundManager,
 * and the two play methods later pick one name at random. Skill sounds play when the character's
 * state is SKILL; effect sounds play when an event named "Skill" reaches RoleSoundEffectEvent,
 * which needs SetupSoundName to have run first.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ObviVia
{
	public class WuMingSoundController : CharacterSoundController 
	{
		protected SoundEffectItem _skillEffectSound = null;
		protected List<string> _skillSound = null;

		public WuMingSoundController():base()
		{			
		}
	
		protected override void SetupSoundName(ValueMap soundValueMap)
		{
			base.SetupSoundName (soundValueMap);

			string soundName = string.Empty;

			//skill
			_skillSound = new List<string>();
			foreach(Value element in soundValueMap["SkillSound"].AsValueVector())
			{
				soundName = element.AsString();
				_skillSound.Add(soundName);

				Singleton<SoundManager>.getInstance().AddSFXAudioClip(SFXType.Character, soundName);
			}

			//skill effect sound
			_skillEffectSound = new SoundEffectItem();
			// RoleSoundEffectEvent matches incoming event names against this literal.
			_skillEffectSound._eventName = "Skill";
			_skillEffectSound._soundEffectName = new List<string>();
			foreach(Value element in soundValueMap["SkillEffectSound"].AsValueVector())
			{
				soundName = element.AsString();
				_skillEffectSound._soundEffectName.Add(soundName);
				
				Singleton<SoundManager>.getInstance().AddSFXAudioClip(SFXType.Character, soundName);
			}
		}

		public override void RoleSoundEffectEvent(GameObject targetObject, string eventName)
		{
			base.RoleSoundEffectEvent (targetObject, eventName);

			// The Count check avoids indexing an empty list; Range's upper bound is exclusive, so
			// the index stays within 0..Count-1.
			if( eventName == _skillEffectSound._eventName &&  _skillEffectSound._soundEffectName.Count != 0 )
			{
				Global.g_SoundManager().PlaySoundEffect(targetObject, _skillEffectSound._soundEffectName[Random.Range(0,_skillEffectSound._soundEffectName.Count)]);
			}
		}

		public override void PlayChangeStateSoundEffect()
		{
			base.PlayChangeStateSoundEffect();

			//add new available type of sound effect here
			switch(_baseCharacter.CharacterState)
			{
			case CharacterState.SKILL:
				// Same guard as above, so an empty SkillSound list plays nothing.
				if( _skillSound.Count != 0 )
				{
					Global.g_SoundManager().PlaySoundEffect(gameObject, _skillSound[Random.Range(0,_skillSound.Count)]);
				}
				break;
			default:
				break;
			}
		}
		
	}

}
