/*
 * Shows one bubble above a player for an item use: the no-target bubble for ItemType.NULL,
 * otherwise the item bubble with that item's icon. Awake finds both bubble objects among the
 * children and hides them, and each show call hides both first so that at most one is visible.
 */
using UnityEngine;

namespace ObviVia
{
	// 玩家头上的道具气泡: 用道具时冒出道具的图标, 道具没有目标时冒出没有目标的气泡; 气泡动画播完时由动画事件(BubbleEvent/BubbleNOTargetEvent)收起
	public class ItemBubbleController : MonoBehaviour
	{
		public Sprite[]				_itemSprites;						// 各道具的图标, 按ItemType的顺序

		protected GameObject		_itemBubble;						// 道具气泡
		protected GameObject		_noTargetBubble;					// 没有目标的气泡

		public void Awake()
		{
			// Passing true includes inactive children, so the bubbles are found even when the
			// prefab starts with them hidden.
			BubbleEvent itemBubble = GetComponentInChildren<BubbleEvent>(true);
			if (itemBubble != null)
			{
				_itemBubble = itemBubble.gameObject;
			}
			BubbleNOTargetEvent noTargetBubble = GetComponentInChildren<BubbleNOTargetEvent>(true);
			if (noTargetBubble != null)
			{
				_noTargetBubble = noTargetBubble.gameObject;
			}
			ResetBubble();
		}

		public void ShowUseItemBubble(ItemType type)
		{
			ResetBubble();

			if (type == ItemType.NULL)
			{
				if (_noTargetBubble != null)
				{
					_noTargetBubble.SetActive(true);
				}
				return;
			}

			if (_itemBubble != null)
			{
				SpriteRenderer icon = _itemBubble.GetComponentInChildren<SpriteRenderer>(true);
				// The sprite is picked by the enum's integer value; a type past the end of
				// _itemSprites keeps the previous icon, but the bubble is still shown.
				if (icon != null && _itemSprites != null && (int)type < _itemSprites.Length)
				{
					icon.sprite = _itemSprites[(int)type];
				}
				_itemBubble.SetActive(true);
			}
		}

		public void ResetBubble()
		{
			if (_itemBubble != null)
			{
				_itemBubble.SetActive(false);
			}
			if (_noTargetBubble != null)
			{
				_noTargetBubble.SetActive(false);
			}
		}
	}
}
