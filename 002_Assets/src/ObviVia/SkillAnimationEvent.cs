/*
 * Forwards the press and power begin and end phases to whatever skill button the HUD layer holds.
 * The layer is found in Start through the "hudlayer" tag, so none of these calls work before Start
 * has run.
 */
using UnityEngine;

namespace ObviVia {
    public class SkillAnimationEvent : MonoBehaviour
    {

        private HUDLayer m_hudLayer;

        // Use this for initialization
        public void Start()
        {
            m_hudLayer = GameObject.FindGameObjectWithTag("hudlayer").GetComponent<HUDLayer>();
        }

        public void SkillButtonPressBegin()
        {
            m_hudLayer.SkillButton.SkillButtonPressBegin();
        }

        public void SkillButtonPressEnd()
        {
            m_hudLayer.SkillButton.SkillButtonPressEnd();
        }

        public void SkillButtonPowerBegin()
        {
            m_hudLayer.SkillButton.SkillButtonPowerBegin();
        }

        public void SkillButtonPowerEnd()
        {
            m_hudLayer.SkillButton.SkillButtonPowerEnd();
        }


    }
}
