/*
 * Swaps the player to the queen frog form whenever this character is in SKILL, through
 * QueenSnakePlayerController.ChangeQueenFrog. Also loads the frog trap time and speed attributes,
 * which the two getters expose for frog items.
 */
using UnityEngine;

namespace ObviVia
{
    public class QueenSnakeCharacter : BaseCharacter
    {
        public QueenSnakeCharacter() : base()
        {}

        public override void SetupCharacterPropAndAttr()
        {
            base.SetupCharacterPropAndAttr();

            ValueMap propValueMap = DataManager.getInstance().getCharacterProp(_characterName);
            if (propValueMap == null) {
                Debug.LogError("Player conf not found ! " + gameObject.name);
            }

            // FrogTrapTime and FrogTrapSpeed must exist under CharacterAttr in the character prop
            // data.
            CharacterAttr["FrogTrapTime"] = propValueMap["CharacterAttr"].AsValueMap()["FrogTrapTime"];
            CharacterAttr["FrogTrapSpeed"] = propValueMap["CharacterAttr"].AsValueMap()["FrogTrapSpeed"];
        }

        public float getFrogTime() {
            return (float)CharacterAttr["FrogTrapTime"].AsDouble();
        }

        //拿青蛙阱的回退速度
        public float getFrogBackSpeed() {
            return (float)CharacterAttr["FrogTrapSpeed"].AsDouble();
        }

        public override void Awake()
        {
            _animationController = GetComponent<QueenSnakeAnimationController>();
            _animationController.SkeletonAnimation = GetComponent<SkeletonAnimation>();
            base.Awake();
        }

        public override void LateUpdate()
        {     
            //避免实时检测状态和逆时针切换父物体的时候导致的状态突变
            _encounterGroundUpdate = (bool)Physics2D.OverlapCircle(_groundCheckObject.position, 
                                                                   _collisionGroundRadius, 
                                                                   _whatIsGround);

            // SKILL replaces base.LateUpdate entirely; the swap happens in the first LateUpdate
            // after entering SKILL.
            switch (_characterState) {
            case CharacterState.SKILL:
                ChangeFrog();
                break;
            default:
                base.LateUpdate();
                break;
            }
            
            ResetStateFlag();
        }

        /// <summary>
        /// The controller must be a QueenSnakePlayerController.
        /// </summary>
        protected void ChangeFrog() {
            (_playerController as QueenSnakePlayerController).ChangeQueenFrog();
        }
    }
}
