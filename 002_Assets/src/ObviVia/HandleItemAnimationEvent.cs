/*
 * Forwards the end of the handle cut animation to the HUD layer, which Start finds through the
 * "hudlayer" tag.
 */
using UnityEngine;

namespace ObviVia {
    public class HandleItemAnimationEvent : MonoBehaviour
    {

        private HUDLayer m_hudLayer;

  
        // Use this for initialization
        public void Start()
        {
            m_hudLayer = GameObject.FindGameObjectWithTag("hudlayer").GetComponent<HUDLayer>();
        }


        public void SetHandleCutAnimationEnd()
        {
            m_hudLayer.SetHandleAnimationEnd();
        }


    
    }
}
