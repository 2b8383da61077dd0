/*
 * Swaps in fire-rush animations for SiWa while the character's IsFireRush is set. ChangeAnimation
 * picks the fire-rush or normal clip for RUN, BEGIN, UP, DOWN and LAND, does nothing for SKILL and
 * passes everything else to AnimationController. The up and down loop overrides make the same
 * choice for the looping clips. ChangeRunToFireRushAnim and ChangeFireRushToRunAnim let
 * SiWaCharacter swap the looping run clip directly when a rush starts or ends.
 */
using UnityEngine;
using Spine;
using Spine.Unity;

namespace ObviVia
{
	public class SiWaAnimation : AnimationController {

        /// <summary>
        /// Cached in Awake; every fire-rush check reads IsFireRush from it.
        /// </summary>
        protected SiWaCharacter character;
        /// <summary>
        /// Clip names set in the inspector. The rush run clip and both loop clips play looping,
        /// while the begin, up, down and land clips play once.
        /// </summary>
        public string fireRushAnimName;
        public string fireRushBeginAnimName;
        public string fireRushUpAnimName;
        public string fireRushUpLoopAnimName;
        public string fireRushDownAnimName;
        public string fireRushDownLoopAnimName;
        public string fireRushLandAnimName;
        
        public SiWaAnimation() : base()
        {}

        public override void Awake()
        {
            base.Awake();
            character = gameObject.GetComponent<SiWaCharacter>();
        }

        public override void ChangeAnimation (CharacterState state)
        {
            // SKILL leaves the current clip; SiWaCharacter switches to the rush run clip itself
            // when it leaves SKILL on the ground.
            if (state == CharacterState.SKILL) {
                //nothing
            }
            else if (state == CharacterState.RUN) {
                if (character.IsFireRush) {
                    // SetAnimation on track 0 replaces whatever is playing on that track.
                    m_skeletonAnimation.state.SetAnimation (0, fireRushAnimName, true);
                } 
                else {
                    m_skeletonAnimation.state.SetAnimation (0, runAnimName, true);
                }
            }
            else if (state == CharacterState.BEGIN) {
                if (character.IsFireRush) {
                    m_skeletonAnimation.state.SetAnimation (0, fireRushBeginAnimName, false);
                } 
                else {
                    m_skeletonAnimation.state.SetAnimation (0, beginAnimName, false);
                }
            }
            else if (state == CharacterState.UP) {
                if (character.IsFireRush) {
                    m_skeletonAnimation.state.SetAnimation (0, fireRushUpAnimName, false);
                } 
                else {
                    m_skeletonAnimation.state.SetAnimation (0, upAnimName, false);
                }
            }
            else if (state == CharacterState.DOWN) {
                if (character.IsFireRush) {
                    m_skeletonAnimation.state.SetAnimation (0, fireRushDownAnimName, false);
                } 
                else {
                    m_skeletonAnimation.state.SetAnimation (0, downAnimName, false);
                }
            }
            else if (state == CharacterState.LAND) {
                if (character.IsFireRush) {
                    m_skeletonAnimation.state.SetAnimation (0, fireRushLandAnimName, false);
                } 
                else {
                    m_skeletonAnimation.state.SetAnimation (0, landAnimName, false);
                }
            }
            else {
                base.ChangeAnimation(state);
            }
        }

        public virtual void ChangeRunToFireRushAnim()
        {
            m_skeletonAnimation.state.SetAnimation (0, fireRushAnimName, true);
        }

        public virtual void ChangeFireRushToRunAnim()
        {
            m_skeletonAnimation.state.SetAnimation (0, runAnimName, true);
        }

        /// <summary>
        /// During a rush it loops the fire-rush up clip; otherwise it uses the base up loop.
        /// </summary>
        public override void playUpLoopAnim()
        {
            if (character.IsFireRush) {
                m_skeletonAnimation.state.SetAnimation (0, fireRushUpLoopAnimName, true);
            }
            else {
                base.playUpLoopAnim();
            }
        }

        public override void playDownLoopAnim()
        {
            if (character.IsFireRush) {
                m_skeletonAnimation.state.SetAnimation (0, fireRushDownLoopAnimName, true);
            }
            else {
                base.playDownLoopAnim();
            }
        }
    }
}
