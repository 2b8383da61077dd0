/*
 * Drives one scrolling barrage text. It styles the text from BarrageInfo, applies the listed
 * effects, and moves the text on a repeating timer from beyond the right canvas edge to beyond the
 * left one. Awake fixes two lists: the shadows, and the blink items in the order self, red bonus,
 * shadow one, shadow two, where slot 1 is an Image and the rest are Text. Start sizes everything,
 * runs SetBarrageEffect, then computes the start, target and tick rate for FlyingFromRightToLeft.
 * Preview items are placed at LocalPosOriginal and do not move.
 */
using System;
using System.Collections.Generic;
using UnityEngine.UI;

namespace ObviVia
{
	public class ItemFiringText : UnityEngine.MonoBehaviour
	{
		private UnityEngine.GameObject _objRedBonus;

		public UnityEngine.GameObject _objShadowOne;

		public UnityEngine.GameObject _objShadowTwo;

		public float _blinkTime = 0.05f;

		public float _shadowDeltaX = 30f;

		public float _shadowDeltaY = 5f;

		/// <summary>
		/// Reference width of the parent CanvasScaler; stays 0 for preview items.
		/// </summary>
		private float m_widthCanvasScaler;

		private UnityEngine.Vector3 m_posTarget;

		/// <summary>
		/// Distance moved per flight tick, in local units.
		/// </summary>
		private float m_deltaX;

		private int m_colorIndex;

		private int m_fontSize;

		private string m_barrageContent;

		private UnityEngine.Vector3 m_posOriginal;

		private bool m_bNeedClosed;

		private ValueMap m_barrageInfo;

		private float m_flyingTime;

		/// <summary>
		/// Gap that must open between the text's right edge and the canvas right edge before
		/// CanFringBarrageAtSameLine is set.
		/// </summary>
		private float m_rightToScreenRightLine;

		/// <summary>
		/// Extra distance past the canvas right edge at which the text starts.
		/// </summary>
		private float m_leftToScreenRightLine;

		private bool m_canFringBarrage;

		private bool m_canDestroySelf;

		private bool m_isPreviewBarrage;

		private List<UnityEngine.GameObject> m_objShadowsList = new List<UnityEngine.GameObject>();

		private List<UnityEngine.GameObject> m_objBarrageItemList = new List<UnityEngine.GameObject>();

		public UnityEngine.Vector3 LocalPosOriginal
		{
			get
			{
				return this.m_posOriginal;
			}
			set
			{
				this.m_posOriginal = value;
			}
		}

		public bool NeedClosed
		{
			get
			{
				return this.m_bNeedClosed;
			}
			set
			{
				this.m_bNeedClosed = value;
			}
		}

		public ValueMap BarrageInfo
		{
			get
			{
				return this.m_barrageInfo;
			}
			set
			{
				this.m_barrageInfo = value;
			}
		}

		public float FlyingTime
		{
			get
			{
				return this.m_flyingTime;
			}
			set
			{
				this.m_flyingTime = value;
			}
		}

		public float RightToScreenRightLine
		{
			get
			{
				return this.m_rightToScreenRightLine;
			}
			set
			{
				this.m_rightToScreenRightLine = value;
			}
		}

		public float LeftToScreenRightLine
		{
			get
			{
				return this.m_leftToScreenRightLine;
			}
			set
			{
				this.m_leftToScreenRightLine = value;
			}
		}

		public bool CanFringBarrageAtSameLine
		{
			get
			{
				return this.m_canFringBarrage;
			}
			set
			{
				this.m_canFringBarrage = value;
			}
		}

		public bool CanDestroySelf
		{
			get
			{
				return this.m_canDestroySelf;
			}
			set
			{
				this.m_canDestroySelf = value;
			}
		}

		public bool IsPreviewBarrage
		{
			get
			{
				return this.m_isPreviewBarrage;
			}
			set
			{
				this.m_isPreviewBarrage = value;
			}
		}

