/*
 * Singleton that holds the seven font-size buttons in order and the selection frame they share.
 * Awake fills the button list. Start pairs each entry of BulletScreenLayer.BSFontSizeList with the
 * button at the same position, gives it its index and required AccountLevel, and locks it when the
 * player's level is lower. FrameSelected is the one frame currently shown, which buttons swap when
 * pressed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
	public class ItemFontsize : MonoSingleton<ItemFontsize>
	{
		public GameObject _sizeOne;

		public GameObject _sizeTwo;

		public GameObject _sizeThree;

		public GameObject _sizeFour;

		public GameObject _sizeFive;

		public GameObject _sizeSix;

		public GameObject _sizeSeven;

		private GameObject _objFrameSelected;

		private List<GameObject> m_fontSizeButtonList = new List<GameObject>();

		public GameObject FrameSelected
		{
			get
			{
				return this._objFrameSelected;
			}
			set
			{
				this._objFrameSelected = value;
			}
		}

		public override void Awake()
		{
			base.Awake();
			this.InitFontSizeButton();
		}

		protected void InitFontSizeButton()
		{
			this.m_fontSizeButtonList.Add(this._sizeOne);
			this.m_fontSizeButtonList.Add(this._sizeTwo);
			this.m_fontSizeButtonList.Add(this._sizeThree);
			this.m_fontSizeButtonList.Add(this._sizeFour);
			this.m_fontSizeButtonList.Add(this._sizeFive);
			this.m_fontSizeButtonList.Add(this._sizeSix);
			this.m_fontSizeButtonList.Add(this._sizeSeven);
		}

		private void Start()
		{
			int accountLevelByExp = Global.g_PlayerManager().GetAccountLevelByExp();
			int num = 0;
			// More than seven size entries would run past the button list and throw.
			foreach (Value current in MonoSingleton<BulletScreenLayer>.Instance.BSFontSizeList)
			{
				ItemFontsizeButton component = this.m_fontSizeButtonList[num].GetComponent<ItemFontsizeButton>();
				component.Index = num;
				component.LockLevel = current.AsValueMap()["AccountLevel"].AsInt();
				if (accountLevelByExp < current.AsValueMap()["AccountLevel"].AsInt())
				{
					component.SetLock();
				}
				else
				{
					component.SetUnLock();
				}
				num++;
			}
		}
	}
}
