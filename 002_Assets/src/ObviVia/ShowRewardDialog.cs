/*
 * Auto-closing reward popup. Start shows at most one currency icon chosen by RewardType, or only
 * the role icon when the activity-unlock flag is set, and writes RewardNum into the text. All
 * three properties must be set before the first frame after the dialog is created, since Start
 * reads them once.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    /// <summary>
    /// 获得奖励的提示框: 按奖励类型显示金币/冷笑话/弹幕图标和数量, 活动解锁角色时显示角色名; 一段时间后自动关闭
    /// </summary>
    public class ShowRewardDialog : BaseAutoAlertDialog
    {
        public GameObject _objIconGold;
        public GameObject _objIconToken;
        public GameObject _objIconBarrage;
        public GameObject _objIconRole;
        public GameObject _objTextRewardNum;

        private string m_rewardNum;
        private int m_rewardType;
        private bool m_rewardForAcitivityUnlockRole = false;

        /// <summary>
        /// 奖励数量; 活动解锁角色时是角色名
        /// </summary>
        public string RewardNum
        {
            get
            {
                return m_rewardNum;
            }
            set
            {
                m_rewardNum = value;
            }
        }

        /// <summary>
        /// 奖励类型 pb.REWARD_TYPE
        /// </summary>
        public int RewardType
        {
            get
            {
                return m_rewardType;
            }
            set
            {
                m_rewardType = value;
            }
        }

        public bool RewardForAcitivityUnlockRole
        {
            get
            {
                return m_rewardForAcitivityUnlockRole;
            }
            set
            {
                m_rewardForAcitivityUnlockRole = value;
            }
        }

        private void Start()
        {
            // The three currency icons are mutually exclusive, and all of them stay hidden for a
            // role unlock or for any other reward type.
            _objIconGold.SetActive(!m_rewardForAcitivityUnlockRole && m_rewardType == (int)pb.REWARD_TYPE.GOLD);
            _objIconToken.SetActive(!m_rewardForAcitivityUnlockRole && m_rewardType == (int)pb.REWARD_TYPE.TOKEN);
            _objIconBarrage.SetActive(!m_rewardForAcitivityUnlockRole && m_rewardType == (int)pb.REWARD_TYPE.BARRAGE);
            _objIconRole.SetActive(m_rewardForAcitivityUnlockRole);
            // The text is shown unchanged, so callers format the number or supply the role name
            // themselves.
            _objTextRewardNum.GetComponent<Text>().text = m_rewardNum;
        }
    }
}
