/*
 * Keeps two derived values in step with the player's activity progress: how many tasks are ready
 * to claim, and whether the forever activity still has unclaimed tasks. Update merges each
 * task-progress notice into the player's activity list and then calls RefreshActivityState. That
 * method recomputes both values from scratch by matching the activity config against that list
 * through IsTaskOver and GetTaskFinishNum.
 */
using UnityEngine;

namespace ObviVia
{
    /// <summary>
    /// 活动管理: 活动红点(可领取奖励的任务数)和新人活动(不限时活动, 任务全部领完前一直存在)
    /// </summary>
    public class ActivityManager : MonoSingleton<ActivityManager>
    {
        private int m_numNotReadAndCanGet = 0;
        private int m_newManActivityID = 0;
        private bool m_isNewManActivityExist = false;

        public int NumNotReadAndCanGet
        {
            get { return m_numNotReadAndCanGet; }
            set { m_numNotReadAndCanGet = value; }
        }

        public int NewManActivityID
        {
            get { return m_newManActivityID; }
        }

        public bool IsNewManActivityExist
        {
            get { return m_isNewManActivityExist; }
            set { m_isNewManActivityExist = value; }
        }

        public override void Awake()
        {
            base.Awake();
        }

        void Start()
        {
            gameObject.name = "ActivityManager";
            RefreshActivityState();
        }

        void Update()
        {
            // 服务器通知活动任务进度
            if (Global.g_NetManager().newMessage(pb.PROTOCOL.NOTIFY_ACTIVITY_TASK))
            {
                ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.NOTIFY_ACTIVITY_TASK);
                int taskID = vm["task_id"].AsInt();
                int finishNum = vm["finish_num"].AsInt();
                ValueVector playerActivityList = Global.g_PlayerManager().PlayerActivityList;
                // The list may still be null before any progress is loaded; creating and storing
                // it here lets later refreshes see this task.
                if (playerActivityList == null)
                {
                    playerActivityList = new ValueVector();
                    Global.g_PlayerManager().PlayerActivityList = playerActivityList;
                }
                bool found = false;
                foreach (Value v in playerActivityList)
                {
                    if (v.AsValueMap()["task_id"].AsInt() == taskID)
                    {
                        v.AsValueMap()["finish_num"] = new Value(finishNum);
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    ValueMap task = new ValueMap();
                    task["task_id"] = new Value(taskID);
                    task["finish_num"] = new Value(finishNum);
                    // New entries start unclaimed, and nothing in this class ever sets is_over to
                    // true.
                    task["is_over"] = new Value(false);
                    playerActivityList.Add(new Value(task));
                }
                RefreshActivityState();
            }
        }

        /// <summary>
        /// 根据活动配置和玩家的活动任务进度, 统计可领取的任务数和新人活动是否还在
        /// </summary>
        public void RefreshActivityState()
        {
            // Both results are reset first, so an early return below leaves 0 and false rather
            // than stale values.
            m_numNotReadAndCanGet = 0;
            m_isNewManActivityExist = false;

            ValueVector activityConfigList = Singleton<DataManager>.getInstance().GetActivityList();
            ValueVector playerActivityList = Global.g_PlayerManager().PlayerActivityList;
            if (activityConfigList == null || playerActivityList == null)
            {
                return;
            }
            int serverTime = Global.g_NetManager().serverTime;

            foreach (Value v in activityConfigList)
            {
                ValueMap activity = v.AsValueMap();
                ValueVector tasks = activity["TaskList"].AsValueVector();
                // A forever activity ignores ActivityEnd and counts only while at least one of its
                // tasks is unclaimed; an empty task list counts as all over. If several configs
                // are marked forever, the last one seen decides NewManActivityID and the existence
                // flag.
                if (activity["ForeverActivity"].AsBool())
                {
                    m_newManActivityID = activity["ActivityId"].AsInt();
                    bool isAllOver = true;
                    foreach (Value task in tasks)
                    {
                        if (!IsTaskOver(playerActivityList, task.AsValueMap()["TaskId"].AsInt()))
                        {
                            isAllOver = false;
                            break;
                        }
                    }
                    m_isNewManActivityExist = !isAllOver;
                    if (isAllOver)
                    {
                        continue;
                    }
                }
                else if (activity["ActivityEnd"].AsInt() - serverTime <= 0)
                {
                    // 活动已结束
                    continue;
                }

                // Only two kinds of activity reach this loop: a forever one with unclaimed tasks,
                // or a timed one whose end is still ahead. With ActivityEnd 1000, serverTime 999
                // gives 1 and counts, while 1000 gives 0 and skips.
                foreach (Value task in tasks)
                {
                    int taskID = task.AsValueMap()["TaskId"].AsInt();
                    int needNum = task.AsValueMap()["NeedNum"].AsInt();
                    // A task counts only when finish_num equals NeedNum exactly. With NeedNum 5, a
                    // finish_num of 5 counts and 6 does not, and a task missing from the player
                    // list reads as 0 progress.
                    if (!IsTaskOver(playerActivityList, taskID) && GetTaskFinishNum(playerActivityList, taskID) == needNum)
                    {
                        m_numNotReadAndCanGet++;
                    }
                }
            }
        }

        /// <summary>
        /// Linear search in which the first entry with the id decides; a task the player has no
        /// entry for is treated as not claimed.
        /// </summary>
        bool IsTaskOver(ValueVector playerActivityList, int taskID)
        {
            foreach (Value v in playerActivityList)
            {
                if (v.AsValueMap()["task_id"].AsInt() == taskID)
                {
                    return v.AsValueMap()["is_over"].AsBool();
                }
            }
            return false;
        }

        int GetTaskFinishNum(ValueVector playerActivityList, int taskID)
        {
            foreach (Value v in playerActivityList)
            {
                if (v.AsValueMap()["task_id"].AsInt() == taskID)
                {
                    return v.AsValueMap()["finish_num"].AsInt();
                }
            }
            // Returns 0 for an absent task, so a task with NeedNum 0 and no entry is counted as
            // claimable.
            return 0;
        }
    }
}
