/*
 * Confirms unlocking a role. The opener sets cost, cost type and role ID through the properties
 * before the dialog's first frame. Start reads them once, to fill the cost label, the localized
 * role name and the currency icon. OK sends a role-unlock request carrying the role ID and removes
 * the dialog.
 */
using UnityEngine;
using UnityEngine.UI;
using pb;

namespace ObviVia
{
    public class UnlockConfirmDialog : BaseAlertDialog
    {
        public GameObject goldIcon;
        public GameObject jokeIcon;
        public GameObject costNum;
        public GameObject roleName;
        protected int m_costNumber;
        protected int m_costType;
        protected string m_roleNameStr;
        protected int m_roleID;
        
        public int costNumber
        {
            get
            {
                return m_costNumber;
            }
            set
            {
                m_costNumber = value;
            }
        }
        
        public int costType
        {
            get
            {
                return m_costType;
            }
            set
            {
                m_costType = value;
            }
        }
        
        public string roleNameStr
        {
            get
            {
                return m_roleNameStr;
            }
            set
            {
                m_roleNameStr = value;
            }
        }
        
        public int roleID
        {
            get
            {
                return m_roleID;
            }
            set
            {
                m_roleID = value;
            }
        }
        
        private void Start()
        {
            this.costNum.GetComponent<Text>().text = m_costNumber.ToString();

            // For example, roleID 7 gives the key "Str_RoleName_7". roleNameStr is not used for
            // this label.
            string keyName = "Str_RoleName_" + roleID.ToString();
            this.roleName.GetComponent<Text>().text = Global.g_LocalizationManager().GetValueByKey(keyName);

            // A cost type other than gold or joken leaves both icons as the prefab set them.
            if (m_costType == (int)CostType.CT_GOLD)
            {
                this.goldIcon.SetActive(true);
                this.jokeIcon.SetActive(false);
            }
            else if (m_costType == (int)CostType.CT_JOKEN)
            {
                this.goldIcon.SetActive(false);
                this.jokeIcon.SetActive(true);
            }
        }
        
        /// <summary>
        /// Does not call the base handler. It plays the OK sound itself, sends CMD_ROLE_UNLOCK,
        /// sets NetStateNormal to false and destroys the parent object.
        /// </summary>
        public override void okButtonPressed()
        {
            SoundManager.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_OK);
            
            ValueMap send_value = new ValueMap();
            send_value["roleid"] = m_roleID;
            
            NetManager.getInstance().sendMessage(PROTOCOL.CMD_ROLE_UNLOCK, send_value);
            NetManager.getInstance().NetStateNormal = false;
            GameObject.Destroy(transform.parent.gameObject);
        }
    }
}
