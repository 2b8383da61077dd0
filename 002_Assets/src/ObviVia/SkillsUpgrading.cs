/*
 * Role upgrade screen. Init shows the role name, the current and next level and the attribute
 * counts of both levels, and enables the button unless a request is pending. UpgradeButtonPressed
 * sends one level-up request and locks the button; Update waits for the reply, stores the server's
 * gold, token and level, and calls Init again. Closing rebuilds the role-choose screen only if a
 * level-up succeeded.
 */
using UnityEngine;
using UnityEngine.UI;
using pb;

namespace ObviVia
{
    /// <summary>
    /// 角色升级界面: 当前等级, 下一等级, 升级
    /// </summary>
    public class SkillsUpgrading : MonoSingleton<SkillsUpgrading>
    {
        public GameObject _objTextRoleName;
        public GameObject _objTextLevel;
        public GameObject _objTextNextLevel;
        public GameObject _objTextSkillNum;                 //当前等级的技能属性数
        public GameObject _objTextNextSkillNum;             //下一等级的技能属性数
        public GameObject _objButtonUpgrade;

        protected int _roleIndexUprade;
        public int RoleIndexUprade
        {
            get { return _roleIndexUprade; }
            set { _roleIndexUprade = value; }
        }

        protected int _roleLevelUprade;
        public int RoleLevelUprade
        {
            get { return _roleLevelUprade; }
            set { _roleLevelUprade = value; }
        }

        /// <summary>
        /// True from sending a level-up request until its reply arrives; it blocks repeat sends and
        /// keeps the button disabled.
        /// </summary>
        protected bool m_isSendingMsg;
        //升过级, 关闭时重建选角色界面
        protected bool m_isLevelChanged;

        public override void Awake()
        {
            base.Awake();
        }

        void Start()
        {
            Init();
        }

        protected void Init()
        {
            string keyName = "Str_RoleName_" + RoleIndexUprade.ToString();
            _objTextRoleName.GetComponent<Text>().text = Global.g_LocalizationManager().GetValueByKey(keyName);
            _objTextLevel.GetComponent<Text>().text = RoleLevelUprade.ToString();
            _objTextNextLevel.GetComponent<Text>().text = (RoleLevelUprade + 1).ToString();

            // The next-level count uses level + 1: at level 3 the screen shows 3 and 4, with the
            // attribute lists of those two levels.
            int skillNum = Global.g_DataManager().getCharacterAttrIdList(RoleIndexUprade, RoleLevelUprade).Count;
            int nextSkillNum = Global.g_DataManager().getCharacterAttrIdList(RoleIndexUprade, RoleLevelUprade + 1).Count;
            _objTextSkillNum.GetComponent<Text>().text = skillNum.ToString();
            _objTextNextSkillNum.GetComponent<Text>().text = nextSkillNum.ToString();

            _objButtonUpgrade.GetComponent<Button>().interactable = !m_isSendingMsg;
        }

        void Update()
        {
            if (Global.g_NetManager().newMessage(PROTOCOL.CMD_ROLE_LEVEL_UP))
            {
                ValueMap msg = Global.g_NetManager().receiveMessage(PROTOCOL.CMD_ROLE_LEVEL_UP);
                m_isSendingMsg = false;
                // NetStateNormal is turned back on here after being turned off when the request
                // was sent.
                Global.g_NetManager().NetStateNormal = true;
                int statusCode = msg["status_code"].AsInt();

                if (statusCode == (int)STATUSCODE.E_SUCCESS)
                {
                    Global.g_PlayerManager().PlayerInfoList["gold"] = new Value(msg["gold"].AsInt());
                    Global.g_PlayerManager().PlayerInfoList["token"] = new Value(msg["token"].AsInt());

                    // The level comes from the server, not from a local +1, and is copied into the
                    // matching own_role entry so the cached role list agrees.
                    RoleLevelUprade = msg["level"].AsInt();
                    foreach (Value role in Global.g_PlayerManager().PlayerRoleList["own_role"].AsValueVector())
                    {
                        if (role.AsValueMap()["roleid"].AsInt() == RoleIndexUprade)
                        {
                            role.AsValueMap()["level"] = new Value(RoleLevelUprade);
                        }
                    }
                    m_isLevelChanged = true;
                    Global.g_NetManager().sendMessage(PROTOCOL.CMD_SELF_INFO, null);
                }
                else if (statusCode == (int)STATUSCODE.E_RESOURCE_NOT_ENOUGH)
                {
                    // A resource shortage shows the not-enough-gold screen; any other failure
                    // status only refreshes the view.
                    Global.g_UIScene().ShowNotEnoughGoldLayer();
                }
                // Init runs for every reply, re-enabling the button and showing the new level,
                // e.g. 4 and 5 after going from 3 to 4.
                Init();
            }
        }

        public void UpgradeButtonPressed()
        {
            if (m_isSendingMsg)
            {
                return;
            }
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_UPGRADE);

            ValueMap sendValues = new ValueMap();
            sendValues["roleid"] = new Value(RoleIndexUprade);
            Global.g_NetManager().sendMessage(PROTOCOL.CMD_ROLE_LEVEL_UP, sendValues);
            // The button is disabled at once rather than waiting for Init.
            Global.g_NetManager().NetStateNormal = false;
            m_isSendingMsg = true;
            _objButtonUpgrade.GetComponent<Button>().interactable = false;
        }

        public void closeButtonPressed()
        {
            // After a successful upgrade the role-choose layer is shown again; otherwise this
            // layer is simply left, with no sound played.
            if (m_isLevelChanged)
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
