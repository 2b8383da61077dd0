/*
 * Renders one career entry: a name, up to five stars for claimed tiers, the current tier's reward
 * and condition, a progress bar and a claim button. Tier data sits in CareerInfo, a vector of maps
 * read by NeedNum, RewardNum, RewardType and CareerDesc. Start hides both reward buttons and calls
 * Init, which paints every widget from the protected fields. A claim press sends
 * CMD_GET_SINGLE_CAREER_REWARD and marks CareerLayer busy. ResetItemForSingleGetReward gathers the
 * claimable tiers into CareerLayer.rewardListForSingle, advances StartCount, refreshes the fields
 * and repaints through Init.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
	public class CareerItem : MonoBehaviour
	{
		public GameObject _objBarProgress;

		public GameObject _objTextProgress;

		public GameObject _objIconReward;

		public GameObject _objTextName;

		public GameObject _objIconGold;

		public GameObject _objIconJoke;

		public GameObject _objTextNum;

		public GameObject _objIconConditon;

		public GameObject _objTextConditon;

		public GameObject _objIconFinish;

		public GameObject _objStar_01;

		public GameObject _objStar_02;

		public GameObject _objStar_03;

		public GameObject _objStar_04;

		public GameObject _objStar_05;

		public float pregressF;

		public GameObject _objButtonGetReward;

		public GameObject _objButtonHasGotReaward;

		/// <summary>
		/// Pointer prefab instance created by ShowGetChicken under _objButtonGetChickPos and
		/// destroyed by ResetItemForSingleGetReward.
		/// </summary>
		private GameObject m_objChicknwing;

		public GameObject _objButtonGetChickPos;

		protected string _textProgress;

		protected float _barProgress;

		/// <summary>
		/// Number of tiers already claimed; Init lights this many stars, and
		/// ResetItemForSingleGetReward uses it as the first tier still to check.
		/// </summary>
		protected int _startCount;

		protected string _textName;

		/// <summary>
		/// A value of 1 shows the gold icon; any other value shows the joke icon.
		/// </summary>
		protected int _iconType;

		protected string _textNum;

		/// <summary>
		/// Set when the current tier can be claimed; Init then fills the bar and shows the claim
		/// button.
		/// </summary>
		protected bool _isFinish;

		protected string _textCondition;

		/// <summary>
		/// Set once every tier is claimed; Init then shows the finished icon and hides the
		/// condition and both buttons.
		/// </summary>
		protected bool _isOver;

		protected int _careerID;

		protected int _currentEventCount;

		protected ValueVector _careerInfo;

		private List<GameObject> starList = new List<GameObject>();

		public string TextProgress
		{
			get
			{
				return this._textProgress;
			}
			set
			{
				this._textProgress = value;
			}
		}

		public float BarProgress
		{
			get
			{
				return this._barProgress;
			}
			set
			{
				this._barProgress = value;
			}
		}

		public int StartCount
		{
			get
			{
				return this._startCount;
			}
			set
			{
				this._startCount = value;
			}
		}

		public string TextName
		{
			get
			{
				return this._textName;
			}
			set
			{
				this._textName = value;
			}
		}

		public int IconType
		{
			get
			{
				return this._iconType;
			}
			set
			{
				this._iconType = value;
			}
		}

		public string TextNum
		{
			get
			{
				return this._textNum;
			}
			set
			{
				this._textNum = value;
			}
		}

		public bool IsFinish
		{
			get
			{
				return this._isFinish;
			}
			set
			{
				this._isFinish = value;
			}
		}

		public string TextCondition
		{
			get
			{
				return this._textCondition;
			}
			set
			{
				this._textCondition = value;
			}
		}

		public bool IsOver
		{
			get
			{
				return this._isOver;
			}
			set
			{
				this._isOver = value;
			}
		}

		public int CareerID
		{
			get
			{
				return this._careerID;
			}
			set
			{
				this._careerID = value;
			}
		}

		public int CurrentEventCount
		{
			get
			{
				return this._currentEventCount;
			}
			set
			{
				this._currentEventCount = value;
			}
		}

		public ValueVector CareerInfo
		{
			get
			{
				return this._careerInfo;
			}
			set
			{
				this._careerInfo = value;
			}
		}

		private void Start()
		{
			this._objButtonGetReward.SetActive(false);
			this._objButtonHasGotReaward.SetActive(false);
			this.Init();
		}

		/// <summary>
		/// Writes the fields into the widgets. It only turns stars on, so StartCount must stay
		/// within 0..5 or the star lookup throws. IsOver takes precedence over _isFinish.
		/// </summary>
		protected void Init()
		{
			this._objTextName.GetComponent<Text>().text = this._textName;
			this.starList.Clear();
			this.starList.Add(this._objStar_01);
			this.starList.Add(this._objStar_02);
			this.starList.Add(this._objStar_03);
			this.starList.Add(this._objStar_04);
			this.starList.Add(this._objStar_05);
			for (int i = 0; i < this.StartCount; i++)
			{
				this.starList[i].SetActive(true);
			}
			this._objTextProgress.GetComponent<Text>().text = this._textProgress;
			this._objTextNum.GetComponent<Text>().text = this._textNum;
			if (this._iconType == 1)
			{
				this._objIconGold.SetActive(true);
				this._objIconJoke.SetActive(false);
			}
			else
			{
				this._objIconGold.SetActive(false);
				this._objIconJoke.SetActive(true);
			}
			if (this.IsOver)
			{
				this._objIconConditon.SetActive(false);
				this._objTextConditon.SetActive(false);
				this._objIconFinish.SetActive(true);
				this._objBarProgress.GetComponent<Image>().fillAmount = 1f;
				this._objButtonGetReward.SetActive(false);
				this._objButtonHasGotReaward.SetActive(false);
			}
			else
			{
				this._objIconConditon.SetActive(true);
				this._objTextConditon.SetActive(true);
				this._objIconFinish.SetActive(false);
				if (!this._isFinish)
				{
					// Partial progress: _barProgress is used directly as a 0..1 fill amount.
					this._objBarProgress.GetComponent<Image>().fillAmount = this._barProgress;
					this._objButtonGetReward.SetActive(false);
					this._objButtonHasGotReaward.SetActive(false);
				}
				else
				{
					this._objBarProgress.GetComponent<Image>().fillAmount = 1f;
					this._objButtonGetReward.SetActive(true);
					this._objButtonHasGotReaward.SetActive(false);
					this.ShowGetChicken();
				}
				this._objTextConditon.GetComponent<Text>().text = this._textCondition;
			}
		}

		/// <summary>
		/// Rebuilds the item after a single claim. Every tier from StartCount on whose NeedNum is
		/// at most CurrentEventCount is added, not just the first, each as a num/type/careerid map.
		/// Example: NeedNum 5, 10, 20 with StartCount 1 and CurrentEventCount 12 adds one entry for
		/// tier 1 and sets StartCount to 2. The display then targets tier 2 with progress 12/20.
		/// </summary>
		public void ResetItemForSingleGetReward()
		{
			if (null != this.m_objChicknwing)
			{
				UnityEngine.Object.Destroy(this.m_objChicknwing);
			}
			this._objButtonGetReward.SetActive(false);
			MonoSingleton<CareerLayer>.Instance.rewardListForSingle.Clear();
			int num = this.StartCount;
			// A count below 1 scans from tier 0, which gives the same result as the next branch
			// would when started at zero.
			if (this.StartCount < 1)
			{
				for (int i = 0; i < this.CareerInfo.Count; i++)
				{
					int num2 = this.CareerInfo[i].AsValueMap()["NeedNum"].AsInt();
					if (this.CurrentEventCount >= num2)
					{
						num++;
						ValueMap valueMap = new ValueMap();
						valueMap["num"] = new Value(this.CareerInfo[i].AsValueMap()["RewardNum"].AsInt());
						valueMap["type"] = new Value(this.CareerInfo[i].AsValueMap()["RewardType"].AsInt());
						valueMap["careerid"] = new Value(this.CareerID);
						MonoSingleton<CareerLayer>.Instance.rewardListForSingle.Add(new Value(valueMap));
					}
				}
			}
			else if (this.StartCount < this.CareerInfo.Count)
			{
				for (int j = this.StartCount; j < this.CareerInfo.Count; j++)
				{
					int num3 = this.CareerInfo[j].AsValueMap()["NeedNum"].AsInt();
					if (this.CurrentEventCount >= num3)
					{
						num++;
						ValueMap valueMap2 = new ValueMap();
						valueMap2["num"] = new Value(this.CareerInfo[j].AsValueMap()["RewardNum"].AsInt());
						valueMap2["type"] = new Value(this.CareerInfo[j].AsValueMap()["RewardType"].AsInt());
						valueMap2["careerid"] = new Value(this.CareerID);
						MonoSingleton<CareerLayer>.Instance.rewardListForSingle.Add(new Value(valueMap2));
					}
				}
			}
			else
			{
				// Every tier was already claimed, so the last tier's reward is listed again and
				// StartCount does not change.
				ValueMap valueMap3 = new ValueMap();
				valueMap3["num"] = new Value(this.CareerInfo[this.StartCount - 1].AsValueMap()["RewardNum"].AsInt());
				valueMap3["type"] = new Value(this.CareerInfo[this.StartCount - 1].AsValueMap()["RewardType"].AsInt());
				valueMap3["careerid"] = new Value(this.CareerID);
				MonoSingleton<CareerLayer>.Instance.rewardListForSingle.Add(new Value(valueMap3));
			}
			this.StartCount = num;
			int num5 = 0;
			// num5 is the tier to display next. Once all tiers are claimed it stays on the last
			// one, so the index stays in range.
			if (this.StartCount == this.CareerInfo.Count)
			{
				num5 = this.StartCount - 1;
			}
			else
			{
				num5 = this.StartCount;
			}
			this._textNum = this.CareerInfo[num5].AsValueMap()["RewardNum"].AsInt().ToString();
			this._iconType = this.CareerInfo[num5].AsValueMap()["RewardType"].AsInt();
			string key = this.CareerInfo[num5].AsValueMap()["CareerDesc"].AsString();
			this.TextCondition = Global.g_LocalizationManager().GetValueByKey(key);
			// When no tier remains, the progress text becomes the fixed completion label.
			// Otherwise it shows CurrentEventCount over the displayed tier's NeedNum.
			if (this.StartCount >= this.CareerInfo.Count)
			{
				this.TextProgress = "已完成";
				this.IsOver = true;
				this._objButtonHasGotReaward.SetActive(true);
			}
			else
			{
				this.IsOver = false;
				int num6 = this.CareerInfo[num5].AsValueMap()["NeedNum"].AsInt();
				this.TextProgress = this.CurrentEventCount.ToString() + "/" + num6.ToString();
			}
			// The claim has been used, so Init must not show the claim button again.
			this._isFinish = false;
			this.Init();
		}

		protected void ShowGetChicken()
		{
			this.m_objChicknwing = (UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/Tutorial/Chickenwing")) as GameObject);
			this.m_objChicknwing.transform.SetParent(this._objButtonGetChickPos.transform, false);
		}

		/// <summary>
		/// The click sound plays even when the press is ignored. While CareerLayer.IsSendingMsg is
		/// set, a press does nothing; setting the flag after sending blocks duplicate requests
		/// until it is cleared. The career ID and this object are stored on CareerLayer before the
		/// send.
		/// </summary>
		public void GetRewardButtonPressed()
		{
			Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
			if (MonoSingleton<CareerLayer>.Instance.IsSendingMsg)
			{
				return;
			}
			MonoSingleton<CareerLayer>.Instance.CarrerIDForSingleReward = this.CareerID;
			MonoSingleton<CareerLayer>.Instance.ObjCurrentGetSingleCarrer = base.gameObject;
			ValueMap valueMap = new ValueMap();
			valueMap["careerid"] = new Value(this.CareerID);
			Singleton<NetManager>.getInstance().sendMessage(global::pb.PROTOCOL.CMD_GET_SINGLE_CAREER_REWARD, valueMap);
			MonoSingleton<CareerLayer>.Instance.IsSendingMsg = true;
		}
	}
}
