/*
 * Shows a system mail with its first attachment, marks it read, claims its attachments and deletes
 * it. Start fills the view and sends a read request for an unread mail; Update polls for the read,
 * claim and delete replies and applies each to MailInfo, the player's totals and MailManager's
 * count. A mail with attachments has to be claimed before Delete shows, while one without shows
 * Delete at once. Close and a successful delete both rebuild the mail list after leaving this
 * dialog.
 */
using UnityEngine;
using pb;

namespace ObviVia
{
    /// <summary>
    /// 系统邮件: 标题, 内容, 附件(金币、冷笑话币、弹幕), 领取附件和删除
    /// </summary>
    public class MailSystemLayer : MonoSingleton<MailSystemLayer>
    {
        public GameObject _objMailTitle;
        public GameObject _objMailContent;
        public GameObject _objAttachment;                   //附件栏
        public GameObject _objIconGold;
        public GameObject _objIconJoke;
        public GameObject _objIconBarrage;
        public GameObject _objTextAttachmentNum;
        public GameObject _objButtonGet;
        public GameObject _objButtonDelete;

        private ValueMap _mailInfo;
        private bool m_isSendingMsg;

        public ValueMap MailInfo
        {
            get { return _mailInfo; }
            set { _mailInfo = value; }
        }

        public override void Awake()
        {
            base.Awake();
        }

        void Start()
        {
            InitMailContent();

            // Only an unread mail asks the server; the reply is handled in Update.
            if (!MailInfo["read"].AsBool())
            {
                ValueMap sendData = new ValueMap();
                sendData["mailid"] = new Value(MailInfo["mailid"].AsInt());
                Global.g_NetManager().sendMessage(PROTOCOL.CMD_READ_MAIL, sendData);
            }
        }

        /// <summary>
        /// 初始化邮件内容
        /// </summary>
        protected void InitMailContent()
        {
            _objMailTitle.GetComponent<UnityEngine.UI.Text>().text = MailInfo["title"].AsString();
            _objMailContent.GetComponent<UnityEngine.UI.Text>().text = MailInfo["content"].AsString();

            ValueVector attachment = MailInfo["attachment"].AsValueVector();
            // With no attachment there is nothing to claim, so only Delete shows.
            if (attachment.Count == 0)
            {
                _objAttachment.SetActive(false);
                _objButtonGet.SetActive(false);
                _objButtonDelete.SetActive(true);
                return;
            }

            // Only the first attachment is displayed, though a claim rewards every attachment.
            ValueMap first = attachment[0].AsValueMap();
            _objAttachment.SetActive(true);
            // Each icon shows only if it matches the first attachment's type; an unmatched type
            // shows no icon but still shows the number.
            _objIconGold.SetActive(first["type"].AsInt() == (int)REWARD_TYPE.GOLD);
            _objIconJoke.SetActive(first["type"].AsInt() == (int)REWARD_TYPE.TOKEN);
            _objIconBarrage.SetActive(first["type"].AsInt() == (int)REWARD_TYPE.BARRAGE);
            _objTextAttachmentNum.GetComponent<UnityEngine.UI.Text>().text = first["num"].AsInt().ToString();

            //附件领取后才能删除
            bool isDeal = MailInfo["deal"].AsBool();
            // Get and Delete swap on "deal", so Delete appears only after the claim.
            _objButtonGet.SetActive(!isDeal);
            _objButtonDelete.SetActive(isDeal);
        }

