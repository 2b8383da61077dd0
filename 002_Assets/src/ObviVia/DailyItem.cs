/*
 * Shows one daily-task row and sends its claim request. Whoever creates the row must set the
 * display and task properties before Start, because Init copies them into the UI once and later
 * property changes are not shown. The claim button finds the DailyLayer under the current UI
 * layer, records which task and reward is being claimed, and sends the single-task claim request.
 * While that layer's IsSendingMsg flag is set, further presses do nothing. The go button jumps to
 * the layer id in GoWhere.
 */
using UnityEngine;
using UnityEngine.UI;
using pb;

namespace ObviVia
{
    public class DailyItem : MonoBehaviour
    {
        public GameObject _objTextName = null;
        public GameObject _objTextDesc = null;
        public GameObject _objIconGold = null;
        public GameObject _objIconJoke = null;
        public GameObject _objTextNum = null;
        public GameObject _objBarProgress = null;
        public GameObject _objTextProgress = null;

        public GameObject _objButtonFinish = null;
        public GameObject _objIconOver = null;
        public GameObject _objIconGo = null;
        public GameObject _objIconGoText = null;
        /// <summary>
        /// Created only when the row is claimable; it is placed under _objButtonGetChickPos.
        /// </summary>
        private GameObject m_objChicknwing = null;
        public GameObject _objButtonGetChickPos = null;
        

        protected string _textProgress;
        public string TextProgress
        {
            get { return _textProgress; }
            set { _textProgress = value; }
        }
        protected float _barProgress;
        public float BarProgress
        {
            get { return _barProgress; }
            set { _barProgress = value; }
        }
        protected string _textName = null;
        public string TextName
        {
            get { return _textName; }
            set { _textName = value; }
        }
        protected string _textDesc = null;
        public string TextDesc
        {
            get { return _textDesc; }
            set { _textDesc = value; }
        }
        protected int _iconType;
        public int IconType
        {
            get { return _iconType; }
            set { _iconType = value; }
        }
        protected string _textNum = null;
        public string TextNum
        {
            get { return _textNum; }
            set { _textNum = value; }
        }
        /// <summary>
        /// 0 means in progress, 1 means claimable, and any other value means fully completed. Init
        /// picks which buttons and icons to show from this value.
        /// </summary>
        protected int _buttonType = 0;
        public int ButtonType
        {
            get { return _buttonType; }
            set { _buttonType = value; }
        }
        /// <summary>
        /// Layer id passed to SwitchLayerByID. The value -1 hides the go icon.
        /// </summary>
        protected int _goWhere = 0;
        public int GoWhere
        {
            get { return _goWhere; }
            set { _goWhere = value; }
        }

        /// <summary>
        /// Identify the task in the claim request and are copied into DailyLayer when claiming.
        /// </summary>
        protected int _eventType = 0;
        public int EventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }
        protected int _eventStep = 0;
        public int EventStep
        {
            get { return _eventStep; }
            set { _eventStep = value; }
        }
        protected int _rewardType = 0;
        public int RewardType
        {
            get { return _rewardType; }
            set { _rewardType = value; }
        }
        protected string _rewardNum = null;
        public string RewardNum
        {
            get { return _rewardNum; }
            set { _rewardNum = value; }
        }
        void Start()
        {
            Init();
        }

        /// <summary>
        /// Every branch sets the bar's fill from BarProgress, so values from 0 to 1 cover an empty
        /// to a full bar.
        /// </summary>
        protected void Init()
        {
            _objTextName.GetComponent<Text>().text = _textName;
            _objTextDesc.GetComponent<Text>().text = _textDesc;
            _objTextProgress.GetComponent<Text>().text = _textProgress;
            _objTextNum.GetComponent<Text>().text = _textNum;

            // Type 1 shows the gold icon, and any other type shows the other currency icon.
            if (_iconType == 1)//金币
            {
                _objIconGold.SetActive(true);
                _objIconJoke.SetActive(false);
            }
            else//joke币
            {
                _objIconGold.SetActive(false);
                _objIconJoke.SetActive(true);
            }
            if (_buttonType == 0)//未进到可领取
            {
                _objButtonFinish.SetActive(false);
                _objIconOver.SetActive(false);
                // In-progress rows offer a go shortcut unless GoWhere is -1.
                if (_goWhere == -1)
                {
                    _objIconGo.SetActive(false);
                    _objIconGoText.SetActive(false);
                }
                else
                {
                    _objIconGo.SetActive(true);
                    _objIconGoText.SetActive(true);
                }
                _objBarProgress.GetComponent<Image>().fillAmount = _barProgress;
            }
            else if (_buttonType == 1)//进度到可领取
            {
                _objButtonFinish.SetActive(true);
                _objIconOver.SetActive(false);
                _objIconGo.SetActive(false);
                _objIconGoText.SetActive(false);
                _objBarProgress.GetComponent<Image>().fillAmount = _barProgress;

                // Only claimable rows get the tutorial prefab next to their claim button.
                ShowGetChicken();
            }
            else//全部完成
            {
                _objButtonFinish.SetActive(false);
                _objIconOver.SetActive(true);
                _objIconGo.SetActive(false);
                _objIconGoText.SetActive(false);
                _objBarProgress.GetComponent<Image>().fillAmount = _barProgress;
            }
        }

        protected void ShowGetChicken()
        {
            m_objChicknwing = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/UI/Tutorial/Chickenwing"));
            m_objChicknwing.transform.SetParent(_objButtonGetChickPos.transform, false);
        }

        public void GetButtonPress()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            // The shared DailyLayer flag blocks a second claim from any row until that layer
            // clears it.
            if (Global.g_UIScene().CurrentCurrentLayer.GetComponentInChildren<DailyLayer>().IsSendingMsg)
                return;

            // The task and reward are stored on DailyLayer before sending, so the reply can be
            // matched to this claim.
            Global.g_UIScene().CurrentCurrentLayer.GetComponentInChildren<DailyLayer>().EventTypeForSingleReward = EventType;
            Global.g_UIScene().CurrentCurrentLayer.GetComponentInChildren<DailyLayer>().EventStepForSingleReward = EventStep;
            Global.g_UIScene().CurrentCurrentLayer.GetComponentInChildren<DailyLayer>().ReWardNumForSingleReward = RewardNum;
            Global.g_UIScene().CurrentCurrentLayer.GetComponentInChildren<DailyLayer>().ReWardTypeForSingleReward = RewardType;
            
            ValueMap value = new ValueMap();
            value["event_type"] = new Value(EventType);
            value["event_step"] = new Value(EventStep);

            Singleton<NetManager>.getInstance().sendMessage(PROTOCOL.CMD_GET_SINGLE_DAILY_TASK_REWARD, value);
            Global.g_UIScene().CurrentCurrentLayer.GetComponentInChildren<DailyLayer>().IsSendingMsg = true;
        }

        public void GoButtonPress()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            // Jumps to the layer stored in GoWhere. The go icon is hidden when that value is -1.
            Global.g_UIScene().SwitchLayerByID(_goWhere);
        }
    }
}
