/*
 * One role card in the role-choose screen. Init, run from Start and again after unlocking, derives
 * every badge and button from IsLocked, IsTryRole, level and try count, and marks the card chosen
 * when the player manager's selection matches it. Button handlers record the selection in the
 * player manager, open the upgrade, challenge or skill screens, and send locked roles either to an
 * activity that rewards them or to a paid unlock confirmation.
 */
using UnityEngine;
using UnityEngine.UI;
using pb;

namespace ObviVia
{
    /// <summary>
    /// 选角色界面里的一个角色: 选择, 试用, 解锁, 升级, 挑战, 技能展示
    /// </summary>
    public class RoleItem : MonoBehaviour
    {
        public GameObject m_choose;                         //选中标记
        public GameObject _objIdleAnimation;                //角色待机动画
        public GameObject _objTextName;
        public GameObject _objTextLevel;
        public GameObject _objIconLock;                     //未解锁
        public GameObject _objButtonUnlock;
        public GameObject _objButtonUpgrade;
        public GameObject _objButtonChallenge;
        public GameObject _objIconTry;                      //试用角色
        public GameObject _objTextTryNum;                   //剩余试用次数
        public GameObject _objChallengeRedPoint;            //挑战可领奖

        //解锁价格
        public int _unlockCostNum;
        /// <summary>
        /// _unlockCostNum is compared against gold when the cost type is CT_GOLD and against token
        /// for any other type.
        /// </summary>
        public CostType _unlockCostType = CostType.CT_JOKEN;

        protected int _roleID;
        public int RoleID
        {
            get { return _roleID; }
            set { _roleID = value; }
        }

        protected int _roleLevel;
        public int RoleLevel
        {
            get { return _roleLevel; }
            set { _roleLevel = value; }
        }

        protected bool _isTryRole;
        public bool IsTryRole
        {
            get { return _isTryRole; }
            set { _isTryRole = value; }
        }

        protected int _tryNum;
        public int TryNum
        {
            get { return _tryNum; }
            set { _tryNum = value; }
        }

        protected bool _isLocked;
        public bool IsLocked
        {
            get { return _isLocked; }
            set { _isLocked = value; }
        }

        void Start()
        {
            Init();
        }

        protected void Init()
        {
            string keyName = "Str_RoleName_" + RoleID.ToString();
            // The name text comes from the localization key Str_RoleName_ plus the role ID, e.g.
            // Str_RoleName_3.
            _objTextName.GetComponent<Text>().text = Global.g_LocalizationManager().GetValueByKey(keyName);
            _objTextLevel.GetComponent<Text>().text = RoleLevel.ToString();
            _objTextLevel.SetActive(!IsLocked);
            _objIdleAnimation.GetComponent<UIIdleAnimation>().setupWithRoleID(RoleID, false);

            _objIconLock.SetActive(IsLocked);
            _objButtonUnlock.SetActive(IsLocked);
            // Upgrade and challenge are offered only for owned roles that are not try roles.
            _objButtonUpgrade.SetActive(!IsLocked && !IsTryRole);
            _objButtonChallenge.SetActive(!IsLocked && !IsTryRole);

            _objIconTry.SetActive(IsTryRole);
            _objTextTryNum.SetActive(IsTryRole);
            if (IsTryRole)
            {
                _objTextTryNum.GetComponent<Text>().text = TryNum.ToString();
            }

            //挑战红点
            bool canGetChallengeReward = !IsLocked && !IsTryRole && Global.g_PlayerManager().GetChallengeNotifyByRoleId(RoleID).Count > 0;
            _objChallengeRedPoint.SetActive(canGetChallengeReward);

            //当前选中的角色
            bool isChosen;
            // Try roles and owned roles keep separate selections in the player manager, so each
            // kind checks its own flag and index; a locked role is never shown as chosen.
            if (IsTryRole)
            {
                isChosen = Global.g_PlayerManager().SelectedTryRole && Global.g_PlayerManager().TryRoleIndex == RoleID;
            }
            else
            {
                isChosen = !IsLocked && Global.g_PlayerManager().SelectedOwnRole && Global.g_PlayerManager().roleIndex == RoleID;
            }
            m_choose.SetActive(isChosen);
        }

        /// <summary>
        /// 解锁成功: 加入拥有的角色, 解锁按钮换成升级按钮
        /// </summary>
        public void SwitchLockToUpgradeButton()
        {
            // Unlocking sets level 1 locally and adds the role to the cached own_role list unless
            // an entry with this roleid already exists, then re-runs Init to refresh the card.
            IsLocked = false;
            RoleLevel = 1;

            ValueVector ownRoleList = Global.g_PlayerManager().PlayerRoleList["own_role"].AsValueVector();
            bool isOwned = false;
            foreach (Value role in ownRoleList)
            {
                if (role.AsValueMap()["roleid"].AsInt() == RoleID)
                {
                    isOwned = true;
                }
            }
            if (!isOwned)
            {
                ValueMap newOwnRole = new ValueMap();
                newOwnRole["roleid"] = new Value(RoleID);
                newOwnRole["level"] = new Value(RoleLevel);
                ownRoleList.Add(new Value(newOwnRole));
            }

            Init();
        }

