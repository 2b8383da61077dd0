/*
 * One font-size option that can be locked behind an account level and, once unlocked, selected as
 * the layer's font size.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
	public class ItemFontsizeButton : MonoBehaviour
	{
		public GameObject _objSelected;

		public GameObject _objLock;

		public GameObject _objLockLevel;

		private int _index;

		private int _lockLevel;

		public int Index
		{
			get
			{
				return this._index;
			}
			set
			{
				this._index = value;
			}
		}

		public int LockLevel
		{
			get
			{
				return this._lockLevel;
			}
			set
			{
				this._lockLevel = value;
			}
		}

		private void Awake()
		{
			this._objSelected.SetActive(false);
			this._objLock.SetActive(true);
		}

		public void SetLock()
		{
			this._objSelected.SetActive(false);
			this._objLock.SetActive(true);
			this._objLockLevel.GetComponent<Text>().text = "lv." + this.LockLevel.ToString();
		}

		public void SetUnLock()
		{
			this._objSelected.SetActive(false);
			this._objLock.SetActive(false);
			this._objLockLevel.SetActive(false);
		}

		/// <summary>
		/// Re-selects the stored choice when the panel opens. This relies on ItemFontsize.Start
		/// having already set Index and unlocked the button; otherwise Index is still 0 and the
		/// lock set in Awake makes the press return.
		/// </summary>
		private void Start()
		{
			if (this.Index == MonoSingleton<BulletScreenLayer>.Instance.SelectedFontSizeIndex)
			{
				this.FontSizeOptionButtonPressed();
			}
		}

		/// <summary>
		/// Locked buttons only play the sound. Otherwise the previous frame is hidden before this
		/// one is shown and stored, so only one frame is visible at a time.
		/// </summary>
		public void FontSizeOptionButtonPressed()
		{
			Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
			if (this._objLock.activeSelf)
			{
				return;
			}
			MonoSingleton<BulletScreenLayer>.Instance.SelectedFontSizeIndex = this.Index;
			if (null != MonoSingleton<ItemFontsize>.Instance.FrameSelected)
			{
				MonoSingleton<ItemFontsize>.Instance.FrameSelected.SetActive(false);
			}
			this._objSelected.SetActive(true);
			MonoSingleton<ItemFontsize>.Instance.FrameSelected = this._objSelected;
			MonoSingleton<BulletScreenLayer>.Instance.ResetColdJokeCostNum();
		}
	}
}
