/*
 * Plays the boss snake's skill animation. In SKILL it plays the inspector-set useFrogSkillAnimName
 * once on track 0, but only when the character's BossQueenSnakeState is SKILL_STATE_USE_FROG. It
 * leaves other skill states' clips untouched and hands every other state to the base controller.
 */
using UnityEngine;

using Spine;
using Spine.Unity;

namespace ObviVia
{
	public class BossQueenSnakeAnimationController : QueenSnakeAnimationController {

        protected BossQueenSnakeCharacter character;
        public string useFrogSkillAnimName;

        public BossQueenSnakeAnimationController() : base()
        {}

        public override void Awake()
        {
            base.Awake();
            // Cached in Awake, so the same GameObject must carry a BossQueenSnakeCharacter before
            // ChangeAnimation reads its state.
            character = gameObject.GetComponent<BossQueenSnakeCharacter>();
        }

        public override void ChangeAnimation(CharacterState state)
        {
            if (state == CharacterState.SKILL) {
                if (character.BossQueenSnakeState == BossQueenSnakeSkillState.SKILL_STATE_USE_FROG) {
                    m_skeletonAnimation.state.SetAnimation (0, useFrogSkillAnimName, false);
                }
                else {
                    //nothing
                }
            }
            else {
                base.ChangeAnimation(state);
            }
        }
    }
}