        void Update()
        {
            // The three replies form one else-if chain, so a frame handles at most one of them, in
            // this order.
            if (Singleton<NetManager>.getInstance().newMessage(PROTOCOL.CMD_READ_MAIL))//将邮件标记为读取
            {
                ValueMap msg = Singleton<NetManager>.getInstance().receiveMessage(PROTOCOL.CMD_READ_MAIL);
                if (msg["status_code"].AsInt() == (int)STATUSCODE.E_SUCCESS)
                {
                    MailInfo["read"] = new Value(true);
                    // A mail with nothing to claim counts as dealt once read; one with attachments
                    // stays not dealt until it is claimed.
                    if (MailInfo["attachment"].AsValueVector().Count == 0)
                    {
                        //无附件的邮件读过即处理
                        MailInfo["deal"] = new Value(true);
                    }
                    // Recounted so the not-dealt number drops once this mail is dealt.
                    MonoSingleton<MailManager>.Instance.ResetMailNotDealNumber();
                }
            }
            else if (Singleton<NetManager>.getInstance().newMessage(PROTOCOL.CMD_GET_MAIL_ATTACHMENT))//领取附件
            {
                ValueMap msg = Singleton<NetManager>.getInstance().receiveMessage(PROTOCOL.CMD_GET_MAIL_ATTACHMENT);
                // Cleared on any claim reply, so a failed claim can be retried.
                m_isSendingMsg = false;
                int statusCode = msg["status_code"].AsInt();

                if (statusCode == (int)STATUSCODE.E_SUCCESS)
                {
                    // Gold and token take the server's totals, while barrage below is added up
                    // locally for each attachment.
                    Global.g_PlayerManager().PlayerInfoList["gold"] = new Value(msg["gold"].AsInt());
                    Global.g_PlayerManager().PlayerInfoList["token"] = new Value(msg["token"].AsInt());

                    foreach (Value item in MailInfo["attachment"].AsValueVector())
                    {
                        int rewardType = item.AsValueMap()["type"].AsInt();
                        int rewardNum = item.AsValueMap()["num"].AsInt();
                        if (rewardType == (int)REWARD_TYPE.BARRAGE)
                        {
                            // For example, 7 barrage plus an attachment of 5 becomes 12.
                            int barrage = Global.g_PlayerManager().PlayerInfoList["barrage"].AsInt();
                            Global.g_PlayerManager().PlayerInfoList["barrage"] = new Value(barrage + rewardNum);
                        }

                        // One reward dialog is opened per attachment, so a mail with gold and
                        // barrage opens two.
                        GameObject showRewardLayer = (GameObject)Instantiate(Resources.Load("Prefabs/UI/AlertDialog/ShowRewardLayer"));
                        showRewardLayer.transform.FindChild("CanvasAuto").GetComponent<ShowRewardDialog>().RewardNum = rewardNum.ToString();
                        showRewardLayer.transform.FindChild("CanvasAuto").GetComponent<ShowRewardDialog>().RewardType = rewardType;
                    }

                    // Both flags are set and the view rebuilt, which hides Get and shows Delete.
                    MailInfo["read"] = new Value(true);
                    MailInfo["deal"] = new Value(true);
                    MonoSingleton<MailManager>.Instance.ResetMailNotDealNumber();
                    InitMailContent();
                }
                else if (statusCode == (int)STATUSCODE.E_ACTIVITY_TIMEOUT)
                {
                    Global.g_UIScene().ShowOverdueLayer();
                }
            }
            else if (Singleton<NetManager>.getInstance().newMessage(PROTOCOL.CMD_REMOVE_MAIL))//删除邮件
            {
                ValueMap msg = Singleton<NetManager>.getInstance().receiveMessage(PROTOCOL.CMD_REMOVE_MAIL);
                int statusCode = msg["status_code"].AsInt();//状态码

                if (statusCode == (int)STATUSCODE.E_SUCCESS)
                {
                    GameObject newDialog = GameObject.Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;

                    newDialog.GetComponentInChildren<SingleLineTipsDialog>().TextTips = "删除成功";

                    // Removed from MailManager's list before the recount, so the deleted mail no
                    // longer counts.
                    MonoSingleton<MailManager>.Instance.MailList.Remove(MailInfo);
                    MonoSingleton<MailManager>.Instance.ResetMailNotDealNumber();
                    Global.g_UIScene().BackFromDialogLayer();

                    // Rebuilt after going back, so the list no longer shows the deleted mail.
                    Global.g_UIScene().CurrentCurrentLayer.GetComponentInChildren<MailListLayer>().InitMailItem();
                }
            }
        }

        /// <summary>
        /// 点击领取附件按钮
        /// </summary>
        public void GetButtonPressed()
        {
            // Blocks a second claim while one is pending.
            if (m_isSendingMsg)
            {
                return;
            }
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_AWARD);
            ValueMap sendValues = new ValueMap();
            sendValues["mailid"] = new Value(MailInfo["mailid"].AsInt());
            Global.g_NetManager().sendMessage(PROTOCOL.CMD_GET_MAIL_ATTACHMENT, sendValues);
            m_isSendingMsg = true;
        }

        /// <summary>
        /// 点击删除按钮
        /// </summary>
        public void DeleteButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_CANCEL);
            ValueMap sendValues = new ValueMap();
            sendValues["mailid"] = new Value(MailInfo["mailid"].AsInt());
            // The delete result arrives in Update; nothing changes locally until then.
            Global.g_NetManager().sendMessage(PROTOCOL.CMD_REMOVE_MAIL, sendValues);
        }

        /// <summary>
        /// 点击关闭按钮
        /// </summary>
        public void ClosedButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            Global.g_UIScene().BackFromDialogLayer();
            // Rebuilds the list so read and claimed states show after closing.
            Global.g_UIScene().CurrentCurrentLayer.GetComponentInChildren<MailListLayer>().InitMailItem();
        }
    }
}
