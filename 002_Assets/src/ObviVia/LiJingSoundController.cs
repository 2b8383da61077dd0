/*
 * Loads LiJing's skill and jump-up sound lists from the sound config, registers each clip with the
 * SoundManager, and plays a random clip from the matching list.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ObviVia
{
    public class LiJingSoundController : CharacterSoundController
    {
        protected List<string> _skillSound = null;
        protected List<string> _jumpUpSound = null;

        protected override void SetupSoundName(ValueMap soundValueMap)
        {
            base.SetupSoundName(soundValueMap);

            string soundName = string.Empty;
            _skillSound = new List<string>();
            // Both lists start null, so SetupSoundName must run before either play method is
            // called.
            foreach (Value val in soundValueMap["SkillSound"].AsValueVector())
            {
                soundName = val.AsString();
                _skillSound.Add(soundName);
                Singleton<SoundManager>.getInstance().AddSFXAudioClip(SFXType.Character, soundName);
            }

            _jumpUpSound = new List<string>();
            foreach (Value val in soundValueMap["JumpUpSound"].AsValueVector())
            {
                soundName = val.AsString();
                _jumpUpSound.Add(soundName);
                Singleton<SoundManager>.getInstance().AddSFXAudioClip(SFXType.Character, soundName);
            }
        }

        public override void PlayChangeStateSoundEffect()
        {
            base.PlayChangeStateSoundEffect();

            switch (_baseCharacter.CharacterState)
            {
                case CharacterState.SKILL:
                {
                    // Random.Range with int bounds excludes the upper bound, so the index stays
                    // inside the list; an empty list plays nothing.
                    if (_skillSound.Count > 0)
                    {
                        Global.g_SoundManager().PlaySoundEffect(this.gameObject, _skillSound[UnityEngine.Random.Range(0, _skillSound.Count)], false, true);
                    }
                    break;
                }
            }
        }
       
        public override void PlayJumpUpSoundEffect()
        {
            if (_jumpUpSound.Count > 0)
            {
                Global.g_SoundManager().PlaySoundEffect(this.gameObject, _jumpUpSound[UnityEngine.Random.Range(0, _jumpUpSound.Count)], false, true);
            }
        }
    }

}
