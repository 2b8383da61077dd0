/*
 * Fills one task row of the activity panel from a task map, and sends the claim request when the
 * row's claim button is pressed. Start draws everything once from TaskInfo, so whoever creates the
 * row must assign TaskInfo and IsTaskOfNewMan before the first frame. A press hands the reward
 * entry and the pressed row to the ActivityLayer singleton and then sends the claim message.
 * ActivityLayer.IsSendingMsg is the shared flag that blocks a second request while one is still
 * pending.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    /// <summary>
    /// 活动界面右边的一个任务: 任务说明, 进度, 奖励, 领取
    /// </summary>
    public class ActivityItemContent : MonoBehaviour
    {
        public GameObject _objTextDesc;
        public GameObject _objBarProgress;
        public GameObject _objTextProgress;
        public GameObject _objIconGold;
        public GameObject _objIconJoke;
        public GameObject _objIconBarrage;
        public GameObject _objIconRole;                     //奖励解锁角色
        public GameObject _objTextRewardNum;
        public GameObject _objButtonGet;                    //可领取
        public GameObject _objButtonGot;                    //已领取
        public GameObject _objButtonGetChickPos;
        private GameObject m_objChicknwing;

        //活动配置里的任务 (TaskId, TaskDesc, NeedNum, RewardType, RewardNum, UnlockRoleId), 加上 can_get, doing, done, rate
        protected ValueMap _taskInfo;
        /// <summary>
        /// Start reads this map only once. Later changes to it do not refresh the row.
        /// </summary>
        public ValueMap TaskInfo
        {
            get { return _taskInfo; }
            set { _taskInfo = value; }
        }

        //新人活动的任务 (可领取时显示鸡翅引导)
        protected bool _isTaskOfNewMan;
        public bool IsTaskOfNewMan
        {
            get { return _isTaskOfNewMan; }
            set { _isTaskOfNewMan = value; }
        }

        void Start()
        {
            // The description in the config is a localization key, not display text.
            _objTextDesc.GetComponent<Text>().text = Global.g_LocalizationManager().GetValueByKey(TaskInfo["TaskDesc"].AsString());

            int rate = TaskInfo["rate"].AsInt();
            // rate is a percentage from 0 to 100. For 45, the bar fill is 0.45 and the label reads
            // "45%".
            _objBarProgress.GetComponent<Image>().fillAmount = rate / 100.0f;
            _objTextProgress.GetComponent<Text>().text = rate + "%";

            int rewardType = TaskInfo["RewardType"].AsInt();
            // At most one reward icon is shown: the one whose REWARD_TYPE matches. An unknown type
            // shows none.
            _objIconGold.SetActive(rewardType == (int)pb.REWARD_TYPE.GOLD);
            _objIconJoke.SetActive(rewardType == (int)pb.REWARD_TYPE.TOKEN);
            _objIconBarrage.SetActive(rewardType == (int)pb.REWARD_TYPE.BARRAGE);
            _objIconRole.SetActive(rewardType == (int)pb.REWARD_TYPE.UNLOCK_ROLE);
            // A role reward has no count, so the amount label shows the localized role name. For
            // example, UnlockRoleId 3 looks up the key "Str_RoleName_3".
            if (rewardType == (int)pb.REWARD_TYPE.UNLOCK_ROLE)
            {
                string key = "Str_RoleName_" + TaskInfo["UnlockRoleId"].AsInt().ToString();
                _objTextRewardNum.GetComponent<Text>().text = Global.g_LocalizationManager().GetValueByKey(key);
            }
            else
            {
                _objTextRewardNum.GetComponent<Text>().text = TaskInfo["RewardNum"].AsInt().ToString();
            }

            bool canGet = TaskInfo["can_get"].AsBool();
            _objButtonGet.SetActive(canGet);
            // The claim and claimed buttons follow can_get and done independently. Start does not
            // make them exclusive.
            _objButtonGot.SetActive(TaskInfo["done"].AsBool());
            // The guide prefab is spawned only for new-player tasks that can be claimed right now.
            if (canGet && IsTaskOfNewMan)
            {
                ShowGetChicken();
            }
        }

        /// <summary>
        /// 显示领取鸡翅动画
        /// </summary>
        protected void ShowGetChicken()
        {
            // The instance is parented under _objButtonGetChickPos and keeps its local layout
            // (worldPositionStays is false). It is stored so that GetButtonPressed can destroy it.
            m_objChicknwing = (GameObject)Instantiate(Resources.Load("Prefabs/UI/Tutorial/Chickenwing"));
            m_objChicknwing.transform.SetParent(_objButtonGetChickPos.transform, false);
        }

        public void GetButtonPressed()
        {
            // Presses are ignored while a claim request is outstanding, so one tap cannot send the
            // request twice.
            if (MonoSingleton<ActivityLayer>.Instance.IsSendingMsg)
            {
                return;
            }
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_AWARD);

            if (null != m_objChicknwing)
            {
                Destroy(m_objChicknwing);
            }

            // The list is cleared first, so ActivityLayer sees exactly one reward entry, for this
            // task, next to the row that was pressed.
            MonoSingleton<ActivityLayer>.Instance.ObjClickGetReward = gameObject;
            ValueMap rewardItem = new ValueMap();
            rewardItem["num"] = new Value(TaskInfo["RewardNum"].AsInt());
            rewardItem["type"] = new Value(TaskInfo["RewardType"].AsInt());
            MonoSingleton<ActivityLayer>.Instance.rewardList.Clear();
            MonoSingleton<ActivityLayer>.Instance.rewardList.Add(new Value(rewardItem));

            ValueMap sendValues = new ValueMap();
            sendValues["task_id"] = new Value(TaskInfo["TaskId"].AsInt());
            // The flag is raised after sending and stays set until ActivityLayer clears it; the
            // guard at the top of this method depends on that.
            Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_GET_ACTIVITY_TASK_REWARD, sendValues);
            MonoSingleton<ActivityLayer>.Instance.IsSendingMsg = true;
        }
    }
}
