/*
 * Builds and runs the career screen: it asks the server for career progress, lays out one card per
 * configured career in a horizontal grid, and turns the server's replies into claimable rewards
 * and timed reward pop-ups. Start sends the list request, and Update polls the network each frame;
 * a list reply rebuilds the cards through InitItem. InitItem works out which careers can be
 * claimed and queues their rewards in rewardList, along with the state each career should reach in
 * needChangeCareerState. A claim reply, for all careers or for one, merges that pending state into
 * the player's career state and starts the pop-up sequence. The same Update also refreshes the
 * three badge counters and scrolls the grid while an arrow button is held.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using pb;

namespace ObviVia
{
    public class CareerLayer : MonoSingleton<CareerLayer>
    {
        /// <summary>
        /// Card prefab cloned once per career, and the viewport whose width Start reads into
        /// scrollRoleSize.
        /// </summary>
        public GameObject careerItem, scrollRole;
        /// <summary>
        /// Width of scrollRole, read once in Start; the arrow buttons use it to limit scrolling.
        /// </summary>
        private float scrollRoleSize;
        /// <summary>
        /// Size of the card grid, computed in InitItem. Its x value and scrollRoleSize set the
        /// scroll limit.
        /// </summary>
        private Vector2 rectGrid;
        //手指拖动时的速度
        public GameObject m_objScrollRole = null;
        public GameObject m_objScrollRoleGrid = null;
        /// <summary>
        /// Inspector-set scroll values. No code in this class reads them.
        /// </summary>
        public float m_scrollVelocityX = 1;
        protected float m_scrollVelocityXTemp = 0;
        private float cellSizeX;
        private float spacing;
        private float cellSizeY;

        public GameObject m_leftButton = null;
        public GameObject m_rightButton = null;
        protected bool m_bLeftButtonTouch = false;
        protected bool m_bLeftButtonHold = false;
        protected float m_leftButtonTouchTime = 0;
        protected bool m_bRightButtonTouch = false;
        protected bool m_bRightButtonHold = false;
        protected float m_rightButtonTouchTime = 0;

        /// <summary>
        /// Every card made by the last InitItem call, kept so the next rebuild can destroy them
        /// first.
        /// </summary>
        private List<GameObject> m_items = new List<GameObject>();
        /// <summary>
        /// Career definitions and the player's per-career progress entries (careerid, event_count,
        /// step) that InitItem matches against them.
        /// </summary>
        protected ValueVector careerList;
        protected ValueVector careerState;

        public GameObject getRewardButton;

        public GameObject _objIconRewardPic = null;

        /// <summary>
        /// Rewards queued by InitItem for every claimable level, each entry holding num, type and
        /// careerid. The all-careers pop-up sequence walks this list.
        /// </summary>
        protected ValueVector rewardList = new ValueVector();
        /// <summary>
        /// Rewards shown by the single-claim pop-up sequence. This class only reads and clears it,
        /// so it must be filled from outside before the single-claim reply arrives.
        /// </summary>
        public ValueVector rewardListForSingle = new ValueVector();

        /// <summary>
        /// The two pop-up sequences share onceTime, ri and count, so they are meant to run one at a
        /// time.
        /// </summary>
        protected bool startShowReward = false;
        protected bool startShowRewardForSingle = false;
        protected float onceTime = 0;

        /// <summary>
        /// Index of the next reward to pop up, and how many the current sequence holds.
        /// </summary>
        protected int ri = 0;
        protected int count = 0;

        /// <summary>
        /// Last level reached by the most recent claimable career in InitItem.
        /// </summary>
        protected int finalStep = 0;
        /// <summary>
        /// Target state for each claimable career, with its careerid, event_count and reached step.
        /// It is applied to PlayerCareerState only when the server confirms a claim.
        /// </summary>
        protected ValueVector needChangeCareerState;

        /// <summary>
        /// Cards grouped by status in InitItem; this grouping sets their order in the grid.
        /// </summary>
        private List<GameObject> finishList = new List<GameObject>();
        private List<GameObject> unFinishList = new List<GameObject>();
        private List<GameObject> overList = new List<GameObject>();

        //小红点
        public GameObject _objRedPoint = null;
        public GameObject _objRedPointNum = null;
        public GameObject _objDailyRedPoint = null;
        public GameObject _objDailyRedPointNum = null;
        public GameObject _objSignRedPoint = null;
        public GameObject _objSignRedPointNum = null;

        /// <summary>
        /// Seconds since the last reward pop-up. A claim reply sets it to 2 so the first pop-up
        /// shows on the next frame.
        /// </summary>
        public float OnceTime
        {
            get { return onceTime; }
            set { onceTime = value; }
        }

        /// <summary>
        /// Career chosen for a single claim. The single-claim reply uses it to pick which pending
        /// state and rewards to apply and remove.
        /// </summary>
        protected int _carrerIDForSingleReward = 0;
        public int CarrerIDForSingleReward
        {
            get { return _carrerIDForSingleReward; }
            set { _carrerIDForSingleReward = value; }
        }
        /// <summary>
        /// Card whose single reward is being claimed; it is reset when the reply arrives.
        /// </summary>
        protected GameObject _objCurrentGetSingleCarrer;
        public GameObject ObjCurrentGetSingleCarrer
        {
            get { return _objCurrentGetSingleCarrer; }
            set { _objCurrentGetSingleCarrer = value; }
        }

        /// <summary>
        /// Set when a claim request is sent and cleared when its reply is polled in Update.
        /// GetRewardButton ignores presses while it is set.
        /// </summary>
        protected bool _isSendingMsg = false;
        public bool IsSendingMsg
        {
            get { return _isSendingMsg; }
            set { _isSendingMsg = value; }
        }

        // Use this for initialization
        public override void Awake()
        {
            // All badges start hidden, and Update shows them from the current counts each frame.
            base.Awake();

            _objRedPoint.SetActive(false);
            _objRedPointNum.SetActive(false);
            _objDailyRedPoint.SetActive(false);
            _objDailyRedPointNum.SetActive(false);

            _objSignRedPoint.SetActive(false);
            _objSignRedPointNum.SetActive(false);
        }

        void Start()
        {
            // This is the viewport width that LeftButtonPress and RightButtonPress compare
            // against.
            scrollRoleSize = scrollRole.GetComponent<RectTransform>().sizeDelta.x;
            // rewardList only gains entries inside InitItem, which has not run yet. So the
            // claim-all button normally starts disabled, and InitItem enables it when a career is
            // claimable.
            if (rewardList.Count == 0)
            {
                getRewardButton.GetComponent<Button>().interactable = false;
            }
            // Created here rather than at declaration, so needChangeCareerState exists before any
            // reply reaches InitItem.
            needChangeCareerState = new ValueVector();

            // The reply is handled in Update, which stores it and builds the cards.
            Singleton<NetManager>.getInstance().sendMessage(PROTOCOL.CMD_CAREER_LIST, null);
        }

        // Update is called once per frame
        void Update()
        {
            // The badges are recomputed every frame, so they follow changes made anywhere to the
            // player's notify data.
            int num = Singleton<PlayerManager>.getInstance().GetCareerNotifyCount();
            if (num > 0)
            {
                _objRedPoint.SetActive(true);
                _objRedPointNum.SetActive(true);
                _objRedPointNum.GetComponent<Text>().text = num.ToString();
            }
            else
            {
                _objRedPoint.SetActive(false);
                _objRedPointNum.SetActive(false);
            }

            int numDaily = Singleton<PlayerManager>.getInstance().PlayerDailyNotify.Count;
            if (numDaily > 0)
            {
                _objDailyRedPoint.SetActive(true);
                _objDailyRedPointNum.SetActive(true);
                _objDailyRedPointNum.GetComponent<Text>().text = numDaily.ToString();
            }
            else
            {
                _objDailyRedPoint.SetActive(false);
                _objDailyRedPointNum.SetActive(false);
            }

            // The sign badge always shows a count of 1 while today's sign-in flag is false.
            bool isSignToday = Global.g_PlayerManager().PlayerSignList["is_sign_in_today"].AsBool();
            if (!isSignToday)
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

            if (Global.g_NetManager().newMessage(PROTOCOL.CMD_CAREER_LIST))
            {
                ValueMap rollData = Global.g_NetManager().receiveMessage(PROTOCOL.CMD_CAREER_LIST);

                // The server list replaces the stored state, so InitItem reads the latest
                // progress.
                Global.g_PlayerManager().PlayerCareerState = rollData["career_list"].AsValueVector();
                InitItem();
            }

            if (Global.g_NetManager().newMessage(PROTOCOL.CMD_GET_CAREER_REWARD))
            {
                IsSendingMsg = false;
                ValueMap rollData = Singleton<NetManager>.getInstance().receiveMessage(PROTOCOL.CMD_GET_CAREER_REWARD);

                Global.g_PlayerManager().PlayerInfoList["gold"] = new Value(rollData["gold"].AsInt());
                Global.g_PlayerManager().PlayerInfoList["token"] = new Value(rollData["token"].AsInt());

                // onceTime starts at 2, above the 2-second gap, so the first pop-up appears on the
                // next frame. count fixes how many rewardList entries will be shown.
                startShowReward = true;
                onceTime = 2f;
                count = rewardList.Count;

                //更新红点数字
                getRewardButton.GetComponent<Button>().interactable = false;

                // Claiming everything clears every career notification at once.
                Singleton<PlayerManager>.getInstance().PlayerCareerNotify.Clear();

                // Each stored state entry whose careerid matches a pending entry is replaced. For
                // example, pending {careerid 3, step 3} overwrites the stored career 3 entry that
                // had step 1.
                if (needChangeCareerState.Count > 0)
                {
                    ValueVector playerState = Singleton<PlayerManager>.getInstance().PlayerCareerState;
                    for (int i = 0; i < playerState.Count; i++)
                    {
                        for (int j = 0; j < needChangeCareerState.Count; j++)
                        {
                            if (playerState[i].AsValueMap()["careerid"].AsInt() == needChangeCareerState[j].AsValueMap()["careerid"].AsInt())
                            {
                                playerState[i] = needChangeCareerState[j];
                            }
                        }
                    }
                    Singleton<PlayerManager>.getInstance().PlayerCareerState = playerState;
                }

                // The rebuild reads the merged state, so claimed careers move to their new level
                // and no longer count as claimable.
                InitItem();
            }
            else if (Global.g_NetManager().newMessage(PROTOCOL.CMD_GET_SINGLE_CAREER_REWARD))
            {
                IsSendingMsg = false;

                ValueMap rollData = Singleton<NetManager>.getInstance().receiveMessage(PROTOCOL.CMD_GET_SINGLE_CAREER_REWARD);
                Global.g_PlayerManager().PlayerInfoList["gold"] = new Value(rollData["gold"].AsInt());
                Global.g_PlayerManager().PlayerInfoList["token"] = new Value(rollData["token"].AsInt());

                // The item is updated right away, instead of waiting for a full rebuild.
                ObjCurrentGetSingleCarrer.GetComponent<CareerItem>().ResetItemForSingleGetReward();

                startShowRewardForSingle = true;
                onceTime = 2f;
                count = rewardListForSingle.Count;

                //小红点
                if (needChangeCareerState.Count == 1)
                {
                    getRewardButton.GetComponent<Button>().interactable = false;
                }

                MonoSingleton<AchievementManager>.instance.RemoveCarrerNotifyByID(CarrerIDForSingleReward);

                if (needChangeCareerState.Count > 0)
                {
                    ValueVector playerState = Singleton<PlayerManager>.getInstance().PlayerCareerState;
                    for (int i = 0; i < playerState.Count; i++)
                    {
                        for (int j = 0; j < needChangeCareerState.Count; j++)
                        {
                            // Only the pending entry for the claimed career is merged, and the
                            // others stay pending for later claims.
                            if (playerState[i].AsValueMap()["careerid"].AsInt() == needChangeCareerState[j].AsValueMap()["careerid"].AsInt() &&
                                CarrerIDForSingleReward == needChangeCareerState[j].AsValueMap()["careerid"].AsInt())
                            {
                                playerState[i] = needChangeCareerState[j];
                            }
                        }
                    }
                    Singleton<PlayerManager>.getInstance().PlayerCareerState = playerState;
                }

                // Both pending lists are rebuilt without the claimed career's entries. A later
                // claim-all then neither shows nor applies them again.
                ValueVector tmpNeedChangeCareerState = new ValueVector();
                foreach (Value r in needChangeCareerState)
                {
                    if (CarrerIDForSingleReward != r.AsValueMap()["careerid"].AsInt())
                    {
                        tmpNeedChangeCareerState.Add(new Value(r.AsValueMap()));
                    }
                }
                needChangeCareerState.Clear();
                needChangeCareerState = tmpNeedChangeCareerState;

                ValueVector tmpRewardList = new ValueVector();
                foreach (Value r in rewardList)
                {
                    if (CarrerIDForSingleReward != r.AsValueMap()["careerid"].AsInt())
                    {
                        tmpRewardList.Add(new Value(r.AsValueMap()));
                    }
                }
                rewardList.Clear();
                rewardList = tmpRewardList;
            }

            // Pop-up pacing: after the first one, one reward dialog appears each time more than 2
            // seconds pass. With count 3 they appear at about 0, 2 and 4 seconds. On the frame
            // after the last one, the list is cleared and ri is reset. If count is 0, the sequence
            // ends on its first frame.
            if (startShowReward)
            {
                onceTime += Time.deltaTime;
                if (onceTime > 2f && ri <= count - 1)
                {
                    GameObject rewardLayer = (GameObject)Instantiate(Resources.Load("Prefabs/UI/AlertDialog/ShowRewardLayer"));
                    // Each dialog gets its reward amount and reward type from the queued entry.
                    rewardLayer.transform.FindChild("CanvasAuto").GetComponent<ShowRewardDialog>().RewardNum = rewardList[ri].AsValueMap()["num"].AsString();
                    rewardLayer.transform.FindChild("CanvasAuto").GetComponent<ShowRewardDialog>().RewardType = rewardList[ri].AsValueMap()["type"].AsInt();
                    onceTime = 0;
                    ri++;
                }
                else if (ri > count - 1)
                {
                    rewardList.Clear();
                    startShowReward = false;
                    ri = 0;
                }
            }

            // Same pacing as above, but driven by rewardListForSingle.
            if (startShowRewardForSingle)
            {
                onceTime += Time.deltaTime;
                if (onceTime > 2f && ri <= count - 1)
                {
                    GameObject rewardLayer = (GameObject)Instantiate(Resources.Load("Prefabs/UI/AlertDialog/ShowRewardLayer"));
                    rewardLayer.transform.FindChild("CanvasAuto").GetComponent<ShowRewardDialog>().RewardNum = rewardListForSingle[ri].AsValueMap()["num"].AsString();
                    rewardLayer.transform.FindChild("CanvasAuto").GetComponent<ShowRewardDialog>().RewardType = rewardListForSingle[ri].AsValueMap()["type"].AsInt();
                    onceTime = 0;
                    ri++;
                }
                else if (ri > count - 1)
                {
                    rewardListForSingle.Clear();
                    startShowRewardForSingle = false;
                    ri = 0;
                }
            }

            // The hold flags are set and cleared by the arrow buttons' down and up handlers. While
            // a flag is set, the grid moves a fixed 3 units every frame, so scroll speed follows
            // the frame rate.
            if (m_bLeftButtonTouch)
                LeftButtonPress();
            if (m_bRightButtonTouch)
                RightButtonPress();
        }

        /// <summary>
        /// Rebuilds every career card from the configured list and the stored player state. Cards
        /// are sorted into claimable, in progress, and fully completed groups, and rewards plus
        /// pending state are queued for claimable ones. It is called after every list or claim-all
        /// reply.
        /// </summary>
        public void InitItem()
        {
            //重新初始化之前先销毁
            foreach (GameObject go in m_items) {
                Destroy(go);
            }
            m_items.Clear();
            finishList.Clear();
            unFinishList.Clear();
            overList.Clear();
            careerList = Singleton<DataManager>.getInstance().GetCareerList();

            careerState = Singleton<PlayerManager>.getInstance().PlayerCareerState;

            int count = careerList.Count;

            cellSizeX = m_objScrollRoleGrid.GetComponent<GridLayoutGroup>().cellSize.x;
            cellSizeY = m_objScrollRoleGrid.GetComponent<GridLayoutGroup>().cellSize.y;
            spacing = m_objScrollRoleGrid.GetComponent<GridLayoutGroup>().spacing.x;

            // Grid width covers every cell plus the gaps between them. For example, 5 cards of
            // width 200 with spacing 20 give 4·20 + 5·200 = 1080.
            rectGrid = new Vector2((count - 1) * spacing + count * cellSizeX, cellSizeY);
            m_objScrollRoleGrid.GetComponent<RectTransform>().sizeDelta = rectGrid;

            Vector2 rectRole = m_objScrollRole.GetComponent<RectTransform>().sizeDelta;
            Vector3 currentPos = m_objScrollRoleGrid.GetComponent<RectTransform>().localPosition;
            // The grid is offset by half of how much it overflows the viewport. With a 1080 grid
            // and a 600 viewport, x becomes 240, the same bound LeftButtonPress stops at.
            currentPos.x = (rectGrid.x - rectRole.x) * 0.5f;
            m_objScrollRoleGrid.GetComponent<RectTransform>().localPosition = currentPos;

            for (int i = 0; i < count; i++)
            {
                GameObject role = GameObject.Instantiate(this.careerItem) as GameObject;

                // load logo
                string iconName = string.Empty;
                // Icon names use two digits, so card 0 loads icon_career_01 and card 9 loads
                // icon_career_10.
                if (i < 9)
                {
                    iconName = "icon_career_0" + (i + 1);
                }
                else
                {
                    iconName = "icon_career_" + (i + 1);
                }

                //设置图片
                GameObject icon_reward = (GameObject)Instantiate(Resources.Load("Prefabs/UI/Career/icon_career/" + iconName));

                icon_reward.transform.parent = role.GetComponent<CareerItem>()._objIconReward.transform;
                icon_reward.transform.localPosition = new Vector3(0f, 0f, 0f);
                icon_reward.transform.localScale = new Vector3(1f, 1f, 1f);

                ValueMap careerItem = careerList[i].AsValueMap();

                bool isExist = false;
                // A career counts as started only if some state entry's careerid equals the config
                // Id. Otherwise the not-started branch below fills the card.
                foreach (Value p in careerState)
                {
                    if (p.AsValueMap()["careerid"].AsInt() == careerItem["Id"].AsInt())
                    {
                        isExist = true;
                        int eventCount = p.AsValueMap()["event_count"].AsInt();

                        int step = p.AsValueMap()["step"].AsInt();
                        int limitNum;
                        // Step 4 is the highest level index read from LevelInfo. At step 4 the
                        // current level's NeedNum is used, because there is no next level to aim
                        // for.
                        if (step == 4)
                        {
                            limitNum = careerItem["LevelInfo"].AsValueVector()[step].AsValueMap()["NeedNum"].AsInt();
                        }
                        else
                        {
                            limitNum = careerItem["LevelInfo"].AsValueVector()[step + 1].AsValueMap()["NeedNum"].AsInt();
                        }

                        string progress;
                        // Fully completed careers show the last level's data with StartCount 5 and
                        // go to overList. The continue skips the next-level setup below, which
                        // would read past index 4.
                        if (step == 4)//已经全部完成
                        {
                            progress = "已完成";
                            role.transform.GetComponent<CareerItem>().TextProgress = progress;
                            role.transform.GetComponent<CareerItem>().IsFinish = true;
                            role.transform.GetComponent<CareerItem>().IsOver = true;
                            role.transform.GetComponent<CareerItem>().TextName = LocalizationManager.Instance.GetValueByKey(careerItem["LevelInfo"].AsValueVector()[step].AsValueMap()["CareerName"].AsString());
                            role.transform.GetComponent<CareerItem>().TextCondition = LocalizationManager.Instance.GetValueByKey(careerItem["LevelInfo"].AsValueVector()[step].AsValueMap()["CareerDesc"].AsString());
                            role.transform.GetComponent<CareerItem>().TextNum = careerItem["LevelInfo"].AsValueVector()[step].AsValueMap()["RewardNum"].AsString();
                            role.transform.GetComponent<CareerItem>().IconType = careerItem["LevelInfo"].AsValueVector()[step].AsValueMap()["RewardType"].AsInt();
                            role.transform.GetComponent<CareerItem>().StartCount = 5;
                            role.transform.GetComponent<CareerItem>().CareerID = p.AsValueMap()["careerid"].AsInt();
                            role.transform.GetComponent<CareerItem>().CareerInfo = careerItem["LevelInfo"].AsValueVector();

                            overList.Add(role);
                            continue;
                        }
                        //未完成
                        if (eventCount < limitNum)
                        {
                            // Progress is measured against the next level. For example, 3 events
                            // against a need of 10 shows "3/10" and a bar of 0.3, and that value
                            // also sets the sort order.
                            progress = eventCount + "/" + limitNum;
                            role.transform.GetComponent<CareerItem>().TextProgress = progress;
                            role.transform.GetComponent<CareerItem>().IsFinish = false;
                            role.transform.GetComponent<CareerItem>().IsOver = false;
                            role.transform.GetComponent<CareerItem>().BarProgress = (float)eventCount / limitNum;

                            float pregressF = (float)eventCount / limitNum;
                            role.transform.GetComponent<CareerItem>().pregressF = pregressF;

                            unFinishList.Add(role);
                        }
                        //已完成
                        else
                        {
                            // At least one career can be claimed, so the claim-all button is
                            // enabled.
                            getRewardButton.GetComponent<Button>().interactable = true;

                            progress = "已完成";
                            role.transform.GetComponent<CareerItem>().TextProgress = progress;
                            role.transform.GetComponent<CareerItem>().IsFinish = true;
                            role.transform.GetComponent<CareerItem>().IsOver = false;

                            //获取最后能进到了哪一步
                            int start = step + 1;
                            // range to find final step
                            while ((eventCount - careerItem["LevelInfo"].AsValueVector()[start].AsValueMap()["NeedNum"].AsInt()) >= 0)
                            {
                                ValueMap coin = new ValueMap();
                                coin["num"] = new Value(careerItem["LevelInfo"].AsValueVector()[start].AsValueMap()["RewardNum"].AsString());
                                coin["type"] = new Value(careerItem["LevelInfo"].AsValueVector()[start].AsValueMap()["RewardType"].AsInt());
                                coin["careerid"] = new Value(p.AsValueMap()["careerid"].AsInt());
                                rewardList.Add(new Value(coin));

                                finalStep = start;

                                start = start + 1;
                                if (start > 4)
                                {
                                    break;
                                }
                            }

                            // The target state is only recorded here. PlayerCareerState changes
                            // when a claim reply applies it.
                            ValueMap needState = new ValueMap();
                            needState["careerid"] = new Value(careerItem["Id"].AsInt());
                            needState["event_count"] = new Value(eventCount);
                            needState["step"] = new Value(finalStep);
                            needChangeCareerState.Add(new Value(needState));

                            finishList.Add(role);
                        }

                        //达成条件，下一阶段的奖励
                        //展示的是下一个发奖励的的
                        role.transform.GetComponent<CareerItem>().TextName = LocalizationManager.Instance.GetValueByKey(careerItem["LevelInfo"].AsValueVector()[step + 1].AsValueMap()["CareerName"].AsString());
                        role.transform.GetComponent<CareerItem>().TextCondition = LocalizationManager.Instance.GetValueByKey(careerItem["LevelInfo"].AsValueVector()[step + 1].AsValueMap()["CareerDesc"].AsString());
                        role.transform.GetComponent<CareerItem>().TextNum = careerItem["LevelInfo"].AsValueVector()[step + 1].AsValueMap()["RewardNum"].AsString();
                        role.transform.GetComponent<CareerItem>().IconType = careerItem["LevelInfo"].AsValueVector()[step + 1].AsValueMap()["RewardType"].AsInt();
                        role.transform.GetComponent<CareerItem>().StartCount = step + 1;
                        role.transform.GetComponent<CareerItem>().CareerID = p.AsValueMap()["careerid"].AsInt();
                        
                        role.transform.GetComponent<CareerItem>().CurrentEventCount = eventCount;
                        role.transform.GetComponent<CareerItem>().CareerInfo = careerItem["LevelInfo"].AsValueVector();
                    }
                }

                //未开始
                if (!isExist)
                {
                    role.transform.GetComponent<CareerItem>().TextName = LocalizationManager.Instance.GetValueByKey(careerItem["LevelInfo"].AsValueVector()[0].AsValueMap()["CareerName"].AsString());
                    role.transform.GetComponent<CareerItem>().TextCondition = LocalizationManager.Instance.GetValueByKey(careerItem["LevelInfo"].AsValueVector()[0].AsValueMap()["CareerDesc"].AsString());
                    role.transform.GetComponent<CareerItem>().IsFinish = false;
                    role.transform.GetComponent<CareerItem>().IsOver = false;

                    int limitNum = careerItem["LevelInfo"].AsValueVector()[0].AsValueMap()["NeedNum"].AsInt();

                    role.transform.GetComponent<CareerItem>().TextProgress = "0/" + limitNum;
                    role.transform.GetComponent<CareerItem>().BarProgress = 0;

                    role.transform.GetComponent<CareerItem>().TextNum = careerItem["LevelInfo"].AsValueVector()[0].AsValueMap()["RewardNum"].AsString();
                    role.transform.GetComponent<CareerItem>().IconType = careerItem["LevelInfo"].AsValueVector()[0].AsValueMap()["RewardType"].AsInt();
                    role.transform.GetComponent<CareerItem>().StartCount = 0;

                    float pregressF = 0;
                    role.transform.GetComponent<CareerItem>().pregressF = pregressF;

                    unFinishList.Add(role);
                }
                m_items.Add(role);
            }

            // Parent order sets grid order: claimable cards first, then in-progress cards by
            // falling progress, then fully completed cards.
            for (int j = 0; j < finishList.Count; j++)
            {
        		// Passing false keeps the prefab's local layout, so the card does not keep its
        		// world position when moved under the grid.
        		finishList[j].transform.SetParent(m_objScrollRoleGrid.transform, false);
                finishList[j].transform.localScale = new Vector3(1f, 1f, 1f);
            }

            sortUnFinish();
            for (int k = 0; k < unFinishList.Count; k++)
            {
                unFinishList[k].transform.SetParent(m_objScrollRoleGrid.transform, false);
                unFinishList[k].transform.localScale = new Vector3(1f, 1f, 1f);
            }
            for (int o = 0; o < overList.Count; o++)
            {
                overList[o].transform.SetParent(m_objScrollRoleGrid.transform, false);
                overList[o].transform.localScale = new Vector3(1f, 1f, 1f);
            }
        }

        /// <summary>
        /// Moves the grid right by 3 units while its x is below half the grid's overflow of the
        /// viewport. With 1080 and 600 the limit is 240.
        /// </summary>
        public void LeftButtonPress()
        {
            Vector3 v3 = m_objScrollRoleGrid.GetComponent<RectTransform>().localPosition;
            if (v3.x < (rectGrid.x - scrollRoleSize) / 2f)
            {
                v3.x += 3f;
                m_objScrollRoleGrid.GetComponent<RectTransform>().localPosition = v3;
            }
        }

        public void LeftButtonDown()
        {
            m_bLeftButtonTouch = true;
        }

        public void LeftButtonUp()
        {
            m_bLeftButtonTouch = false;
        }

        /// <summary>
        /// Mirror of LeftButtonPress: moves left while -x is below the same bound, so the grid
        /// stays within about ±bound.
        /// </summary>
        public void RightButtonPress()
        {
            Vector3 v3 = m_objScrollRoleGrid.GetComponent<RectTransform>().localPosition;
            if (-v3.x < (rectGrid.x - scrollRoleSize) / 2f)
            {
                v3.x -= 3f;
                m_objScrollRoleGrid.GetComponent<RectTransform>().localPosition = v3;
            }
        }

        public void RightButtonDown()
        {
            m_bRightButtonTouch = true;
        }

        public void RightButtonUp()
        {
            m_bRightButtonTouch = false;
        }

        public void closeButtonPressed()
        {
            Global.g_UIScene().BackFromCurrentLayer();
        }

        /// <summary>
        /// The click sound plays even when a request is already in flight. The flag is cleared when
        /// the reply is handled in Update.
        /// </summary>
        public void GetRewardButton()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_AWARD);
            if (IsSendingMsg)
                return;

            ValueMap value = new ValueMap();
            Global.g_NetManager().sendMessage(PROTOCOL.CMD_GET_CAREER_REWARD, value);
            IsSendingMsg = true;
        }

        /// <summary>
        /// Bubble sort by pregressF, highest first. Swaps happen only when strictly smaller, so
        /// equal values keep their order. For example, [0.2, 0.5, 0] becomes [0.5, 0.2, 0].
        /// </summary>
        public void sortUnFinish()
        {
            for (int j = unFinishList.Count; j > 0; j--)
            {
                for (int i = 0; i < j - 1; i++)
                {
                    if (unFinishList[i].GetComponent<CareerItem>().pregressF < unFinishList[i + 1].GetComponent<CareerItem>().pregressF)
                    {
                        GameObject tmpValue = unFinishList[i];
                        unFinishList[i] = unFinishList[i + 1];
                        unFinishList[i + 1] = tmpValue;
                    }
                }
            }
        }

        /// <summary>
        /// Leaves this layer before opening the daily layer. SwitchSignLayer, by contrast, opens
        /// the sign layer without leaving.
        /// </summary>
        public void SwitchDailyLayer()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            Global.g_UIScene().BackFromCurrentLayer();
            Global.g_UIScene().ShowDailyLayer();
        }

        public void SwitchSignLayer()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            Global.g_UIScene().ShowSignLayer();
        }
    }
}
