/*
 * Drives a shake-for-gold screen. Start requests the tree data, and Update polls the network every
 * frame. The data reply stores the three unlock levels and calls Init; the drop reply stores the
 * result and schedules ShowItemDown after a random delay. ShakeBUtton, reached through the button
 * or a sharp accelerometer jump, checks the ready flag and the token cost, sends the drop request
 * and starts the panel shake. ShowReward updates gold and tokens and opens a reward layer. Once
 * that layer is gone, Update re-runs Init with the drop result and schedules the level-up tip.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    public class CashCowLayer : MonoSingleton<CashCowLayer>
    {
        public GameObject _objPanel;

        public GameObject _objTextOne;

        public GameObject _objTextTwo;

        public GameObject _objTextThree;

        public GameObject _objTextExp;

        public GameObject _objTextLevel;

        public GameObject _objExpCoverImage;

        public GameObject _objLeftFreeNum;

        public GameObject _objTextLeftFreeNum;

        public GameObject _objCostTokenNum;

        public GameObject _objTextCostTokeNum;

        public GameObject _objTextDoubleTimeKey;

        public GameObject _objTextDoubleTime;

        public GameObject _objTextRewardNumRateKey;

        public GameObject _objTextRewardNum;

        public GameObject _itemOnePos;

        public GameObject _itemTwoPos;

        public GameObject _itemThreePos;

        public GameObject _prefabItemOne;

        public GameObject _prefabItemTwo;

        public GameObject _prefabItemThree;

        /// <summary>
        /// Item instances. Awake takes them from the first child of each position object.
        /// SetTreeItems rebuilds one from its prefab only when it compares equal to null, which
        /// includes a destroyed Unity object.
        /// </summary>
        private GameObject m_objItemOne;

        private GameObject m_objItemTwo;

        private GameObject m_objItemThree;

        /// <summary>
        /// Tree levels at which each item opens, filled from the data reply. Init compares them
        /// with the zero-based tree_level.
        /// </summary>
        private int levelLimitOne;

        private int levelLimitTwo;

        private int levelLimitThree;

        /// <summary>
        /// Token cost of a paid shake. It is updated only when no free shakes remain, and
        /// ShakeBUtton compares it with the player's tokens.
        /// </summary>
        private int tokenNum;

        /// <summary>
        /// One-based level from the previous Init. It is zero until the first Init, which keeps a
        /// level-up tip from appearing on the first load.
        /// </summary>
        private int m_lastTreeLevel;

        /// <summary>
        /// Set by Init when the level changed; ShowTipsLevleUp reads it and clears it.
        /// </summary>
        private bool m_bNeedShowLevelUpTips;

        /// <summary>
        /// Tip fragments that Init builds on a level change: an item-unlock text and a rate-change
        /// text. Either one may be empty.
        /// </summary>
        private string m_unlockItemText;

        private string m_unlockItemRateText;

        /// <summary>
        /// Rates from the previous Init, compared with the new ones to find a raised rate.
        /// </summary>
        private float m_rateItemOne;

        private float m_rateItemTwo;

        private float m_rateItemThree;

        /// <summary>
        /// Reward layer opened by ShowReward. Update waits until it becomes null while
        /// m_bShowRerawdLayer is set.
        /// </summary>
        private GameObject m_objRewardLayer;

        private bool m_bShowRerawdLayer;

        public GameObject _objTextExpAddOneAnimator;

        /// <summary>
        /// ShakePanel moves the panel by this many units each step, one step per
        /// m_panelShakeDeltaTime seconds.
        /// </summary>
        private float m_panelShakeDeltaY = 15f;

        private float m_panelShakeDeltaTime = 0.05f;

        /// <summary>
        /// Latest drop reply. ShowItemDown, ShowReward and the Init after a reward all read it, so
        /// each of them needs a drop reply to have arrived first.
        /// </summary>
        private ValueMap m_cashCowInfo = null;

        private Vector3 m_panelOriginalPos;

        /// <summary>
        /// Number of ShakePanel steps taken in the current shake; it is reset to zero when the
        /// shake ends.
        /// </summary>
        private int m_currentPanelShakeTime;

        private bool m_bShakeHeavily;

        /// <summary>
        /// Ready flag. Init sets it, and an accepted shake clears it, so further shakes are refused
        /// until the next Init.
        /// </summary>
        private bool m_isInitOK;

        /// <summary>
        /// Accelerometer y from the previous frame, used to get the change per frame.
        /// </summary>
        private float oldY;

        private float newY;

        private float distanceY;

        private GameObject m_objTips;

        public bool IsShakeHeavily
        {
            set
            {
                m_bShakeHeavily = value;
            }
            get
            {
                return m_bShakeHeavily;
            }
        }

        public bool IsInitOK
        {
            set
            {
                m_isInitOK = value;
            }
            get
            {
                return m_isInitOK;
            }
        }

        /// <summary>
        /// Hides every text and item until the first data reply arrives. It also records the
        /// panel's rest position, which ShakePanel restores.
        /// </summary>
        public override void Awake()
        {
            base.Awake();
            this._objTextOne.SetActive(false);
            this._objTextTwo.SetActive(false);
            this._objTextThree.SetActive(false);
            this._objTextExp.SetActive(false);
            this._objTextLevel.SetActive(false);
            this._objExpCoverImage.GetComponent<Image>().fillAmount = 0f;
            this._objLeftFreeNum.SetActive(false);
            this._objCostTokenNum.SetActive(false);
            this._objTextDoubleTimeKey.SetActive(false);
            this._objTextDoubleTime.SetActive(false);
            this._objTextRewardNumRateKey.SetActive(false);
            this._objTextRewardNum.SetActive(false);
            // Each position object needs at least one child here.
            this.m_objItemOne = _itemOnePos.transform.GetChild(0).gameObject;
            this.m_objItemTwo = _itemTwoPos.transform.GetChild(0).gameObject;
            this.m_objItemThree = _itemThreePos.transform.GetChild(0).gameObject;
            this.m_objItemOne.SetActive(false);
            this.m_objItemTwo.SetActive(false);
            this.m_objItemThree.SetActive(false);
            this.m_objItemOne.GetComponent<CashCowItem>().ObjParent = this.gameObject;
            this.m_objItemTwo.GetComponent<CashCowItem>().ObjParent = this.gameObject;
            this.m_objItemThree.GetComponent<CashCowItem>().ObjParent = this.gameObject;
            this._objTextExpAddOneAnimator.SetActive(false);
            m_panelOriginalPos = this._objPanel.transform.localPosition;
        }

        private void Start()
        {
            Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_GET_GOLD_TREE_DATA, (ValueMap)null);
        }
		
        // Update is called once per frame
        void Update()
        {
            // 晃动摇钱树
            newY = Input.acceleration.y;
            // A rise of more than 2 in acceleration y between two frames counts as a shake. For
            // example, going from -1.2 to 0.9 gives 2.1.
            distanceY = newY - oldY;
            oldY = newY;
            if (distanceY > 2f) {
                ShakeBUtton();
            }
            // Only one reply type is handled per frame. When the data reply is new, the drop reply
            // is not checked in that frame.
            if (Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_GET_GOLD_TREE_DATA))
            {
                ValueMap result = Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_GET_GOLD_TREE_DATA);
                // The limits are stored before Init because Init compares the tree level with
                // them.
                this.levelLimitOne = result["gold_tree1_level_limit"].AsInt();
                this.levelLimitTwo = result["gold_tree2_level_limit"].AsInt();
                this.levelLimitThree = result["gold_tree3_level_limit"].AsInt();
                this.Init(result);
                this.m_isInitOK = true;
            }
            else if (Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_GET_GOLD_TREE_DROP))
            {
                this.m_cashCowInfo = Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_GET_GOLD_TREE_DROP);
                Global.g_PlayerManager().PlayerCashCowInfo = this.m_cashCowInfo;
                // The integer overload of Random.Range excludes its upper bound, so the delay is
                // 1.0 to 2.9 seconds in steps of 0.1.
                float delay = UnityEngine.Random.Range(10, 30) / 10.0f;
				
                Debug.Log(("current shake time is: " + delay));
                this.Invoke("ShowItemDown", delay);
            }

            // Runs once after ShowReward, when the reward layer has been destroyed. It refreshes
            // the screen from the drop reply, allows shaking again and shows the tip one second
            // later.
            if ((m_bShowRerawdLayer == true) && (null == this.m_objRewardLayer))
            {
                m_bShowRerawdLayer = false;
                _objTextExpAddOneAnimator.SetActive(true);
                this.Init(this.m_cashCowInfo);
                this.m_isInitOK = true;
                this.Invoke("ShowTipsLevleUp", 1.0f);
            }
        }

        /// <summary>
        /// Hides the exp animation. If Init flagged a level change, opens a single-line tip whose
        /// text depends on which fragments are non-empty: unlock only; rate only at font size 35;
        /// both at size 30 with the rate first; or neither, which gives the bare congratulation.
        /// </summary>
        protected void ShowTipsLevleUp()
        {
            this._objTextExpAddOneAnimator.SetActive(false);
            if(true == this.m_bNeedShowLevelUpTips)
            {
                this.m_bNeedShowLevelUpTips = false;
                GameObject layer = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;
                
                if ((false == string.IsNullOrEmpty(m_unlockItemText)) && (true == string.IsNullOrEmpty(m_unlockItemRateText)))
                {
                    layer.GetComponentInChildren<SingleLineTipsDialog>().TextTips = "恭喜您摇钱树升级 " + this.m_unlockItemText;
                }
                else if ((true == string.IsNullOrEmpty(m_unlockItemText)) && (false == string.IsNullOrEmpty(m_unlockItemRateText)))
                {
                    layer.GetComponentInChildren<SingleLineTipsDialog>()._objTextTips.GetComponent<Text>().fontSize = 35;
                    layer.GetComponentInChildren<SingleLineTipsDialog>().TextTips = "恭喜您摇钱树升级 " + this.m_unlockItemRateText;
                }
                else if ((false == string.IsNullOrEmpty(m_unlockItemText)) && (false == string.IsNullOrEmpty(m_unlockItemRateText)))
                {
                    layer.GetComponentInChildren<SingleLineTipsDialog>()._objTextTips.GetComponent<Text>().fontSize = 30;
                    layer.GetComponentInChildren<SingleLineTipsDialog>().TextTips = "恭喜您摇钱树升级 " + this.m_unlockItemRateText + "/" + this.m_unlockItemText;
                }
                else if ((true == string.IsNullOrEmpty(m_unlockItemText)) && (true == string.IsNullOrEmpty(m_unlockItemRateText)))
                {
                    layer.GetComponentInChildren<SingleLineTipsDialog>().TextTips = "恭喜您摇钱树升级";
                }
            }
        }

        protected void ShowItemDown()
        {
            // drop_man picks the item: 0 picks the first, 1 the second, and any other value the
            // third.
            int dropId = m_cashCowInfo["drop_man"].AsInt();
            if (0 == dropId)
            {
                this.m_objItemOne.GetComponent<CashCowItem>().SetDownInfo();
            }
            else if (1 == dropId)
            {
                this.m_objItemTwo.GetComponent<CashCowItem>().SetDownInfo();
            }
            else
            {
                this.m_objItemThree.GetComponent<CashCowItem>().SetDownInfo();
            }
        }

        /// <summary>
        /// Rebuilds any destroyed item, then overwrites the player's gold and tokens with the
        /// totals in the drop reply. The dialog shows the gold gained: 1200 before and 1500 in the
        /// reply shows 300.
        /// </summary>
        public void ShowReward()
        {
            this.SetTreeItems();
            int lastGold = Global.g_PlayerManager().PlayerInfoList["gold"].AsInt();
            int lastToken = Global.g_PlayerManager().PlayerInfoList["token"].AsInt();
            int currentGold = m_cashCowInfo["gold"].AsInt();
            int currentToken = m_cashCowInfo["token"].AsInt();
            Global.g_PlayerManager().PlayerInfoList["gold"] = new Value(currentGold);
            Global.g_PlayerManager().PlayerInfoList["token"] = new Value(currentToken);
            this.m_objRewardLayer = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/AlertDialog/ShowRewardLayer")) as GameObject;
            m_objRewardLayer.transform.FindChild("CanvasAuto").GetComponent<ShowRewardDialog>().RewardNum = (currentGold - lastGold).ToString();
            m_objRewardLayer.transform.FindChild("CanvasAuto").GetComponent<ShowRewardDialog>().RewardType = 1;
            // Tells Update to wait until the reward layer closes.
            this.m_bShowRerawdLayer = true;
        }

        /// <summary>
        /// A new instance is parented with worldPositionStays false, so it keeps the prefab's local
        /// layout. It starts hidden until Init shows it.
        /// </summary>
        protected void SetTreeItems()
        {
            if (null == this.m_objItemOne)
            {
                this.m_objItemOne = Object.Instantiate(_prefabItemOne);
                this.m_objItemOne.transform.SetParent(_itemOnePos.transform, false);
                this.m_objItemOne.SetActive(false);
                this.m_objItemOne.GetComponent<CashCowItem>().ObjParent = this.gameObject;
            }

            if (null == this.m_objItemTwo)
            {
                this.m_objItemTwo = Object.Instantiate(_prefabItemTwo);
                this.m_objItemTwo.transform.SetParent(_itemTwoPos.transform, false);
                this.m_objItemTwo.SetActive(false);
                this.m_objItemTwo.GetComponent<CashCowItem>().ObjParent = this.gameObject;
            }

            if (null == this.m_objItemThree)
            {
                this.m_objItemThree = Object.Instantiate(_prefabItemThree);
                this.m_objItemThree.transform.SetParent(_itemThreePos.transform, false);
                this.m_objItemThree.SetActive(false);
                this.m_objItemThree.GetComponent<CashCowItem>().ObjParent = this.gameObject;
            }
        }

        /// <summary>
        /// Fills every display from a tree map. It serves both the data reply and the drop reply,
        /// so both must carry the same keys.
        /// </summary>
        protected void Init(ValueMap cashCowInfo)
        {
            // Update Text Info
            this._objTextRewardNum.SetActive(true);
            this._objTextRewardNum.GetComponent<Text>().text = cashCowInfo["base_shake_gold"].AsInt().ToString();

            // Free or Pay token
            int freeShakeNum = cashCowInfo["free_shake_times"].AsInt();
            // When free shakes remain, only the free count is shown; tokenNum and the cost text
            // are updated only when none remain.
            if (freeShakeNum > 0)
            {
                this._objCostTokenNum.SetActive(false);
                this._objLeftFreeNum.SetActive(true);
                this._objTextLeftFreeNum.SetActive(true);
                this._objTextLeftFreeNum.GetComponent<Text>().text = "今日剩余次数 " + freeShakeNum.ToString();
            }
            else
            {
                this._objLeftFreeNum.SetActive(false);
                this._objCostTokenNum.SetActive(true);
                this._objTextCostTokeNum.SetActive(true);
                this.tokenNum = cashCowInfo["pay_token"].AsInt();
                this._objTextCostTokeNum.GetComponent<Text>().text = this.tokenNum.ToString();
            }

            // Doube
            int doubleRate = cashCowInfo["activity_times"].AsInt();
            int doubleLeftTime = cashCowInfo["activity_left_time"].AsInt();
            // The time is in seconds: 93600 gives 1 day and 2 hours. With less than a day left,
            // only hours are shown, so under an hour shows 0 hours.
            if (doubleLeftTime <= 0) {
                this._objTextDoubleTimeKey.SetActive(false);
                this._objTextDoubleTime.SetActive(false);
                this._objTextRewardNumRateKey.SetActive(false);
            } else {
                int day = doubleLeftTime / (24 * 3600);
                int hour = (doubleLeftTime % (24 * 3600)) / 3600;
                this._objTextDoubleTime.SetActive(true);
                if (day > 0) {
                    this._objTextDoubleTime.GetComponent<Text>().text = day.ToString() + "天" + hour.ToString() + "小时";
                } else {
                    this._objTextDoubleTime.GetComponent<Text>().text = hour.ToString() + "小时";
                }
                this._objTextDoubleTimeKey.SetActive(true);
                string keyText = this._objTextDoubleTimeKey.GetComponent<Text>().text;
                // Every x in the key text is replaced by the rate. Once replaced, no x is left, so
                // later Init calls keep the first rate in this text.
                keyText = keyText.Replace("x", doubleRate.ToString());
                this._objTextDoubleTimeKey.GetComponent<Text>().text = keyText;
                this._objTextRewardNumRateKey.SetActive(true);
                this._objTextRewardNumRateKey.GetComponent<Text>().text = "x" + doubleRate.ToString();
            }

            // Update Level Info
            int level = cashCowInfo["tree_level"].AsInt();
            this._objTextLevel.SetActive(true);
            // tree_level is zero-based, and the screen shows level + 1.
            this._objTextLevel.GetComponent<Text>().text = "Lv. " + (level + 1).ToString();

            // Update Exp
            int exp = cashCowInfo["tree_cur_exp"].AsInt();
            int expNeeded = cashCowInfo["tree_levelup_exp"].AsInt();
            this._objTextExp.SetActive(true);
            // A required exp of zero or less means max level: the text reads max and the bar is
            // full.
            if (expNeeded <= 0) {
                this._objTextExp.GetComponent<Text>().text = "max";
                this._objExpCoverImage.SetActive(true);
                this._objExpCoverImage.GetComponent<Image>().fillAmount = 1.0f;
            } else {
                this._objTextExp.GetComponent<Text>().text = exp.ToString() + "/" + expNeeded.ToString();
                this._objExpCoverImage.SetActive(true);
                // The float cast avoids integer division: 30 of 120 fills a quarter of the bar.
                this._objExpCoverImage.GetComponent<Image>().fillAmount = exp / (float)expNeeded;
            }

            // Unlock Conditions
            float rateItemOne = (float)cashCowInfo["man1_rate"].AsDouble();
            float rateItemTwo = (float)cashCowInfo["man2_rate"].AsDouble();
            float rateItemThree = (float)cashCowInfo["man3_rate"].AsDouble();
            // A locked item shows its one-based unlock level, so a limit of 4 shows Lv.5.
            if (level >= this.levelLimitOne)
            {
                this.m_objItemOne.SetActive(true);
                this._objTextOne.SetActive(true);
                this._objTextOne.GetComponent<Text>().text = rateItemOne.ToString() + " 倍";
            }
            else
            {
                this.m_objItemOne.SetActive(false);
                this._objTextOne.SetActive(true);
                this._objTextOne.GetComponent<Text>().text = "Lv." + (this.levelLimitOne + 1).ToString() + "开放";
            }

            if (level >= this.levelLimitTwo)
            {
                this.m_objItemTwo.SetActive(true);
                this._objTextTwo.SetActive(true);
                this._objTextTwo.GetComponent<Text>().text = rateItemTwo.ToString() + " 倍";
            }
            else
            {
                this.m_objItemTwo.SetActive(false);
                this._objTextTwo.SetActive(true);
                this._objTextTwo.GetComponent<Text>().text = "Lv." + (this.levelLimitTwo + 1).ToString() + "开放";
            }

            if (level >= this.levelLimitThree)
            {
                this.m_objItemThree.SetActive(true);
                this._objTextThree.SetActive(true);
                this._objTextThree.GetComponent<Text>().text = rateItemThree.ToString() + " 倍";
            }
            else
            {
                this.m_objItemThree.SetActive(false);
                this._objTextThree.SetActive(true);
                this._objTextThree.GetComponent<Text>().text = "Lv." + (this.levelLimitThree + 1).ToString() + "开放";
            }

            // A tip is queued only after a first load, only when the one-based level differs from
            // the last one, and only below max level.
            if ((0 != m_lastTreeLevel) && (m_lastTreeLevel != (level + 1)) && (expNeeded > 0))
            {
                m_bNeedShowLevelUpTips = true;
                // Only the second and third items have unlock texts; reaching the first item's
                // limit adds none.
                if (level == this.levelLimitTwo)
                {
                    m_unlockItemText = "钱袋小人 解锁";
                }
                else if (level == this.levelLimitThree)
                {
                    m_unlockItemText = "宝箱小人 解锁";
                }
                else
                {
                    m_unlockItemText = string.Empty;
                }

                // Only the first raised rate, in item order, is reported.
                if (m_rateItemOne != rateItemOne)
                {
                    m_unlockItemRateText = "金币小人的倍率提升" + this.m_rateItemOne.ToString() + "->" + rateItemOne.ToString();
                }
                else if (m_rateItemTwo != rateItemTwo)
                {
                    m_unlockItemRateText = "钱袋小人的倍率提升" + this.m_rateItemTwo.ToString() + "->" + rateItemTwo.ToString();
                }
                else if (m_rateItemThree != rateItemThree)
                {
                    m_unlockItemRateText = "宝箱小人的倍率提升" + this.m_rateItemThree.ToString() + "->" + rateItemThree.ToString();
                }
                else
                {
                    m_unlockItemRateText = string.Empty;
                }
            }
            else
            {
                m_bNeedShowLevelUpTips = false;
            }
            // Stored after the comparison, so the next Init compares against this call.
            m_lastTreeLevel = (level + 1);
            m_rateItemOne = (float)cashCowInfo["man1_rate"].AsDouble();
            m_rateItemTwo = (float)cashCowInfo["man2_rate"].AsDouble();
            m_rateItemThree = (float)cashCowInfo["man3_rate"].AsDouble();
        }

        /// <summary>
        /// Public shake handler, also called from Update when the device is shaken.
        /// </summary>
        public void ShakeBUtton()
        {
            // Check is Init ok
            if (this.m_isInitOK == false)
            {
                Debug.Log("not init ok, can not shake now!!!");
                return;
            }

            int currentToken = Global.g_PlayerManager().PlayerInfoList["token"].AsInt();
            // Applies only when a shake costs tokens. A cost above the current tokens, such as 5
            // against 3, shows a shortage tip and sends nothing.
            if (this._objCostTokenNum.activeSelf && (this.tokenNum - currentToken) > 0)
            {
                GameObject layer = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;
                layer.GetComponentInChildren<SingleLineTipsDialog>().TextTips = "冷笑话不足";
                return;
            }

            // Cleared before the send, so shakes are ignored until Init runs again.
            this.m_isInitOK = false;
            this.m_bShakeHeavily = true;

            Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_GET_GOLD_TREE_DROP, null);
            // The first ShakePanel step runs at once, then one follows every 0.05 seconds.
            this.InvokeRepeating("ShakePanel", 0.0f, m_panelShakeDeltaTime);
        }

        protected void ShakePanel()
        {
            // Bounces the panel. The first step moves it up 15, then it alternates -30 and +30,
            // swinging between 15 above and 15 below rest. After about one second of steps it
            // returns to rest, resets the count and cancels itself.
            Vector3 currentPos = this._objPanel.transform.localPosition;
            
            if(m_currentPanelShakeTime * m_panelShakeDeltaTime > 1.0f)
            {
                m_currentPanelShakeTime = 0;
                this._objPanel.transform.localPosition = this.m_panelOriginalPos;
                this.CancelInvoke("ShakePanel");
                return;
            }

            if(0 >= m_currentPanelShakeTime)
            {
                currentPos.y += m_panelShakeDeltaY;
            }
            else
            {
                if(0 != (m_currentPanelShakeTime % 2))
                {
                    currentPos.y -= m_panelShakeDeltaY * 2;
                }
                else
                {
                    currentPos.y += m_panelShakeDeltaY * 2;
                }
            }
            this._objPanel.transform.localPosition = currentPos;
            m_currentPanelShakeTime++;
        }

        public void closeButtonPressed()
        {
            Global.g_UIScene().BackFromCurrentLayer();
        }
    }
}
