using UnityEngine;
using UnityEngine.UI;


namespace ObviVia
{
    /// <summary>
    /// Runs a token activity screen. Start reads the player's activity data: join count, price
    /// steps, news entries and time left. It shows a news line and the current price and starts a
    /// one-second countdown. Update polls for the join reply; on success it stores the new token
    /// total, shows the reward and moves to the next price step. Update also cycles the news line.
    /// GetRewardButtonPressed checks for a pending request and for an ended activity, then asks the
    /// UI scene for a confirm layer at the current price.
    /// </summary>
    public class GodOfWealthLayer : MonoSingleton<GodOfWealthLayer>
    {
        public GameObject _objItemOne;

        public GameObject _objItemTwo;

        public GameObject _objTextNumGoldCase;

        public GameObject _objTextNumSilverCase;

        public GameObject _objTextHaveFreeTime;

        public GameObject _objTextHaveNotFreeTime;

        public GameObject _objTextActivityLfetTime;
        
        public GameObject _objPlayerRewardText;

        /// <summary>
        /// Joins made so far. It is also the index of the next price in priceInfo, and once it
        /// reaches the list's count, joining is hidden.
        /// </summary>
        private int joint_count;

        private int m_activityLeftTime;

        /// <summary>
        /// Index of the next news entry to show; Update wraps it to zero.
        /// </summary>
        private int m_currentNewIndex;

        private ValueVector priceInfo;

        private ValueVector newsInfo;

        /// <summary>
        /// Blocks new requests while a join is pending. It is set from outside through IsSengMsg
        /// and cleared here only by a reply with status 0.
        /// </summary>
        private bool m_bIsSendingMsg = false;
        
        public bool IsSengMsg
        {
            set
            {
                m_bIsSendingMsg = value;
            }
        }

        public override void Awake()
        {
            base.Awake();
            this._objTextNumGoldCase.SetActive(false);       
            this._objTextNumSilverCase.SetActive(false);
            this._objTextActivityLfetTime.SetActive(false);
            this._objPlayerRewardText.SetActive(false);
        }

        // Use this for initialization
        void Start()
        {
            ValueMap godOfWealthInfo = Global.g_PlayerManager().PlayerGodOfWealthInfo;
            string activityId = godOfWealthInfo["activity_id"].AsString();
            this.joint_count = godOfWealthInfo["join_count"].AsInt();
            this.priceInfo = godOfWealthInfo["step_price"].AsValueVector();
            this.newsInfo = godOfWealthInfo["news"].AsValueVector();
            // With no news entries, no news line is shown at start.
            if(newsInfo.Count > 0)
            {
                SetRewardInfo();
            }
            SetPriceInfo();

            m_activityLeftTime = godOfWealthInfo["activity_left_time"].AsInt();
            // The countdown runs its first tick at once, so that tick already takes one second
            // off.
            this.InvokeRepeating("CountLeftTime", 0.0f, 1.0f);
        }

        // Update is called once per frame
        void Update()
        {
            if (Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_JOIN_RIVER_GOD) == true)
            {
                ValueMap result = Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_JOIN_RIVER_GOD);
                int status = result["status_code"].AsInt();
                // A reply with a non-zero status changes nothing here.
                if (status == 0)
                {
                    m_bIsSendingMsg = false; 
                    int lastToken = Global.g_PlayerManager().PlayerInfoList["token"].AsInt();
                    int currentToken = result["token"].AsInt();
                    // The reward adds back the price paid, read at join_count before the
                    // increment. With 100 tokens before, a price of 20 and 180 after, the reward
                    // is 100.
                    int rewardNum = currentToken - lastToken + this.priceInfo[joint_count].AsValueMap()["price"].AsInt();
                    Global.g_PlayerManager().PlayerInfoList["token"] = new Value(currentToken);
                    GameObject layer = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/AlertDialog/ShowRewardLayer")) as GameObject;
                    layer.transform.FindChild("CanvasAuto").GetComponent<ShowRewardDialog>().RewardNum = rewardNum.ToString();
                    layer.transform.FindChild("CanvasAuto").GetComponent<ShowRewardDialog>().RewardType = 2;
                    this.joint_count = this.joint_count + 1;
                    Debug.Log("current joint count is: " + joint_count.ToString());
                    SetPriceInfo();
                }
            }