		/// <summary>
		/// Everything starts hidden or disabled, so only effects named in BarrageInfo turn them
		/// back on. _objRedBonus is still null here, so blink slot 1 holds null until EFFECT_BONUS
		/// replaces it.
		/// </summary>
		private void Awake()
		{
			this.gameObject.GetComponent<UnityEngine.UI.Outline>().enabled = false;
			this.gameObject.GetComponent<UnityEngine.Animator>().enabled = false;
			this._objShadowOne.SetActive(false);
			this._objShadowTwo.SetActive(false);
			this._objShadowOne.GetComponent<UnityEngine.UI.Outline>().enabled = false;
			this._objShadowTwo.GetComponent<UnityEngine.UI.Outline>().enabled = false;
			this.m_objShadowsList.Add(this._objShadowOne);
			this.m_objShadowsList.Add(this._objShadowTwo);
			this.m_objBarrageItemList.Add(this.gameObject);
			this.m_objBarrageItemList.Add(this._objRedBonus);
			this.m_objBarrageItemList.Add(this._objShadowOne);
			this.m_objBarrageItemList.Add(this._objShadowTwo);
		}

		private void Start()
		{
			if (!this.IsPreviewBarrage)
			{
				this.m_widthCanvasScaler = this.transform.parent.GetComponent<UnityEngine.UI.CanvasScaler>().referenceResolution.x;
			}
			// BarrageInfo must be set before Start runs; it supplies barrage_content, font_color,
			// font_size and font_effect_list.
			this.m_barrageContent = this.BarrageInfo["barrage_content"].AsString();
			this.m_colorIndex = this.BarrageInfo["font_color"].AsInt();
			this.m_fontSize = this.BarrageInfo["font_size"].AsInt();
			this.gameObject.GetComponent<UnityEngine.UI.Text>().text = this.m_barrageContent;
			this.gameObject.GetComponent<UnityEngine.UI.Text>().color = Global.g_DataManager().GetBarrageFontColor(this.m_colorIndex);
			this.gameObject.GetComponent<UnityEngine.UI.Text>().fontSize = Global.g_DataManager().GetBarrageFontSize(this.m_fontSize);
			// Preferred size of the styled text; the shadows share it so their offsets line up.
			float x = this.gameObject.GetComponent<UnityEngine.UI.Text>().preferredWidth;
			float y = this.gameObject.GetComponent<UnityEngine.UI.Text>().preferredHeight;
			this.gameObject.GetComponent<UnityEngine.RectTransform>().sizeDelta = new UnityEngine.Vector2(x, y);
			using (List<UnityEngine.GameObject>.Enumerator enumerator = this.m_objShadowsList.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					UnityEngine.GameObject current = enumerator.Current;
					current.GetComponent<UnityEngine.RectTransform>().sizeDelta = new UnityEngine.Vector2(x, y);
				}
			}
			// Effects run before the flight timing is worked out, so the halved m_flyingTime from
			// EFFECT_RAPID shortens the tick interval computed below.
			this.SetBarrageEffect(this.m_colorIndex, x, y);
			// Half the canvas plus half the text: the x at which a centred text's left edge meets
			// the canvas right edge. Example: a 1280 canvas and 200-wide text give 740.
			float num = (this.m_widthCanvasScaler + x) / 2f;
			if (this.IsPreviewBarrage)
			{
				this.gameObject.transform.localPosition = this.LocalPosOriginal;
			}
			else
			{
				UnityEngine.Vector3 localPosition = this.gameObject.transform.localPosition;
				localPosition.x = num + this.LeftToScreenRightLine;
				localPosition.y = this.LocalPosOriginal.y;
				this.gameObject.transform.localPosition = localPosition;
			}
			this.m_deltaX = 3f;
			this.m_posTarget = UnityEngine.Vector3.zero;
			// The target lies past the left edge by the same half-width plus room for the shadow
			// offset; with num 740 and _shadowDeltaX 30 it is -800.
			this.m_posTarget.x -= num + this._shadowDeltaX * 2f;
			this.m_posTarget.y = this.gameObject.transform.localPosition.y;
			// The tick interval spreads FlyingTime over the number of 3-unit steps. Example: start
			// x 740 and LeftToScreenRightLine 0 give 1480 units, about 493 steps, so a FlyingTime
			// of 10 gives about 0.02 s per tick.
			float num2 = this.gameObject.transform.localPosition.x * 2f + this.LeftToScreenRightLine;
			float num3 = num2 / this.m_deltaX;
			float time = this.m_flyingTime / num3;
			if (!this.IsPreviewBarrage)
			{
				base.InvokeRepeating("FlyingFromRightToLeft", 0f, time);
			}
		}

