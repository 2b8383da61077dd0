/*
 * Drives an item's appear and disappear steps on this object's Animator and Image. When the item
 * disappears, the parent's BaseCharacterItemButton is told that the item's use has ended.
 */
using UnityEngine;

namespace ObviVia {
    public class ItemAnimationEvent : MonoBehaviour
    {

        public void ItemAppear()
        {
            this.gameObject.GetComponent<Animator>().SetBool("itemAppear", true);
        }

        public void ItemBgAppear()
        {
            this.gameObject.GetComponent<UnityEngine.UI.Image>().enabled = true;
        }
        
        /// <summary>
        /// The Image is enabled again here, not disabled, and UseItemEnd needs a
        /// BaseCharacterItemButton on the parent.
        /// </summary>
        public void ItemDisappear()
        {
            this.gameObject.GetComponent<UnityEngine.UI.Image>().enabled = true;
            this.gameObject.GetComponent<Animator>().SetBool("itemDisappear", false);
            this.transform.parent.GetComponent<BaseCharacterItemButton>().UseItemEnd();
        }

    }
}
