/*
 * Loads the skill-bubble and skill-fall sound names from the value map and registers each clip
 * with the sound manager. It then plays a random skill sound on entering the skill state, and a
 * random fall sound. SetupSoundName must run first, because it creates both lists. The chosen fall
 * clip is remembered so StopFallSound stops that same clip.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ObviVia {
public class PinocchioSoundController : CharacterSoundController
{
	protected List<string> _skillSound;	//技能气泡
	protected List<string> _skillFallSound;	//技能下落 
	
	private string _fallSoundName;
	
	protected override void SetupSoundName(ValueMap soundValueMap)
	{
		base.SetupSoundName(soundValueMap);
		string soundName = string.Empty;
		_skillSound = new List<string>();
		foreach(Value v in soundValueMap["SkillSound"].AsValueVector())
		{
			soundName = v.AsString();
			_skillSound.Add(soundName);
			Singleton<SoundManager>.getInstance().AddSFXAudioClip(SFXType.Character,soundName);
		}
		_skillFallSound = new List<string>();
		foreach(Value v in soundValueMap["SkillFallSound"].AsValueVector())
		{
			soundName = v.AsString();
			_skillFallSound.Add(soundName);
			Singleton<SoundManager>.getInstance().AddSFXAudioClip(SFXType.Character,soundName);
		}
	}
	
	public override void PlayChangeStateSoundEffect()
	{
		base.PlayChangeStateSoundEffect();
		if(_baseCharacter.CharacterState == CharacterState.SKILL) 
		{
			int length;
			length = _skillSound.Count;
			if(length != 0)
			{
				// The integer Random.Range excludes its maximum, so with three sounds the index is
				// 0, 1 or 2.
				Global.g_SoundManager().PlaySoundEffect(gameObject, _skillSound[Random.Range(0,length)]);
			}
		}
	}
	
	public void PlayFallSound()
	{
		int length;
		length = _skillFallSound.Count;
		if(length != 0)
		{
			// Stored so that StopFallSound can later stop exactly this clip.
			_fallSoundName = _skillFallSound[Random.Range(0,length)];
			Global.g_SoundManager().PlaySoundEffect(gameObject, _fallSoundName);
		}
		
	}
	
	public void StopFallSound()
	{
		if(_skillFallSound.Count != 0)
		{
			Global.g_SoundManager().StopSoundEffect(gameObject, _fallSoundName);
		}
	}
}
}