            // Whenever the news Text component is disabled, the next entry is shown, wrapping
            // after the last one.
            if(_objPlayerRewardText.GetComponent<Text>().enabled == false)
            {
                if(m_currentNewIndex >= newsInfo.Count)
                {
                    m_currentNewIndex = 0;
                }
                SetRewardInfo();
            }
        }

        protected void SetRewardInfo()
        {
            // Turning the object off and on again makes its components' OnEnable run again.
            _objPlayerRewardText.SetActive(false);
            _objPlayerRewardText.SetActive(true);
            string nickname = newsInfo[m_currentNewIndex].AsValueMap()["nickname"].AsString();
            int token = newsInfo[m_currentNewIndex].AsValueMap()["token"].AsInt();
            string text = "喜讯：【" + nickname.ToString() + " 】获得了" + token.ToString()+"个冷笑话!";
            _objPlayerRewardText.GetComponent<Text>().text = text;
            _objPlayerRewardText.GetComponent<Text>().enabled = true;
            m_currentNewIndex++;
        }

        protected void SetPriceInfo()
        {
            // While join_count is inside the price list, both case labels show that step's price.
            // After the last step, both items are hidden and the other text is shown.
            if (joint_count < this.priceInfo.Count)
            {
                this._objTextHaveFreeTime.SetActive(true);
                this._objTextHaveNotFreeTime.SetActive(false);
                this._objTextNumGoldCase.SetActive(true);
                this._objTextNumSilverCase.SetActive(true);
                int price = this.priceInfo[joint_count].AsValueMap()["price"].AsInt();
                this._objTextNumGoldCase.GetComponent<Text>().text = price.ToString();
                this._objTextNumSilverCase.GetComponent<Text>().text = price.ToString();
            }
            else
            {
                this._objItemOne.SetActive(false);
                this._objItemTwo.SetActive(false);
                this._objTextHaveFreeTime.SetActive(false);
                this._objTextHaveNotFreeTime.SetActive(true);
            }
        }

        protected void CountLeftTime()
        {
            // At zero the countdown clamps the time and cancels its own repeat.
            if (m_activityLeftTime <= 0)
            {
                m_activityLeftTime = 0;
                this.CancelInvoke("CountLeftTime");
                return;
            }
            m_activityLeftTime -= 1;
            // The time is decremented first, then split: 93601 seconds becomes 93600, which shows
            // 1天2小时. When days and hours are both zero, the under-one-hour text is shown.
            int day = m_activityLeftTime / (24 * 3600);
            int hour = (m_activityLeftTime % (24 * 3600)) / 3600;
            if (this._objTextActivityLfetTime.activeSelf == false)
            {
                this._objTextActivityLfetTime.SetActive(true);
            }

            if (day > 0 || hour > 0)
            {
                this._objTextActivityLfetTime.GetComponent<Text>().text = day.ToString() + "天" + hour.ToString() + "小时";
            }
            else
            {
                this._objTextActivityLfetTime.GetComponent<Text>().text = "小于 1 小时";
            }
        }

        protected void ShowActivityOver()
        {
            // Hides the activity button in the navigation layer, shows the ended tip and destroys
            // this layer's parent object.
            Global.g_UIScene().CurrentNaviLayer.GetComponentInChildren<NavigationLayer>()._objButtonGodOfWealth.SetActive(false);
            GameObject layer = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;
            layer.GetComponentInChildren<SingleLineTipsDialog>().TextTips = "活动已结束";
            Destroy(this.transform.parent.gameObject);
        }

        public void GetRewardButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            if (m_bIsSendingMsg)
            {
                return;
            }
            // Checked after the pending guard, so an ended activity closes this layer instead of
            // opening the confirm layer.
            if (m_activityLeftTime <= 0)
            {
                this.ShowActivityOver();
                return;
            }
            Global.g_UIScene().ShowGetRewardOfGodOfWealthConfirmLayer(this.priceInfo[joint_count].AsValueMap()["price"].AsInt());
        }


        public void closeButtonPressed()
        {
            Global.g_UIScene().BackFromCurrentLayer();
        }
    }
}
