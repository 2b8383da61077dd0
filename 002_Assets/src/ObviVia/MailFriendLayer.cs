/*
 * Shows one user mail in a dialog and handles reading, replying, deleting and closing. Start fills
 * in the text straight away if the mail is already read; otherwise it asks the server to mark the
 * mail read. Update polls NetManager for the read and remove replies. It then fills in the
 * content, updates MailManager, and rebuilds the mail list layer underneath. PlayerInfo must be
 * set before Start, because Start reads its read and mailid keys.
 */
using UnityEngine;
using System.Collections.Generic;
using pb;

namespace ObviVia
{
    public class MailFriendLayer : MonoSingleton<MailFriendLayer> {

        public GameObject _objMailTitle;
        public GameObject _objMailContent;
        public GameObject _objButtonReply;
        public GameObject _objButtonDelete;

        /// <summary>
        /// The mail record being displayed. Update writes read and deal flags into it and passes it
        /// to MailList.Remove after a successful delete.
        /// </summary>
        private ValueMap _playerInfo;

        public ValueMap PlayerInfo
        {
            get { return _playerInfo; }
            set { _playerInfo = value; }
        }

        public override void Awake()
        {
            base.Awake();
        }

        void Start()
        {
            // Unread mail shows no sender or content until the server confirms the read in Update.
            if (PlayerInfo["read"].AsBool())
            {
                InitMailContent();
            }
            else
            {
                ValueMap sendData = new ValueMap();
                sendData["mailid"] = new Value(PlayerInfo["mailid"].AsInt());
                Global.g_NetManager().sendMessage(PROTOCOL.CMD_READ_MAIL, sendData);
            }
        }


        /// <summary>
        /// 初始化邮件内容
        /// </summary>
        protected void InitMailContent()
        {
            _objMailTitle.GetComponent<UnityEngine.UI.Text>().text = PlayerInfo["sender_nickname"].AsString();
            _objMailContent.GetComponent<UnityEngine.UI.Text>().text = PlayerInfo["content"].AsString();
        }

        void Update()
        {
            if (Singleton<NetManager>.getInstance().newMessage(PROTOCOL.CMD_READ_MAIL))//将邮件标记为读取
            {
                ValueMap msg = Singleton<NetManager>.getInstance().receiveMessage(PROTOCOL.CMD_READ_MAIL);
                int statusCode = msg["status_code"].AsInt();

                // Status 0 means success. Any other code leaves the dialog unchanged and the
                // content unfilled.
                if (statusCode == 0)
                {
                    // Sets both read and deal on the local record, so the list can show the mail
                    // as handled without fetching it again. MailManager's not-dealt count is then
                    // reset.
                    PlayerInfo["read"] = new Value(true);
                    PlayerInfo["deal"] = new Value(true);
                    InitMailContent();
                    MonoSingleton<MailManager>.Instance.ResetMailNotDealNumber();
                }
            }
            else if (Singleton<NetManager>.getInstance().newMessage(PROTOCOL.CMD_REMOVE_MAIL))//删除邮件
            {
                ValueMap msg = Singleton<NetManager>.getInstance().receiveMessage(PROTOCOL.CMD_REMOVE_MAIL);
                int statusCode = msg["status_code"].AsInt();//状态码

                if (statusCode == 0)
                {
                    GameObject newDialog = GameObject.Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;

                    newDialog.GetComponentInChildren<SingleLineTipsDialog>().TextTips = "删除成功";

                    // Drops the mail from MailManager, closes this dialog, and rebuilds the list
                    // layer that is now on top so the row disappears.
                    MonoSingleton<MailManager>.Instance.MailList.Remove(PlayerInfo);
                    Global.g_UIScene().BackFromDialogLayer();

                    Global.g_UIScene().CurrentCurrentLayer.GetComponentInChildren<MailListLayer>().InitMailItem();
                }
            }
        }

        /// <summary>
        /// 点击删除按钮
        /// </summary>
        public void DeleteButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_CANCEL);
            ValueMap SendValues = new ValueMap();
            // Only the id is sent. The dialog closes when Update sees a successful remove reply.
            SendValues["mailid"] = new Value(PlayerInfo["mailid"].AsInt());
            Global.g_NetManager().sendMessage(PROTOCOL.CMD_REMOVE_MAIL, SendValues);
        }

        /// <summary>
        /// 点击回复按钮
        /// </summary>
        public void ReplyButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            ValueMap values = new ValueMap();
            // The sender's nickname and userid become the recipient of the reply.
            values["nickname"] = new Value(PlayerInfo["sender_nickname"].AsString());
            values["userid"] = new Value(PlayerInfo["sender_userid"].AsInt());
            Global.g_UIScene().ShowMailSendLayer(values);
        }

        /// <summary>
        /// 点击关闭按钮
        /// </summary>
        public void ClosedButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            // Rebuilds the list on close so a read-state change shows up in the rows.
            Global.g_UIScene().BackFromDialogLayer();
            Global.g_UIScene().CurrentCurrentLayer.GetComponentInChildren<MailListLayer>().InitMailItem();
        }

    }
}
