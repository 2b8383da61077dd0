/*
 * Shows an item icon on a battle HUD button, uses the item when pressed, then hides the icon after
 * a disappear animation. Start finds the icon child and hides it; ShowItem sets its sprite and
 * shows it; UseItem asks the player controller to use the item and then calls ClearItem. ClearItem
 * starts the "itemDisappear" animation or calls UseItemEnd at once. _itemType is the shared state,
 * and NULL means the button is empty.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
	///	玩家战斗界面的道具按钮类: 得到道具时显示道具图标(ItemVfx飞过来之后), 按下使用道具, 道具用掉后图标消失
	public class BaseCharacterItemButton : MonoBehaviour
	{
		protected HUDLayer m_hudLayer;

		/// <summary>
		/// 各道具的图标, 按ItemType的顺序.
		/// </summary>
		public Sprite[] _itemSprites;

		/// <summary>
		/// 道具图标, 带出现和消失的动画(ItemAnimationEvent).
		/// </summary>
		protected GameObject _itemObject;
		protected Image _itemImage;
		protected Animator _itemAnimator;

		protected ItemType _itemType = ItemType.NULL;

		public virtual void Start ()
		{
			// UseItem reaches the player controller through this HUD, which is looked up by its
			// tag.
			m_hudLayer = GameObject.FindGameObjectWithTag("hudlayer").GetComponent<HUDLayer>();

			// Passing true includes inactive children, so the icon is found even when the prefab
			// has it hidden.
			ItemAnimationEvent itemEvent = GetComponentInChildren<ItemAnimationEvent>(true);
			if (itemEvent != null)
			{
				_itemObject = itemEvent.gameObject;
				_itemImage = _itemObject.GetComponent<Image>();
				_itemAnimator = _itemObject.GetComponent<Animator>();
				_itemObject.SetActive(false);
			}
		}

		public Sprite GetItemSprite(ItemType itemType)
		{
			// The enum's integer value is the array index, e.g. a value of 3 reads
			// _itemSprites[3]. NULL or an index past the end returns null instead of throwing.
			if (itemType == ItemType.NULL || _itemSprites == null || (int)itemType >= _itemSprites.Length)
			{
				return null;
			}
			return _itemSprites[(int)itemType];
		}

		/// <summary>
		/// 道具图标飞到了按钮上.
		/// </summary>
		public virtual void ShowItem(ItemType itemType)
		{
			// The type is stored even when there is no icon object, so UseItem still works without
			// a visual.
			_itemType = itemType;
			if (_itemObject == null || itemType == ItemType.NULL)
			{
				return;
			}
			if (_itemImage != null)
			{
				_itemImage.sprite = GetItemSprite(itemType);
			}
			_itemObject.SetActive(true);
			if (_itemAnimator != null)
			{
				// Clears the disappear flag so an icon that was vanishing shows again.
				_itemAnimator.SetBool("itemDisappear", false);
			}
		}

		/// <summary>
		/// 按下道具按钮.
		/// </summary>
		public virtual void UseItem()
		{
			if (_itemType == ItemType.NULL)
			{
				return;
			}

			PlayerController playerController = m_hudLayer.PlayerController;
			if (!playerController.getCurrentCharacter().CanUseItem())
			{
				return;
			}

			// Compared by reference with the HUD's ItemButtonForLiuWa; only that button routes to
			// the controller's second item.
			if (this == m_hudLayer.ItemButtonForLiuWa)
			{	// 葫芦娃的第二个道具
				(playerController as LiuwaPlayerController).UseSecondItem();
			}
			else
			{
				playerController.UsePlayerItem();
			}
			ClearItem();
		}

		/// <summary>
		/// 道具没有了, 播放图标消失的动画.
		/// </summary>
		public virtual void ClearItem()
		{
			// Cleared before the animation starts so that UseItemEnd, called when the animation
			// ends, sees NULL.
			_itemType = ItemType.NULL;
			if (_itemObject == null || !_itemObject.activeSelf)
			{
				return;
			}
			if (_itemAnimator != null)
			{
				_itemAnimator.SetBool("itemDisappear", true);
			}
			else
			{
				// With no animator the icon is hidden at once.
				UseItemEnd();
			}
		}

		/// <summary>
		/// 图标消失的动画播完了.
		/// </summary>
		public virtual void UseItemEnd()
		{
			// If ShowItem ran again before the animation finished, _itemType is no longer NULL and
			// the icon stays visible.
			if (_itemType == ItemType.NULL && _itemObject != null)
			{
				_itemObject.SetActive(false);
			}
		}
	}
}
