/*
 * Marks the warning of the BarrageItem it is assigned to. DestroySelf clears that item's
 * IsWarningAlive flag and then destroys this object, so BarrageItem must be set first.
 */
using UnityEngine;

namespace ObviVia
{
    public class BarrageWarningTips : MonoBehaviour { 

        private BarrageItem _barrageItem;


        public BarrageItem BarrageItem
        {
            get { return _barrageItem; }
            set { _barrageItem = value; }
        }


        public void DestroySelf()
        {
            _barrageItem.IsWarningAlive = false;
            Destroy(this.gameObject);
        }
    }
}
