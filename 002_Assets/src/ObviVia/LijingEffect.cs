/*
 * LiJing's effect component; its Awake and Start only call the CharacterEffect versions.
 */
using UnityEngine;

namespace ObviVia
{
    public class LijingEffect : CharacterEffect
    {
        #region Lifecycle

        ////////////////////////////////////////////
        //            Lifecycle
        ////////////////////////////////////////////
        public override void Awake()
        {
            base.Awake();
        }

        public override void Start()
        {
            base.Start();
        }
        #endregion
    }
}
