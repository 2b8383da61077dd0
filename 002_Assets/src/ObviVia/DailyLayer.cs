/*
 * Runs the daily task panel. On Start it asks the server for the task list. Each frame Update
 * polls the network manager for the list, claim-all and single-claim replies, and keeps the daily,
 * career and sign badges in step with the player manager. InitItem matches each server task state
 * against the task config and builds one row per state. While doing so it queues the reward of
 * every finished but unclaimed row in rewardList, and the state that row would have once claimed
 * in needChangeDailyState. When a claim reply arrives, Update credits gold and token, writes the
 * pending states into PlayerDailyState, rebuilds the rows and then opens the reward popups, while
 * IsSendingMsg blocks a second claim-all request until that reply is handled.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
	public class DailyLayer : MonoSingleton<DailyLayer>
	{


		public GameObject _objPrefabDailyItem;

		public GameObject _objScrollRecord;

		public GameObject _objScrollRecordGrid;
		
		public GameObject _objIconRewardPic;
		
		/// <summary>
		/// Task config from DataManager.GetDailyTask, re-read on every InitItem; each entry holds
		/// EventType, EventStepList and GoToPage.
		/// </summary>
		protected ValueVector dailyList;
		
		/// <summary>
		/// Server task states taken from PlayerManager.PlayerDailyState on every InitItem; each
		/// entry holds event_type, event_step, step and get_reward.
		/// </summary>
		protected ValueVector dailyState;

        /// <summary>
        /// States that the claimable rows would have after a claim: the same event_type and
        /// event_step, step set to the needed count and get_reward set to true. InitItem appends to
        /// it, and it is cleared when a task list arrives and after a single-claim reply.
        /// </summary>
        protected ValueVector needChangeDailyState;
		
		public GameObject getRewardButton;
		
		/// <summary>
		/// While true, Update opens one reward popup per queued rewardList entry, paced by
		/// onceTime.
		/// </summary>
		protected bool startShowReward;

        /// <summary>
        /// One-shot flag: the next Update opens a single popup from ReWardNumForSingleReward and
        /// ReWardTypeForSingleReward and clears the flag.
        /// </summary>
        protected bool startShowRewardForSingle;

		/// <summary>
		/// Seconds since the last queued popup. Reward replies set it to 2.0, so the first popup
		/// opens in the same frame as the reply, because the queue check below adds deltaTime and
		/// tests &gt; 2.0.
		/// </summary>
		protected float onceTime;

        public float OnceTime
        {
            get { return onceTime; }
            set { onceTime = value; }
        }
		
		/// <summary>
		/// Index of the next rewardList entry to show; it returns to 0 when the queue finishes.
		/// </summary>
		protected int ri;
		
		/// <summary>
		/// Number of popups to show, captured from rewardList.Count when a claim-all reply is
		/// applied.
		/// </summary>
		protected int count;
		
		protected int finalCount;
		
		protected int finalStep;

        public GameObject _objRedPoint;

        public GameObject _objRedPointNum;

        public GameObject _objCareerRedPoint;

        public GameObject _objCareerRedPointNum;

        public GameObject _objSignRedPoint;

        public GameObject _objSignRedPointNum;

        protected int _eventTypeForSingleReward;
        /// <summary>
        /// Event type of the task claimed on its own; a pending state is written back only if it
        /// matches this and EventStepForSingleReward.
        /// </summary>
        public int EventTypeForSingleReward
        {
            get { return _eventTypeForSingleReward; }
            set { _eventTypeForSingleReward = value; }
        }

        protected int _eventStepForSingleReward;
        public int EventStepForSingleReward
        {
            get { return _eventStepForSingleReward; }
            set { _eventStepForSingleReward = value; }
        }

        protected int _reWardTypeForSingleReward;
        /// <summary>
        /// Reward type and amount shown by the single-claim popup; they must be set before that
        /// reply is handled.
        /// </summary>
        public int ReWardTypeForSingleReward
        {
            get { return _reWardTypeForSingleReward; }
            set { _reWardTypeForSingleReward = value; }
        }

        protected string _reWardNumForSingleReward;
        public string ReWardNumForSingleReward
        {
            get { return _reWardNumForSingleReward; }
            set { _reWardNumForSingleReward = value; }
        }

        protected bool _isSendingMsg;
        /// <summary>
        /// Set when the claim-all request is sent and cleared when either reward reply is handled;
        /// GetRewardButton does nothing while it is true.
        /// </summary>
        public bool IsSendingMsg
        {
            get { return _isSendingMsg; }
            set { _isSendingMsg = value; }
        }

		/// <summary>
		/// Rewards of rows that are finished but unclaimed, each stored as a {num, type} map by
		/// InitItem and read by the popup queue.
		/// </summary>
		protected ValueVector rewardList = new ValueVector ();

		/// <summary>
		/// Rows made by InitItem; each rebuild destroys the previous rows before creating new ones.
		/// </summary>
		private List<GameObject> m_items = new List<GameObject>();

		/// <summary>
		/// Runs the base Awake first, then hides all three badges and prepares the pending-state
		/// list before the first InitItem can append to it.
		/// </summary>
		public override void Awake ()
		{
			base.Awake ();
		

			
			// rewardList starts empty, so the claim button always starts disabled; InitItem
			// enables it again once some row reaches its needed count.
			if (rewardList.Count == 0) {
				getRewardButton.GetComponent<Button>().interactable = false;
			}
            _objRedPoint.SetActive(false);
            _objRedPointNum.SetActive(false);

            _objCareerRedPoint.SetActive(false);
            _objCareerRedPointNum.SetActive(false);

            _objSignRedPoint.SetActive(false);
            _objSignRedPointNum.SetActive(false);

            needChangeDailyState = new ValueVector();
		}

		// Use this for initialization
		void Start ()
		{
			// The reply is not read here; Update picks it up on a later frame and builds the rows.
			Singleton<NetManager>.getInstance ().sendMessage (pb.PROTOCOL.CMD_DAILY_TASK_LIST, null);
		}
		
		// Update is called once per frame
		void Update ()
		{
            //daily red point
            int dailyCount = Singleton<PlayerManager>.getInstance().PlayerDailyNotify.Count;
            // The badge count is the number of entries in PlayerDailyNotify, and the badge is
            // hidden at zero.
            if (dailyCount > 0)
            {
                _objRedPoint.SetActive(true);
                _objRedPointNum.SetActive(true);
                _objRedPointNum.GetComponent<Text>().text = dailyCount.ToString();
            }
            else
            {
                _objRedPoint.SetActive(false);
                _objRedPointNum.SetActive(false);
            }

            int careerCount = Singleton<PlayerManager>.getInstance().GetCareerNotifyCount();
            if (careerCount > 0)
            {
                _objCareerRedPoint.SetActive(true);
                _objCareerRedPointNum.SetActive(true);
                _objCareerRedPointNum.GetComponent<Text>().text = careerCount.ToString();
            }
            else
            {
                _objCareerRedPoint.SetActive(false);
                _objCareerRedPointNum.SetActive(false);
            }

            // The sign badge shows a fixed 1 whenever is_sign_in_today is false.
            bool isSign = Global.g_PlayerManager().PlayerSignList["is_sign_in_today"].AsBool();
            if (!isSign)
            {
                _objSignRedPoint.SetActive(true);
                _objSignRedPointNum.SetActive(true);
                _objSignRedPointNum.GetComponent<Text>().text = "1";
            }
            else
            {
                _objSignRedPoint.SetActive(false);
                _objSignRedPointNum.SetActive(false);
            }


            // The three reply checks are chained with else if, so at most one of them is handled
            // per frame, with the task list taking precedence.
            if (Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_DAILY_TASK_LIST))
            {
                ValueMap guideResult = Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_DAILY_TASK_LIST);
                // The new list replaces the cached states, and both pending queues are emptied so
                // that InitItem does not queue the same rewards twice.
                Global.g_PlayerManager().PlayerDailyState = guideResult["task_list"].AsValueVector();
                rewardList.Clear();
                needChangeDailyState.Clear();
                InitItem();
            }
			
			else if (Global.g_NetManager ().newMessage (pb.PROTOCOL.CMD_GET_DAILY_TASK_REWARD)) {
                IsSendingMsg = false;
				
				ValueMap rewardResult = Singleton<NetManager>.getInstance ().receiveMessage (pb.PROTOCOL.CMD_GET_DAILY_TASK_REWARD);

                // If the reply's gold and token equal the player's current values, it is treated
                // as having granted nothing: the list is requested again and no popups are shown.
                if (Global.g_PlayerManager().PlayerInfoList["gold"].AsInt() == rewardResult["gold"].AsInt() && Global.g_PlayerManager().PlayerInfoList["token"].AsInt() == rewardResult["token"].AsInt())
                {
                    Singleton<NetManager>.getInstance().sendMessage(pb.PROTOCOL.CMD_DAILY_TASK_LIST, null);
                }
                else
                {
                    Global.g_PlayerManager().PlayerInfoList["gold"] = new Value(rewardResult["gold"].AsInt());

                    Global.g_PlayerManager().PlayerInfoList["token"] = new Value(rewardResult["token"].AsInt());



                    startShowReward = true;

                    onceTime = 2.0f;
                    // Captured before InitItem runs, so the popup count covers only the rewards
                    // that were queued when this claim was made.
                    count = rewardList.Count;

                    getRewardButton.GetComponent<Button>().interactable = false;
                    //这里不清理一下，切换界面就回复红点了。
                    Singleton<PlayerManager>.getInstance().PlayerDailyNotify.Clear();
                    // Every cached state whose event_type and event_step match a pending entry is
                    // replaced by that entry. For example, {type 3, step 0, step 4, get_reward
                    // false} becomes {type 3, step 0, step 5, get_reward true} when 5 was needed.
                    if (needChangeDailyState.Count > 0)
                    {
                        ValueVector dailyTemp = Singleton<PlayerManager>.getInstance().PlayerDailyState;
                        for (int i = 0; i < dailyTemp.Count; i++)
                        {
                            for (int j = 0; j < needChangeDailyState.Count; j++)
                            {
                                if (dailyTemp[i].AsValueMap()["event_type"].AsInt() == needChangeDailyState[j].AsValueMap()["event_type"].AsInt() && dailyTemp[i].AsValueMap()["event_step"].AsInt() == needChangeDailyState[j].AsValueMap()["event_step"].AsInt())
                                {
                                    dailyTemp[i] = needChangeDailyState[j];
                                }
                            }
                        }
                        Singleton<PlayerManager>.getInstance().PlayerDailyState = dailyTemp;
                    }
                    // The patched rows now have get_reward set, so InitItem draws them as claimed
                    // and queues no new rewards for them.
                    InitItem();
                }
			}

            else if (Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_GET_SINGLE_DAILY_TASK_REWARD))
            {
                IsSendingMsg = false;

                ValueMap rewardResult = Singleton<NetManager>.getInstance().receiveMessage(pb.PROTOCOL.CMD_GET_SINGLE_DAILY_TASK_REWARD);

                Global.g_PlayerManager().PlayerInfoList["gold"] = new Value(rewardResult["gold"].AsInt());

                Global.g_PlayerManager().PlayerInfoList["token"] = new Value(rewardResult["token"].AsInt());

                startShowRewardForSingle = true;

                onceTime = 2.0f;


                count = rewardList.Count;
                // The claim button is disabled only when this task was the sole claimable one;
                // otherwise InitItem keeps it enabled for the remaining tasks.
                if (needChangeDailyState.Count == 1)
                {
                    getRewardButton.GetComponent<Button>().interactable = false;
                }
                //这里不清理一下，切换界面就回复红点了。
                Singleton<PlayerManager>.getInstance().PlayerDailyNotify.Clear();
                if (needChangeDailyState.Count > 0)
                {
                    ValueVector dailyTemp = Singleton<PlayerManager>.getInstance().PlayerDailyState;
                    for (int i = 0; i < dailyTemp.Count; i++)
                    {
                        for (int j = 0; j < needChangeDailyState.Count; j++)
                        {
                            // Only the pending entry whose type and step also equal
                            // EventTypeForSingleReward and EventStepForSingleReward is applied.
                            // The queues are then cleared, and InitItem queues any other claimable
                            // tasks again from their unchanged states.
                            if (dailyTemp[i].AsValueMap()["event_type"].AsInt() == needChangeDailyState[j].AsValueMap()["event_type"].AsInt() && dailyTemp[i].AsValueMap()["event_step"].AsInt() == needChangeDailyState[j].AsValueMap()["event_step"].AsInt() && EventTypeForSingleReward == needChangeDailyState[j].AsValueMap()["event_type"].AsInt() && EventStepForSingleReward == needChangeDailyState[j].AsValueMap()["event_step"].AsInt())
                            {
                                dailyTemp[i] = needChangeDailyState[j];
                            }
                        }
                    }
                    Singleton<PlayerManager>.getInstance().PlayerDailyState = dailyTemp;
                }
                needChangeDailyState.Clear();
                rewardList.Clear();


                InitItem();
            }
	        
		
			if (startShowReward) {
				onceTime += Time.deltaTime;
				// Example with count 3: popups for entries 0, 1 and 2 open two seconds apart, and
				// on the frame after ri reaches 3 the queue is cleared and stops. With count 0, ri
				// 0 is already greater than -1, so the queue ends on the first frame.
				if (onceTime > 2.0f && ri <= count - 1) {
					GameObject showRewardInstancePre = (GameObject)Instantiate (Resources.Load ("Prefabs/UI/AlertDialog/ShowRewardLayer"));
					
					showRewardInstancePre.transform.FindChild ("CanvasAuto").GetComponent<ShowRewardDialog> ().RewardNum = rewardList [ri].AsValueMap () ["num"].AsString ();
					
					showRewardInstancePre.transform.FindChild ("CanvasAuto").GetComponent<ShowRewardDialog> ().RewardType = rewardList [ri].AsValueMap () ["type"].AsInt ();
					
					onceTime = 0.0f;
					ri++;
					
					
				} else if (ri > count - 1) {
					rewardList.Clear ();
					
					
					startShowReward = false;
					ri = 0;
					
				}
			}

            // Unlike the claim-all queue, this shows exactly one popup and needs no timer.
            if (startShowRewardForSingle)
            {
                startShowRewardForSingle = false;
                GameObject showRewardInstancePre = (GameObject)Instantiate(Resources.Load("Prefabs/UI/AlertDialog/ShowRewardLayer"));

                showRewardInstancePre.transform.FindChild("CanvasAuto").GetComponent<ShowRewardDialog>().RewardNum = ReWardNumForSingleReward;

                showRewardInstancePre.transform.FindChild("CanvasAuto").GetComponent<ShowRewardDialog>().RewardType = ReWardTypeForSingleReward;
            }
		}

        /// <summary>
        /// Rebuilds every row from the cached states. It also refills rewardList and
        /// needChangeDailyState and enables the claim button when something is claimable. Callers
        /// that must not queue duplicates clear those lists first.
        /// </summary>
        public void InitItem()
        {
            foreach (GameObject tempObj in m_items)
            {
                Destroy(tempObj);
            }

            List<GameObject> itemsfinished = new List<GameObject>();
            List<GameObject> itemsRuning = new List<GameObject>(); 
            List<GameObject> itemInactive = new List<GameObject>();

            dailyList = Singleton<DataManager>.getInstance().GetDailyTask();
            dailyState = Singleton<PlayerManager>.getInstance().PlayerDailyState;
                    
            // Index of the last state; the loop below runs total + 1 times, once for each state.
            int total = dailyState.Count - 1;
            

            float cellWidth = _objScrollRecordGrid.GetComponent<GridLayoutGroup>().cellSize.x;
            float cellHeight = _objScrollRecordGrid.GetComponent<GridLayoutGroup>().cellSize.y;
            float ySpace = _objScrollRecordGrid.GetComponent<GridLayoutGroup>().spacing.y;

            // Grid height from total. For example, 5 states give total 4, so the height is 3 *
            // ySpace + 4 * cellHeight.
            Vector2 sViewSize = new Vector2(cellWidth, (total - 1) * ySpace + total * cellHeight);
            _objScrollRecordGrid.GetComponent<RectTransform>().sizeDelta = sViewSize;

            Vector2 sContentSize = _objScrollRecord.GetComponent<RectTransform>().sizeDelta;
            Vector3 pos = _objScrollRecordGrid.GetComponent<RectTransform>().localPosition;
            // Offsets the grid by half the size difference. When the grid is shorter than the
            // scroll view (for example a 600 view and a 400 grid give +100), pos.y is pinned to 0
            // and the grid takes the view's size instead.
            pos.y = (sContentSize.y - sViewSize.y) * 0.5f;
            if (pos.y > 0.0f)
            {
                pos.y = 0.0f;
                _objScrollRecordGrid.GetComponent<RectTransform>().sizeDelta = sContentSize;
            }

            _objScrollRecordGrid.GetComponent<RectTransform>().localPosition = pos;
            for (int dailyIndex = 0; dailyIndex < total + 1; dailyIndex++)
            {
                //暂时配置屏蔽活动
                if (dailyState[dailyIndex].AsValueMap()["event_type"].AsInt() == 107)
                {
                    continue;
                }
                
                // The row is created before any config match. A state whose type or step has no
                // config entry still gets a row in m_items, but that row joins no group and is
                // never parented to the grid.
                GameObject tasksItem = (GameObject)Instantiate (_objPrefabDailyItem);

                m_items.Add(tasksItem);

                ValueMap tempDailyState = dailyState[dailyIndex].AsValueMap ();
                for (int dailyConfigIndex = 0, dailyConfigCount = dailyList.Count; dailyConfigIndex < dailyConfigCount; dailyConfigIndex++) {
                    int key = dailyList [dailyConfigIndex].AsValueMap () ["EventType"].AsInt ();
                    if (key == tempDailyState ["event_type"].AsInt ()) {
                        ValueVector valueList = dailyList [dailyConfigIndex].AsValueMap () ["EventStepList"].AsValueVector ();
                        // event_step selects the EventStepList entry; a step outside the list
                        // leaves the row unfilled.
                        for (int stepIndex = valueList.Count, i = 0; i < stepIndex; i++) {
                            if (tempDailyState ["event_step"].AsInt () == i) {
                                ValueMap tempConfigContent = valueList [i].AsValueMap ();
                                tasksItem.transform.GetComponent<DailyItem> ().EventType = key;
								tasksItem.transform.GetComponent<DailyItem> ().EventStep = i;
                                tasksItem.transform.GetComponent<DailyItem> ().TextName = MonoSingleton<LocalizationManager> .Instance.GetValueByKey(tempConfigContent ["TaskName"].AsString());

                                tasksItem.transform.GetComponent<DailyItem> ().TextDesc = MonoSingleton<LocalizationManager>.Instance.GetValueByKey(tempConfigContent ["TaskDesc"].AsString());
                                tasksItem.transform.GetComponent<DailyItem> ().TextNum = tempConfigContent ["RewardNum"].AsString ();
                                tasksItem.transform.GetComponent<DailyItem> ().IconType = tempConfigContent ["RewardType"].AsInt ();
                                string bg = tempConfigContent ["TaskIcon"].AsString ();

                                // Already claimed: shown full, with no reward queued, and placed
                                // in the last group.
                                if (tempDailyState ["get_reward"].AsBool ()) {
                                    tasksItem.transform.GetComponent<DailyItem> ().ButtonType = (int)DailyItemButtonType.TASK_ALREADY_TAKE_REWARD;
                                    tasksItem.transform.GetComponent<DailyItem> ().BarProgress = 1.0f;
                                    tasksItem.transform.GetComponent<DailyItem> ().TextProgress = "已完成";
                                    itemInactive.Add(tasksItem);
                                } else {
                                    int tempStep = tempDailyState ["step"].AsInt ();
                                    int tempNeedStep = tempConfigContent ["NeedNum"].AsInt ();
                                    // Finished but unclaimed, for example step 7 against NeedNum
                                    // 5. Its reward is queued, its claimed state is recorded in
                                    // needChangeDailyState, and the row goes into the first group.
                                    if (tempStep >= tempNeedStep) {
                                        getRewardButton.GetComponent<Button>().interactable = true;

                                        tasksItem.transform.GetComponent<DailyItem>().ButtonType = (int)DailyItemButtonType.TASK_COMPLETE;
                                        tasksItem.transform.GetComponent<DailyItem> ().BarProgress = 1.0f;
                                        tasksItem.transform.GetComponent<DailyItem> ().TextProgress = "已完成";
                                        tasksItem.transform.GetComponent<DailyItem> ().RewardNum = tempConfigContent ["RewardNum"].AsString ();
                                        tasksItem.transform.GetComponent<DailyItem>().RewardType = tempConfigContent["RewardType"].AsInt();
                                        ValueMap tempRewardItem = new ValueMap ();
                                        tempRewardItem ["num"] = new Value (tempConfigContent ["RewardNum"].AsString ());
                                        tempRewardItem ["type"] = new Value (tempConfigContent ["RewardType"].AsInt ());
                                        rewardList.Add (new Value (tempRewardItem));

                                        ValueMap tempNeedChange = new ValueMap();
                                        tempNeedChange["event_type"] = new Value(tempDailyState["event_type"].AsInt());
                                        tempNeedChange["event_step"] = new Value(tempDailyState["event_step"].AsInt());
                                        tempNeedChange["step"] = new Value(tempNeedStep);
                                        tempNeedChange["get_reward"] = new Value(true);
                                        needChangeDailyState.Add(new Value(tempNeedChange));
                                        
                                        itemsfinished.Add (tasksItem);
                                    } else {
                                        // Still running, for example 3 of 10, which gives a bar of
                                        // 0.3 and the text "3/10". The row carries GoToPage so
                                        // that its button can jump there.
                                        float barProgress = (float)tempStep / (float)tempNeedStep;
                                        tasksItem.transform.GetComponent<DailyItem> ().BarProgress = barProgress;
                                        tasksItem.transform.GetComponent<DailyItem> ().TextProgress = tempStep + "/" + tempNeedStep;

                                        tasksItem.transform.GetComponent<DailyItem>().ButtonType = (int)DailyItemButtonType.TASK_NOT_COMPLIELTE;
                                        tasksItem.transform.GetComponent<DailyItem>().GoWhere = dailyList[dailyConfigIndex].AsValueMap()["GoToPage"].AsInt();
                                        itemsRuning.Add (tasksItem);
                                    }
                                }	
                            }
                        }
                                                
                    }
                }
            }
            
            // Parenting order sets the grid order: claimable rows first, then running rows, then
            // claimed rows, each group keeping the order of the state list.
            foreach (GameObject temp in itemsfinished) {
                temp.transform.SetParent (_objScrollRecordGrid.transform, false);

            }

            foreach (GameObject temp in itemsRuning) {
                temp.transform.SetParent (_objScrollRecordGrid.transform, false);
            }
            foreach (GameObject temp in itemInactive)
            {
                temp.transform.SetParent(_objScrollRecordGrid.transform, false);
            }
            
        }

        public void closeButtonPressed()
        {
            Global.g_UIScene().BackFromCurrentLayer();
        }

        /// <summary>
        /// The click sound plays even when a request is already in flight; the request itself
        /// carries an empty map.
        /// </summary>
        public void GetRewardButton()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_AWARD);
            if (IsSendingMsg)
            {
                return;
            }

            ValueMap dataMap = new ValueMap();
            Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_GET_DAILY_TASK_REWARD, dataMap);
            IsSendingMsg = true;
        }
		
		//换职业album界面
		public void SwitchCareerLayer(){
			Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
			Global.g_UIScene ().BackFromCurrentLayer ();
			Global.g_UIScene ().ShowCareerLayer ();
		}

        //签到album界面
        public void SwitchSignLayer()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            Global.g_UIScene().ShowSignLayer();
        }
	}
}
