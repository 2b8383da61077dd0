/*
 * Polls the network layer every frame for reached-career notices. Each notice records its career
 * id once in the player's career notify list and shows the achievement popup.
 * RemoveCarrerNotifyByID later prunes that same list. AchievementList is only stored and handed
 * out here.
 */
using UnityEngine;

namespace ObviVia
{
    /// <summary>
    /// 成就管理: 本局达成的成就名称, 生涯成就的达成通知和可领取红点
    /// </summary>
    public class AchievementManager : MonoSingleton<AchievementManager>
    {
        private ValueVector m_achievementList = new ValueVector();

        public ValueVector AchievementList
        {
            get { return m_achievementList; }
            set { m_achievementList = value; }
        }

        public override void Awake()
        {
            base.Awake();
        }

        void Start()
        {
            gameObject.name = "AchievementManager";
            // Surviving scene loads keeps the per-frame polling in Update running after a scene
            // change.
            DontDestroyOnLoad(gameObject);
        }

        void Update()
        {
            // 服务器通知达成生涯成就: 加入可领取红点, 弹出成就提示
            if (Global.g_NetManager().newMessage(pb.PROTOCOL.NOTIFY_REACH_CAREER))
            {
                ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.NOTIFY_REACH_CAREER);
                int careerID = vm["career_id"].AsInt();

                ValueVector notifyList = Singleton<PlayerManager>.getInstance().PlayerCareerNotify;
                // The duplicate check keeps one list entry per career id, but the popup still
                // shows for every notice, repeated or not.
                bool found = false;
                foreach (Value v in notifyList)
                {
                    if (v.AsValueMap()["careerid"].AsInt() == careerID)
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    ValueMap notify = new ValueMap();
                    notify["careerid"] = new Value(careerID);
                    notifyList.Add(new Value(notify));
                }

                MonoSingleton<AchievementDialog>.Instance.showAchievement(careerID);
            }
        }

        /// <summary>
        /// 领取了生涯奖励后去掉它的红点
        /// </summary>
        public void RemoveCarrerNotifyByID(int careerID)
        {
            ValueVector notifyList = Singleton<PlayerManager>.getInstance().PlayerCareerNotify;
            // Walking backwards keeps RemoveAt from shifting entries that have not been visited
            // yet. Every entry with the id is removed, and an unknown id changes nothing.
            for (int i = notifyList.Count - 1; i >= 0; i--)
            {
                if (notifyList[i].AsValueMap()["careerid"].AsInt() == careerID)
                {
                    notifyList.RemoveAt(i);
                }
            }
        }
    }
}
