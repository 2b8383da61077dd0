/*
 * Loads the frog's sounds under the owning controller's queenFrogName rather than the character's
 * own name, so the sound set follows the frog prefab that the controller spawns. The owner must be
 * a QueenSnakePlayerController.
 */
using Spine.Unity;
using Spine;

namespace ObviVia
{
    public class QueenFrogSoundController : CharacterSoundController
    {
        public QueenFrogSoundController() : base()
        {}

        public override void Start()
        {
            _baseCharacter = (BaseCharacter)transform.GetComponent<BaseCharacter>();
            string snakeType = (_baseCharacter.PlayerCtl as QueenSnakePlayerController).queenFrogName;
            ValueMap soundNameMap = Global.g_DataManager().GetSoundNameByCharacter(snakeType);
            SetupSoundName(soundNameMap);
        }
    }
}
