/*
 * Adds a second item slot to the Liuwa player; setting it to NULL clears the local player's HUD
 * item.
 */
using UnityEngine;

namespace ObviVia
{
	public class LiuwaPlayerController : PlayerController 
	{
        private ItemType _secondItemType = ItemType.NULL;
        public ItemType SecondItemType
        {
            set
            {
                if (value == ItemType.NULL && LocalPlayer)
                {
                    Global.g_HUDLayer().ClearLiuwaIem();
                }
                _secondItemType = value;
            }
            get
            {
                return _secondItemType;
            }
        }

		public override void SetupUserName() 
		{
			base.SetupUserName();
			GameObject nameObj = (GameObject)transform.FindChild ("UserName").gameObject;
			nameObj.SetActive(true);
		}
		
		public void UseSecondItem()
		{
			if (!getCurrentCharacter().CanUseItem())
			{
				return;
			}
			// Passing the field by ref lets UseItemByItemType change it directly, bypassing the
			// SecondItemType setter and its HUD clear.
			UseItemByItemType(ref _secondItemType);
		}
	}
}
