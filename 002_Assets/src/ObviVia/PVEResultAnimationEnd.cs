/*
 * Asks the PVE game layer to show its result layer once the animation ends.
 */
using UnityEngine;

namespace ObviVia {
    public class PVEResultAnimationEnd : MonoBehaviour
    {


        public void ResultAnimationEnd()
        {
            (Global.g_GameLayer() as GameLayerPVE).ShowResultLayer();
        }

    }
}
