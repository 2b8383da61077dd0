/*
 * Forwards the four NaTa press and power phases to the HUD layer's skill button. Start finds that
 * layer through the "hudlayer" tag.
 */
using UnityEngine;

namespace ObviVia
{
    public class NaTaSkillAnimationEvent : MonoBehaviour {

        private HUDLayer m_hudLayer;

        // Use this for initialization
        public void Start()
        {
            m_hudLayer = GameObject.FindGameObjectWithTag("hudlayer").GetComponent<HUDLayer>();
        }


        /// <summary>
        /// Each of these methods casts with "as", so a skill button of another type becomes null
        /// and the call throws a NullReferenceException.
        /// </summary>
        public void NaTaSkillButtonPressBegin()
        {
            (m_hudLayer.SkillButton as NaTaSkillButton).NaTaSkillButtonPressBegin();
        }

        public void NaTaSkillButtonPressEnd()
        {
            (m_hudLayer.SkillButton as NaTaSkillButton).NaTaSkillButtonPressEnd();
        }

        public void NaTaSkillButtonPowerBegin()
        {
            (m_hudLayer.SkillButton as NaTaSkillButton).NaTaSkillButtonPowerBegin();
        }

        public void NaTaSkillButtonPowerEnd()
        { 
            (m_hudLayer.SkillButton as NaTaSkillButton).NaTaSkillButtonPowerEnd();
        }


   
    }
}
