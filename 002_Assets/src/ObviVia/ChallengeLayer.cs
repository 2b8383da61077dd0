/*
 * Shows one row per challenge event for a role, each with its next star goal, progress and a claim
 * icon, and claims rewards from the server. InitChallengeItem rebuilds every row from the
 * DataManager config and the PlayerManager progress and notify lists. GetRewardButtonPressed sends
 * a claim and blocks resends. Update polls for the reply, applies gold and token changes, advances
 * the stars locally and rebuilds the rows. m_isRewardTaken makes the close button rebuild the
 * role-choose screen instead of going back.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using pb;

namespace ObviVia
{
    /// <summary>
    /// 角色挑战界面: 角色的每个挑战事件的下一星级目标和进度, 领取挑战奖励
    /// </summary>
    public class ChallengeLayer : MonoSingleton<ChallengeLayer>
    {
        public GameObject _objTextRoleName;
        public GameObject _objPrefabChallengeItem;          //挑战子对象 (TextName, TextDesc, TextProgress, IconCanGet)
        public GameObject _objScrollChallengeGrid;
        public GameObject _objButtonGetReward;

        /// <summary>
        /// The rows built by InitChallengeItem; each rebuild destroys and recreates them.
        /// </summary>
        private List<GameObject> m_items = new List<GameObject>();
        /// <summary>
        /// True from sending a claim until its reply arrives. It keeps the button disabled and
        /// makes further presses do nothing.
        /// </summary>
        private bool m_isSendingMsg;
        //领过奖, 关闭时重建选角色界面(刷新挑战红点)
        private bool m_isRewardTaken;

        /// <summary>
        /// Must be set before Start, which reads it for the role name and the rows.
        /// </summary>
        protected int _roleIndexChallenge;
        public int RoleIndexChallenge
        {
            get { return _roleIndexChallenge; }
            set { _roleIndexChallenge = value; }
        }

        protected int _roleLevelChallenge;
        public int RoleLevelChallenge
        {
            get { return _roleLevelChallenge; }
            set { _roleLevelChallenge = value; }
        }

        public override void Awake()
        {
            base.Awake();
        }

        void Start()
        {
            // For example, role index 2 looks up "Str_RoleName_2".
            string keyName = "Str_RoleName_" + RoleIndexChallenge.ToString();
            _objTextRoleName.GetComponent<Text>().text = Global.g_LocalizationManager().GetValueByKey(keyName);
            InitChallengeItem();
        }

        // 角色在这个挑战事件上的进度, 没有时为null
        protected ValueMap GetChallengeState(int eventType)
        {
            // Linear scan; the first entry with a matching event_type wins.
            foreach (Value state in Global.g_PlayerManager().GetChallengeStateByRoleId(RoleIndexChallenge))
            {
                if (state.AsValueMap()["event_type"].AsInt() == eventType)
                {
                    return state.AsValueMap();
                }
            }
            return null;
        }

        protected bool CanGetReward(int eventType)
        {
            // Any notify entry for this role and event means a star can be claimed.
            foreach (Value notify in Global.g_PlayerManager().GetChallengeNotifyByRoleId(RoleIndexChallenge))
            {
                if (notify.AsValueMap()["event_type"].AsInt() == eventType)
                {
                    return true;
                }
            }
            return false;
        }

        public void InitChallengeItem()
        {
            // Removes the old rows so that a rebuild after a claim does not duplicate them.
            foreach (GameObject go in m_items)
            {
                Destroy(go);
            }
            m_items.Clear();

            ValueVector eventCellInfoList = Singleton<DataManager>.getInstance().GetChallengeInfoByRoleId(RoleIndexChallenge);
            // With no config for this role there are no rows and the claim button stays disabled.
            if (eventCellInfoList == null)
            {
                _objButtonGetReward.GetComponent<Button>().interactable = false;
                return;
            }

            for (int i = 0; i < eventCellInfoList.Count; i++)
            {
                ValueVector starSteps = eventCellInfoList[i].AsValueVector();
                // The list index serves as the event type, so the config order must match the
                // event_type values.
                ValueMap state = GetChallengeState(i);
                // A step of -1 means no star has been earned yet, so the first goal shown is
                // starSteps[0].
                int step = -1;
                int count = 0;
                if (state != null)
                {
                    step = state["step"].AsInt();
                    count = state["event_count"].AsInt();
                }

                // With 3 star steps, a step of 2 or more counts as done and shows the last goal. A
                // step of 0 shows starSteps[1] as count/NeedNum.
                bool isAllDone = step >= starSteps.Count - 1;
                ValueMap nextStep = starSteps[isAllDone ? starSteps.Count - 1 : step + 1].AsValueMap();

                GameObject item = (GameObject)Instantiate(_objPrefabChallengeItem);
                item.name = "ChallengeItem" + i.ToString();
                // Passing false keeps the prefab's local layout inside the grid.
                item.transform.SetParent(_objScrollChallengeGrid.transform, false);
                item.transform.FindChild("TextName").GetComponent<Text>().text = Global.g_LocalizationManager().GetValueByKey(nextStep["ChallengeName"].AsString());
                item.transform.FindChild("TextDesc").GetComponent<Text>().text = Global.g_LocalizationManager().GetValueByKey(nextStep["ChallengeDesc"].AsString());
                if (isAllDone)
                {
                    item.transform.FindChild("TextProgress").GetComponent<Text>().text = "已完成";
                }
                else
                {
                    item.transform.FindChild("TextProgress").GetComponent<Text>().text = count + "/" + nextStep["NeedNum"].AsInt();
                }
                item.transform.FindChild("IconCanGet").gameObject.SetActive(CanGetReward(i));
                m_items.Add(item);
            }

            int notifyCount = Global.g_PlayerManager().GetChallengeNotifyByRoleId(RoleIndexChallenge).Count;
            // Enabled only when at least one claim is pending and no request is in flight.
            _objButtonGetReward.GetComponent<Button>().interactable = notifyCount > 0 && !m_isSendingMsg;
        }

        void Update()
        {
            // Checked every frame; each reply is received and handled once.
            if (Global.g_NetManager().newMessage(PROTOCOL.CMD_GET_CHALLENGE_REWARD))
            {
                ValueMap rewardResult = Global.g_NetManager().receiveMessage(PROTOCOL.CMD_GET_CHALLENGE_REWARD);
                m_isSendingMsg = false;
                // On failure the flag is cleared and the rows are rebuilt, so the button can
                // become usable again.
                if (rewardResult["status_code"].AsInt() != (int)STATUSCODE.E_SUCCESS)
                {
                    Debug.Log("challenge reward error, status code: " + rewardResult["status_code"].AsInt());
                    InitChallengeItem();
                    return;
                }

                // The reward is the server total minus the cached total, so the cache is
                // overwritten only after this. A server value of 500 against 300 cached shows 200
                // gold.
                int goldReward = rewardResult["gold"].AsInt() - Global.g_PlayerManager().PlayerInfoList["gold"].AsInt();
                int tokenReward = rewardResult["token"].AsInt() - Global.g_PlayerManager().PlayerInfoList["token"].AsInt();
                Global.g_PlayerManager().PlayerInfoList["gold"] = new Value(rewardResult["gold"].AsInt());
                Global.g_PlayerManager().PlayerInfoList["token"] = new Value(rewardResult["token"].AsInt());
                if (goldReward > 0)
                {
                    ShowReward(goldReward, (int)REWARD_TYPE.GOLD);
                }
                if (tokenReward > 0)
                {
                    ShowReward(tokenReward, (int)REWARD_TYPE.TOKEN);
                }

                // The local update runs before the rebuild, so the rows show the new star without
                // asking the server again.
                UpdateChallengeStateAfterReward();
                m_isRewardTaken = true;
                InitChallengeItem();
            }
        }

        protected void ShowReward(int rewardNum, int rewardType)
        {
            GameObject showRewardLayer = (GameObject)Instantiate(Resources.Load("Prefabs/UI/AlertDialog/ShowRewardLayer"));
            showRewardLayer.transform.FindChild("CanvasAuto").GetComponent<ShowRewardDialog>().RewardNum = rewardNum.ToString();
            showRewardLayer.transform.FindChild("CanvasAuto").GetComponent<ShowRewardDialog>().RewardType = rewardType;
        }

        // 领奖后: 可领奖的挑战升一星, 重新检查还能不能领下一星
        protected void UpdateChallengeStateAfterReward()
        {
            ValueVector eventCellInfoList = Singleton<DataManager>.getInstance().GetChallengeInfoByRoleId(RoleIndexChallenge);
            ValueVector notifyList = Singleton<PlayerManager>.getInstance().PlayerChallengeNotify;
            ValueVector newNotifyList = new ValueVector();
            // Notify entries for other roles are kept unchanged.
            foreach (Value notify in notifyList)
            {
                if (notify.AsValueMap()["roleId"].AsInt() != RoleIndexChallenge)
                {
                    newNotifyList.Add(notify);
                    continue;
                }

                int eventType = notify.AsValueMap()["event_type"].AsInt();
                ValueMap state = GetChallengeState(eventType);
                // With no progress record, a new one starting at step -1 is added, so the
                // increment below makes it step 0.
                if (state == null)
                {
                    state = new ValueMap();
                    state["roleid"] = new Value(RoleIndexChallenge);
                    state["event_type"] = new Value(eventType);
                    state["event_count"] = new Value(0);
                    state["step"] = new Value(-1);
                    Singleton<PlayerManager>.getInstance().PlayerChallengeState.Add(new Value(state));
                }
                // Each claim raises the event by exactly one star.
                int step = state["step"].AsInt() + 1;
                state["step"] = new Value(step);

                ValueVector starSteps = eventCellInfoList[eventType].AsValueVector();
                // The notify is kept only while the step is below that enum level and the count
                // already meets the next NeedNum. Step 0 with count 10 and a next NeedNum of 8
                // keeps it, so another star can be claimed.
                if (step < ((int)pb.CHALLENGE_STAR_LEVEL.CHALLENGE_STAR_LEVEL_RETIRED_COMMANDER)
                    && state["event_count"].AsInt() >= starSteps[step + 1].AsValueMap()["NeedNum"].AsInt())
                {
                    newNotifyList.Add(notify);
                }
            }
            // Replaces the whole list; notify entries that fail the check are dropped.
            Singleton<PlayerManager>.getInstance().PlayerChallengeNotify = newNotifyList;
        }

        public void GetRewardButtonPressed()
        {
            if (m_isSendingMsg)
            {
                return;
            }
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_AWARD);
            ValueMap sendValues = new ValueMap();
            sendValues["roleid"] = new Value(RoleIndexChallenge);
            Global.g_NetManager().sendMessage(PROTOCOL.CMD_GET_CHALLENGE_REWARD, sendValues);
            m_isSendingMsg = true;
            // Disabled at once; InitChallengeItem enables it again only after the reply clears
            // m_isSendingMsg.
            _objButtonGetReward.GetComponent<Button>().interactable = false;
        }

        public void closeButtonPressed()
        {
            // After a claim, the role-choose screen is rebuilt so its challenge markers refresh;
            // otherwise the screen simply goes back.
            if (m_isRewardTaken)
            {
                Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
                Global.g_UIScene().ShowRoleChooseLayer();
            }
            else
            {
                Global.g_UIScene().BackFromCurrentLayer();
            }
        }
    }
}
