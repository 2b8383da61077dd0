/*
 * Adds a pool of change-to-snake sounds loaded from the sound map's ChangeCharacterSnakeSound
 * list. When the character changes to the queen frog, one of them is picked at random and played
 * on the player controller's object, after the base handling.
 */
using System.Collections.Generic;
using Spine.Unity;
using Spine;

namespace ObviVia
{
    public class QueenSnakeSoundController : CharacterSoundController
    {
        protected List<string> _changeCharacterSnakeSound;

        public QueenSnakeSoundController() : base()
        {}

        public override void PlayChangeCharacterSoundEffect(ChangeType changeType)
        {
            base.PlayChangeCharacterSoundEffect(changeType);
            switch (changeType) {
                //change to queen frog
            case ChangeType.CHANGE_TYPE_QUEENFORG:
                // An empty list plays nothing; otherwise the integer Random.Range(0, Count) picks
                // an index from 0 to Count - 1.
                if (_changeCharacterSnakeSound.Count != 0) {
                    Global.g_SoundManager().PlaySoundEffect(_baseCharacter.PlayerCtl.gameObject, _changeCharacterSnakeSound[UnityEngine.Random.Range(0, _changeCharacterSnakeSound.Count)]);
                }
                break;
            }
        }
        
        protected override void SetupSoundName(ValueMap soundValueMap)
        {
            base.SetupSoundName(soundValueMap);
            string soundNameString = string.Empty;
            
            //change character to snake
            _changeCharacterSnakeSound = new List<string>();
            // The sound map must contain ChangeCharacterSnakeSound; each name is also registered
            // as a character SFX clip.
            foreach (Value value in soundValueMap["ChangeCharacterSnakeSound"].AsValueVector()) {
                soundNameString = value.AsString();
                _changeCharacterSnakeSound.Add(soundNameString);
                Global.g_SoundManager().AddSFXAudioClip(SFXType.Character, soundNameString);
            }
        }
    }
}