        // 点击角色: 选择这个角色, 未解锁的去解锁
        public void ChooseButtonPressed()
        {
            // Tapping a locked card goes to the unlock flow instead of selecting it.
            if (IsLocked)
            {
                UnlockButtonPressed();
                return;
            }
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            // ResetState runs first, and only then is this card's checkmark turned on.
            MonoSingleton<RoleChooseLayer>.Instance.ResetState();
            m_choose.SetActive(true);

            // Selecting one kind clears the other kind's flag, so afterwards only one of
            // SelectedOwnRole and SelectedTryRole is true.
            if (IsTryRole)
            {
                Global.g_PlayerManager().TryRoleIndex = RoleID;
                Global.g_PlayerManager().SelectedOwnRole = false;
                Global.g_PlayerManager().SelectedTryRole = true;
            }
            else
            {
                Global.g_PlayerManager().roleIndex = RoleID;
                Global.g_PlayerManager().SelectedOwnRole = true;
                Global.g_PlayerManager().SelectedTryRole = false;
            }
        }

        // 解锁: 活动奖励的角色去活动界面, 否则花钱解锁
        public void UnlockButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);

            int activityID = GetUnlockActivityID();
            // A nonzero ID means a running activity rewards this role, so the activity screen
            // opens and no payment is offered.
            if (activityID != 0)
            {
                Global.g_UIScene().ShowActivityLayer(activityID);
                return;
            }

            int money;
            if (_unlockCostType == CostType.CT_GOLD)
            {
                money = Global.g_PlayerManager().PlayerInfoList["gold"].AsInt();
            }
            else
            {
                money = Global.g_PlayerManager().PlayerInfoList["token"].AsInt();
            }

            // Short funds open the matching not-enough screen for gold or cold-joke coins;
            // otherwise the card's object name is stored on the role-choose layer and the confirm
            // dialog gets price, cost type, role ID and name.
            if (money < _unlockCostNum)
            {
                if (_unlockCostType == CostType.CT_GOLD)
                {
                    Global.g_UIScene().ShowNotEnoughGoldLayer();
                }
                else
                {
                    Global.g_UIScene().ShowNotEnoughColdJokeLayer();
                }
                return;
            }

            MonoSingleton<RoleChooseLayer>.Instance.CurrentUnlockRoleName = name;
            Global.g_UIScene().ShowUnlocRoleConfirmLayer(_unlockCostNum, (int)_unlockCostType, RoleID, name);
        }

        // 进行中的活动里奖励这个角色的活动ID, 没有时为0
        protected int GetUnlockActivityID()
        {
            // Scans every activity's task list for an UNLOCK_ROLE reward naming this role and
            // returns the first match's ActivityId. Non-forever activities whose end time is at or
            // before server time are skipped: with ActivityEnd 1000 and serverTime 1000, 1000 -
            // 1000 = 0 skips it.
            int serverTime = Global.g_NetManager().serverTime;
            foreach (Value activity in Global.g_DataManager().GetActivityList())
            {
                ValueMap activityInfo = activity.AsValueMap();
                if (!activityInfo["ForeverActivity"].AsBool() && activityInfo["ActivityEnd"].AsInt() - serverTime <= 0)
                {
                    continue;
                }
                foreach (Value task in activityInfo["TaskList"].AsValueVector())
                {
                    ValueMap taskInfo = task.AsValueMap();
                    if (taskInfo["RewardType"].AsInt() == (int)REWARD_TYPE.UNLOCK_ROLE
                        && taskInfo.ContainsKey("UnlockRoleId") && taskInfo["UnlockRoleId"].AsInt() == RoleID)
                    {
                        return activityInfo["ActivityId"].AsInt();
                    }
                }
            }
            return 0;
        }

        // 升级
        public void UpgradeButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            Global.g_UIScene().ShowRoleSkillLevelUppLayer(RoleID, RoleLevel);
        }

        // 挑战
        public void ChallengeButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            Global.g_UIScene().ShowRoleChallengepLayer(RoleID, RoleLevel);
        }

        // 技能展示
        public void SkillButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            // The role's prefab name is matched against the Name of each help-config skill entry
            // and is also passed on to the skill display.
            string characterName = Global.g_DataManager().GetPrefabByIndex("RolePrefab", RoleID);
            string descKey = string.Empty;
            // The loop doesn't stop on a match, so the last matching entry's Desc wins; with no
            // match descKey stays empty.
            foreach (Value skill in Global.g_DataManager().GetSkillListFromHelpConfig())
            {
                if (skill.AsValueMap()["Name"].AsString() == characterName)
                {
                    descKey = skill.AsValueMap()["Desc"].AsString();
                }
            }
            Global.g_UIScene().ShowSkillDisplayLayer("Str_SkillName_" + RoleID.ToString(), descKey, characterName);
        }
    }
}
