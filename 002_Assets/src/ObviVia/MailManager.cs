/*
 * Holds the player's mail list and the number of mails not yet dealt with. SetupMails rebuilds the
 * list from the player manager's mail data and recounts; the mail layers change entries and call
 * ResetMailNotDealNumber to refresh the count.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ObviVia
{
    /// <summary>
    /// 邮件管理: 玩家的邮件列表和未处理邮件数(邮件红点)
    /// </summary>
    public class MailManager : MonoSingleton<MailManager>
    {
        private List<ValueMap> m_mailList = new List<ValueMap>();
        private int m_mailNotDealNum = 0;

        public List<ValueMap> MailList
        {
            get { return m_mailList; }
        }

        public int MailNotDealNum
        {
            get { return m_mailNotDealNum; }
        }

        public override void Awake()
        {
            base.Awake();
        }

        void Start()
        {
            // Renamed in Start, after the base Awake has run.
            gameObject.name = "MailManager";
        }

        /// <summary>
        /// 用登录时取得的邮件列表初始化
        /// </summary>
        public void SetupMails()
        {
            // Cleared first, so calling this again does not duplicate mails.
            m_mailList.Clear();
            ValueVector mails = Global.g_PlayerManager().PlayerMailList;
            if (mails != null)
            {
                foreach (Value mail in mails)
                {
                    m_mailList.Add(mail.AsValueMap());
                }
            }
            ResetMailNotDealNumber();
        }

        /// <summary>
        /// 重新统计未处理的邮件数
        /// </summary>
        public void ResetMailNotDealNumber()
        {
            // Counts the entries whose "deal" is false: deal values true, false, false give 2.
            int num = 0;
            foreach (ValueMap mail in m_mailList)
            {
                if (!mail["deal"].AsBool())
                {
                    num++;
                }
            }
            m_mailNotDealNum = num;
        }
    }
}
