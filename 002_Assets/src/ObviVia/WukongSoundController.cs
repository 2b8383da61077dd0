/*
 * Adds dog-change sounds to the character sound set. SetupSoundName reads two name lists from the
 * sound map and registers each clip with the SoundManager. PlayChangeCharacterSoundEffect then
 * picks a random name from the list matching the change type. Both sounds play on the owning
 * player's object rather than on this form's object, which the change methods deactivate right
 * after.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ObviVia
{
	public class WukongSoundController : CharacterSoundController 
	{
		protected List<string> _changeCharacterDogSound = null;
		protected List<string> _changeGraphicDogSound = null;

		public WukongSoundController():base()
		{			
		}
	
		protected override void SetupSoundName(ValueMap soundValueMap)
		{
			base.SetupSoundName (soundValueMap);

			string soundName = string.Empty;

			//changecharacterdog
			_changeCharacterDogSound = new List<string>();
			foreach(Value element in soundValueMap["ChangeCharacterDogSound"].AsValueVector())
			{
				soundName = element.AsString();
				_changeCharacterDogSound.Add(soundName);

				Singleton<SoundManager>.getInstance().AddSFXAudioClip(SFXType.Character, soundName);
			}

			//changegraphicdog
			_changeGraphicDogSound = new List<string>();
			foreach(Value element in soundValueMap["ChangeGraphicDogSound"].AsValueVector())
			{
				soundName = element.AsString();
				_changeGraphicDogSound.Add(soundName);
				
				Singleton<SoundManager>.getInstance().AddSFXAudioClip(SFXType.Character, soundName);
			}
		}

		public override void PlayChangeCharacterSoundEffect(ChangeType changeType)
		{			
			base.PlayChangeCharacterSoundEffect(changeType);

			//add new available type of sound effect here
			switch(changeType)
			{
			case ChangeType.CHANGE_TYPE_CHARACTER_DOG:
				// The Count check keeps Range(0, 0) from indexing an empty list; otherwise the
				// index is 0..Count-1.
				if( _changeCharacterDogSound.Count != 0 )
				{
					Global.g_SoundManager().PlaySoundEffect(_baseCharacter.PlayerCtl.gameObject, _changeCharacterDogSound[Random.Range(0,_changeCharacterDogSound.Count)]);
				}
				break;
			case ChangeType.CHANGE_TYPE_GRAPHIC_DOG:
				if( _changeGraphicDogSound.Count != 0 )
				{
					Global.g_SoundManager().PlaySoundEffect(_baseCharacter.PlayerCtl.gameObject, _changeGraphicDogSound[Random.Range(0,_changeGraphicDogSound.Count)]);
				}
				break;
			// Other change types get only the base class's sound.
			default:
				break;
			}
		}
		
	}

}