		private void Update()
		{
		}

		/// <summary>
		/// Applies each entry of font_effect_list in list order. Bold and italic combine into
		/// BoldAndItalic when the other style is already set. ResetBarrageShadow only reaches
		/// active shadows, so styling applied before EFFECT_MULTI reaches the shadows through
		/// MULTI's own reset.
		/// </summary>
		protected void SetBarrageEffect(int colorIndex, float width, float height)
		{
			foreach (Value current in this.BarrageInfo["font_effect_list"].AsValueVector())
			{
				switch ((BarrageEffectEnum)current.AsValueMap()["font_effect"].AsInt())
				{
				case BarrageEffectEnum.EFFECT_BOLD:
					if (this.gameObject.GetComponent<UnityEngine.UI.Text>().fontStyle == UnityEngine.FontStyle.Italic)
					{
						this.gameObject.GetComponent<UnityEngine.UI.Text>().fontStyle = UnityEngine.FontStyle.BoldAndItalic;
					}
					else
					{
						this.gameObject.GetComponent<UnityEngine.UI.Text>().fontStyle = UnityEngine.FontStyle.Bold;
					}
					this.ResetBarrageShadow(height);
					break;
				case BarrageEffectEnum.EFFECT_STROKE:
					this.SetBarrageOutline(colorIndex);
					this.ResetBarrageShadow(height);
					break;
				case BarrageEffectEnum.EFFECT_ITALIC:
					if (this.gameObject.GetComponent<UnityEngine.UI.Text>().fontStyle == UnityEngine.FontStyle.Bold)
					{
						this.gameObject.GetComponent<UnityEngine.UI.Text>().fontStyle = UnityEngine.FontStyle.BoldAndItalic;
					}
					else
					{
						this.gameObject.GetComponent<UnityEngine.UI.Text>().fontStyle = UnityEngine.FontStyle.Italic;
					}
					this.ResetBarrageShadow(height);
					break;
				case BarrageEffectEnum.EFFECT_BLIND:
					base.InvokeRepeating("SetBarrageBlinkDark", 0f, this._blinkTime);
					this.ResetBarrageShadow(height);
					break;
				// The red bonus icon is a square as tall as the text and goes into blink slot 1.
				// It is placed so its right edge meets the text's left edge. Example: width 200
				// and height 40 give x -120, spanning -140 to -100.
				case BarrageEffectEnum.EFFECT_BONUS:
					this._objRedBonus = (UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Prefabs/UI/BulletScreenLayer/Item_red_bonus")) as UnityEngine.GameObject);
					this.m_objBarrageItemList.RemoveAt(1);
					this.m_objBarrageItemList.Insert(1, this._objRedBonus);
					this._objRedBonus.transform.SetParent(this.gameObject.transform, false);
					this._objRedBonus.GetComponent<UnityEngine.RectTransform>().anchorMin = new UnityEngine.Vector2(0.5f, 0.5f);
					this._objRedBonus.GetComponent<UnityEngine.RectTransform>().anchorMax = new UnityEngine.Vector2(0.5f, 0.5f);
					this._objRedBonus.GetComponent<UnityEngine.RectTransform>().sizeDelta = new UnityEngine.Vector2(height, height);
					this._objRedBonus.transform.localPosition = new UnityEngine.Vector3(-(width + height) / 2f, 0f, 0f);
					break;
				// Halves only the flight time and doubles the animation speed; the shadows are not
				// restyled.
				case BarrageEffectEnum.EFFECT_RAPID:
					this.m_flyingTime /= 2f;
					this.gameObject.GetComponent<UnityEngine.Animator>().speed *= 2f;
					break;
				case BarrageEffectEnum.EFFECT_SWING:
					this.gameObject.GetComponent<UnityEngine.Animator>().enabled = true;
					break;
				case BarrageEffectEnum.EFFECT_MULTI:
					using (List<UnityEngine.GameObject>.Enumerator enumerator2 = this.m_objShadowsList.GetEnumerator())
					{
						while (enumerator2.MoveNext())
						{
							UnityEngine.GameObject current2 = enumerator2.Current;
							current2.SetActive(true);
						}
					}
					this.ResetBarrageShadow(height);
					break;
				}
			}
		}

		/// <summary>
		/// Colour indexes 1, 2 and 6 get a white outline; all others get black.
		/// </summary>
		protected void SetBarrageOutline(int colorIndex)
		{
			this.gameObject.GetComponent<UnityEngine.UI.Outline>().enabled = true;
			if (colorIndex == 1 || colorIndex == 2 || colorIndex == 6)
			{
				this.gameObject.GetComponent<UnityEngine.UI.Outline>().effectColor = UnityEngine.Color.white;
			}
			else
			{
				this.gameObject.GetComponent<UnityEngine.UI.Outline>().effectColor = UnityEngine.Color.black;
			}
		}

		/// <summary>
		/// Fades every active blink item by one step per tick. The main text and bonus step by
		/// _blinkTime, and shadows by half that; shadow alpha starts at half, so all items reach
		/// zero together. Example: a step of 0.05 takes alpha from 1 to 0 in 20 ticks. Once any
		/// item's alpha falls below its step, the timer switches to SetBarrageBlinkBright, and that
		/// tick's step is still applied.
		/// </summary>
		protected void SetBarrageBlinkDark()
		{
			int num = 0;
			using (List<UnityEngine.GameObject>.Enumerator enumerator = this.m_objBarrageItemList.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					UnityEngine.GameObject current = enumerator.Current;
					if (null != current && current.activeSelf)
					{
						float num2 = (num == 0 || num == 1) ? this._blinkTime : (this._blinkTime / 2f);
						if (num == 1)
						{
							UnityEngine.Color color = current.GetComponent<UnityEngine.UI.Image>().color;
							if (current.GetComponent<UnityEngine.UI.Image>().color.a < num2)
							{
								base.CancelInvoke("SetBarrageBlinkDark");
								base.InvokeRepeating("SetBarrageBlinkBright", 0f, this._blinkTime);
							}
							color.a -= num2;
							current.GetComponent<UnityEngine.UI.Image>().color = color;
						}
						else
						{
							UnityEngine.Color color2 = current.GetComponent<UnityEngine.UI.Text>().color;
							if (current.GetComponent<UnityEngine.UI.Text>().color.a < num2)
							{
								base.CancelInvoke("SetBarrageBlinkDark");
								base.InvokeRepeating("SetBarrageBlinkBright", 0f, this._blinkTime);
							}
							color2.a -= num2;
							current.GetComponent<UnityEngine.UI.Text>().color = color2;
						}
					}
					// The index advances even for skipped items, so it keeps matching the fixed
					// slot order.
					num++;
				}
			}
		}

