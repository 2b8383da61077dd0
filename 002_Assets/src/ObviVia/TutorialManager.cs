/*
 * A persistent singleton holding the tutorial step ids this player has reached. The server's login
 * list replaces the held ids, and SendTutorialStep adds new ones and reports each to the server
 * only once. Update reads the server's reply and logs a warning on any status other than success.
 * In the single version nothing is sent or read.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ObviVia
{
    /// <summary>
    /// 新手引导管理: 记录玩家已经到达的引导步骤, 到达新步骤时通知服务器
    /// </summary>
    public class TutorialManager : MonoSingleton<TutorialManager>
    {
        private List<int> m_reachedStepIDs = new List<int>();

        public override void Awake()
        {
            base.Awake();
            gameObject.name = "TutorialManager";
            // DontDestroyOnLoad keeps the reached list across scene loads.
            DontDestroyOnLoad(gameObject);
        }

        void Update()
        {
            if (Singleton<PlayerManager>.getInstance().singleVersion)
            {
                return;
            }
            // Only the status is checked, and the step is already in the local list, so a failed
            // reply does not remove it.
            if (Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_REACH_TUTORIAL_STEP))
            {
                ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_REACH_TUTORIAL_STEP);
                if (vm["status_code"].AsInt() != (int)pb.STATUSCODE.E_SUCCESS)
                {
                    Debug.LogWarning("Reach tutorial step failed, status code = " + vm["status_code"].AsInt());
                }
            }
        }

        /// <summary>
        /// 登录时服务器返回的已到达步骤
        /// </summary>
        public void SetReachedStepIDs(List<int> stepIDs)
        {
            // The list is copied so later changes to the caller's list don't reach here; a null
            // argument throws.
            m_reachedStepIDs = new List<int>(stepIDs);
        }

        public bool IsStepAlreadyReached(int stepID)
        {
            return m_reachedStepIDs.Contains(stepID);
        }

        /// <summary>
        /// 进入主界面以前都在引导中
        /// </summary>
        public bool IsRunningTutorial()
        {
            // Before any login list arrives the list is empty, so this returns true.
            return !IsStepAlreadyReached((int)pb.TUTORIAL_STEP.TUTORIAL_STEP_ENTRY_HOME);
        }

        public void SendTutorialStep(TutorialStepType step)
        {
            SendTutorialStep((int)step);
        }

        public void SendTutorialStep(int stepID)
        {
            if (IsStepAlreadyReached(stepID))
            {
                return;
            }
            // The step is added before the single-version check, so it counts as reached locally
            // even when nothing is sent; a repeat call with the same id returns early.
            m_reachedStepIDs.Add(stepID);

            if (Singleton<PlayerManager>.getInstance().singleVersion)
            {
                return;
            }
            ValueMap vm = new ValueMap();
            vm["step"] = new Value(stepID);
            Singleton<NetManager>.getInstance().sendMessage(pb.PROTOCOL.CMD_REACH_TUTORIAL_STEP, vm);
        }
    }
}
