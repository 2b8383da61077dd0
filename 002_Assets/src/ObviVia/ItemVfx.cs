/*
 * Flies an item icon across the HUD to an item button and then makes the button show that item.
 * ShowItemVfx computes a start point on the UI from a world position, sets the sprite and
 * activates the object; Update moves it each frame until _flyTime has passed, and FlyEnd hands the
 * item to the button and hides this object. Starting a new flight while one is running lands the
 * old one first, so its item still reaches its button.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
	// 得到道具时的特效: 道具图标从玩家身上飞到道具按钮上, 到了以后按钮显示这个道具
	public class ItemVfx : MonoBehaviour
	{
		public float _flyTime = 0.5f;			// 飞到按钮上的时间

		protected BaseCharacterItemButton _itemButton;
		protected ItemType _itemType = ItemType.NULL;
		protected Vector3 _startPos;
		protected float _currentFlyTime;
		protected bool _flying;

		public void ShowItemVfx(BaseCharacterItemButton itemButton, ItemType itemType, Vector3 origionPos)
		{
			if (_flying)
			{	// 上一个道具直接到达
				FlyEnd();
			}

			_itemButton = itemButton;
			_itemType = itemType;
			_currentFlyTime = 0;
			_flying = true;

			// 玩家在场景中的位置换算到HUD上
			_startPos = itemButton.transform.position;
			if (Global.g_GameLayer().CameraFollow != null && Global.g_HUDLayer().UiCamera != null)
			{
				Vector3 screenPos = Global.g_GameLayer().CameraFollow.Cam.WorldToScreenPoint(origionPos);
				// World to screen with the game camera, then screen back to world with the UI
				// camera; z is taken from the button so the icon stays in the UI plane.
				_startPos = Global.g_HUDLayer().UiCamera.ScreenToWorldPoint(screenPos);
				_startPos.z = itemButton.transform.position.z;
			}
			transform.position = _startPos;

			Image image = GetComponentInChildren<Image>(true);
			if (image != null)
			{
				image.sprite = itemButton.GetItemSprite(itemType);
			}
			gameObject.SetActive(true);
		}

		public void Update()
		{
			if (!_flying)
			{
				return;
			}

			_currentFlyTime += Time.deltaTime;
			if (_currentFlyTime >= _flyTime)
			{
				FlyEnd();
				return;
			}
			// The end point is read every frame, so the icon follows the button if it moves; with
			// _flyTime 0.5, after 0.25 s it is halfway.
			transform.position = Vector3.Lerp(_startPos, _itemButton.transform.position, _currentFlyTime / _flyTime);
		}

		protected void FlyEnd()
		{
			_flying = false;
			// Deactivating the object stops Update until the next ShowItemVfx activates it again.
			_itemButton.ShowItem(_itemType);
			gameObject.SetActive(false);
		}
	}
}