		/// <summary>
		/// Mirror of SetBarrageBlinkDark: raises alpha by the same steps and switches back to
		/// darkening once an item's alpha exceeds 1 minus its step.
		/// </summary>
		protected void SetBarrageBlinkBright()
		{
			int num = 0;
			using (List<UnityEngine.GameObject>.Enumerator enumerator = this.m_objBarrageItemList.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					UnityEngine.GameObject current = enumerator.Current;
					if (null != current && current.activeSelf)
					{
						float num2 = (num == 0 || num == 1) ? this._blinkTime : (this._blinkTime / 2f);
						if (num == 1)
						{
							UnityEngine.Color color = current.GetComponent<UnityEngine.UI.Image>().color;
							if (current.GetComponent<UnityEngine.UI.Image>().color.a > 1f - num2)
							{
								base.CancelInvoke("SetBarrageBlinkBright");
								base.InvokeRepeating("SetBarrageBlinkDark", 0f, this._blinkTime);
							}
							color.a += num2;
							current.GetComponent<UnityEngine.UI.Image>().color = color;
						}
						else
						{
							UnityEngine.Color color2 = current.GetComponent<UnityEngine.UI.Text>().color;
							if (current.GetComponent<UnityEngine.UI.Text>().color.a > 1f - num2)
							{
								base.CancelInvoke("SetBarrageBlinkBright");
								base.InvokeRepeating("SetBarrageBlinkDark", 0f, this._blinkTime);
							}
							color2.a += num2;
							current.GetComponent<UnityEngine.UI.Text>().color = color2;
						}
					}
					num++;
				}
			}
		}

		/// <summary>
		/// Copies content, style, size, outline and half the main alpha onto the shadows in list
		/// order, stopping at the first inactive one. Shadow one sits up and shadow two down by
		/// height minus _shadowDeltaY, and both shift right by _shadowDeltaX. Example: height 40
		/// with the default deltas gives (30, 35) and (30, -35).
		/// </summary>
		protected void ResetBarrageShadow(float height)
		{
			int num = 0;
			using (List<UnityEngine.GameObject>.Enumerator enumerator = this.m_objShadowsList.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					UnityEngine.GameObject current = enumerator.Current;
					if (!current.activeSelf)
					{
						break;
					}
					current.SetActive(true);
					current.GetComponent<UnityEngine.UI.Text>().text = this.m_barrageContent;
					UnityEngine.Color color = this.gameObject.GetComponent<UnityEngine.UI.Text>().color;
					color.a /= 2f;
					current.GetComponent<UnityEngine.UI.Text>().color = color;
					current.GetComponent<UnityEngine.UI.Text>().fontStyle = this.gameObject.GetComponent<UnityEngine.UI.Text>().fontStyle;
					current.GetComponent<UnityEngine.UI.Text>().fontSize = this.gameObject.GetComponent<UnityEngine.UI.Text>().fontSize;
					if (this.gameObject.GetComponent<UnityEngine.UI.Outline>().enabled)
					{
						current.GetComponent<UnityEngine.UI.Outline>().enabled = true;
						current.GetComponent<UnityEngine.UI.Outline>().effectColor = this.gameObject.GetComponent<UnityEngine.UI.Outline>().effectColor;
					}
					if (num == 0)
					{
						this.m_objShadowsList[num].transform.localPosition = new UnityEngine.Vector3(this._shadowDeltaX, height - this._shadowDeltaY, 0f);
					}
					else
					{
						this.m_objShadowsList[num].transform.localPosition = new UnityEngine.Vector3(this._shadowDeltaX, -height + this._shadowDeltaY, 0f);
					}
					num++;
				}
			}
		}

		protected void FlyingFromRightToLeft()
		{
			// The x at which the text's right edge sits RightToScreenRightLine inside the canvas
			// right edge. Example: canvas 1280, width 200 and a gap of 50 give 490.
			float num = (this.m_widthCanvasScaler - this.gameObject.GetComponent<UnityEngine.UI.Text>().preferredWidth) / 2f - this.RightToScreenRightLine;
			if (this.gameObject.transform.localPosition.x < num)
			{
				this.CanFringBarrageAtSameLine = true;
			}
			// Each tick moves the text at most m_deltaX toward m_posTarget.
			this.gameObject.transform.localPosition = UnityEngine.Vector3.MoveTowards(this.gameObject.transform.localPosition, this.m_posTarget, this.m_deltaX);
			// Within 0.1 of the target the timer stops. Nothing here destroys the object; it only
			// raises CanDestroySelf.
			if (System.Math.Abs(this.gameObject.transform.localPosition.x - this.m_posTarget.x) < 0.1f)
			{
				base.CancelInvoke("FlyingFromRightToLeft");
				this.CanDestroySelf = true;
			}
		}
	}
}
