/*
 * Creates the focus effect once, attached to the player controller's transform and hidden. It then
 * shows or hides the effect on request, and both toggles do nothing when no effect was set up.
 */
using UnityEngine;

namespace ObviVia
{
    // 孔雀熊的特效: BOSS专注时的特效
    public class MrKongEffect : CharacterEffect
    {
        public EffectItem _effectFocus;

        protected GameObject _focusEffect;

        public override void SetupEffect()
        {
            base.SetupEffect();

            // The null check on _focusEffect stops a repeat SetupEffect from making a second copy.
            if (_effectFocus._effect != null && _focusEffect == null)
            {
                _focusEffect = CreateEffect(_effectFocus, _role.PlayerCtl.transform);
                _focusEffect.SetActive(false);
            }
        }

        public virtual void playFocusEffect()
        {
            if (_focusEffect != null)
            {
                _focusEffect.SetActive(true);
            }
        }

        public virtual void stopFocusEffect()
        {
            if (_focusEffect != null)
            {
                _focusEffect.SetActive(false);
            }
        }
    }
}
