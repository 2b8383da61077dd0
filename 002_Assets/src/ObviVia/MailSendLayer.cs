/*
 * Composes a mail to the user in PlayerInfo and sends it. Start shows the receiver's nickname,
 * SendButtonPressed checks the text and sends it while locking the button, and Update polls for
 * the reply, unlocks the button and pops a tip, also closing this layer on success. m_isSendingMsg
 * and the button's interactable state together mark a send as pending.
 */
using UnityEngine;
using UnityEngine.UI;
using pb;

namespace ObviVia
{
    /// <summary>
    /// 写邮件: 给好友(或回复的发件人)写一封邮件
    /// </summary>
    public class MailSendLayer : MonoSingleton<MailSendLayer>
    {
        public GameObject _objTextReceiver;                 //收件人昵称
        public GameObject _objInputContent;                 //邮件内容输入框
        public GameObject _objButtonSend;

        private ValueMap _playerInfo;                       //收件人 (userid, nickname)
        private bool m_isSendingMsg;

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
            // PlayerInfo must be set before Start, since the nickname is read here.
            _objTextReceiver.GetComponent<Text>().text = PlayerInfo["nickname"].AsString();
        }

        void Update()
        {
            if (Singleton<NetManager>.getInstance().newMessage(PROTOCOL.CMD_SEND_MAIL))
            {
                ValueMap msg = Singleton<NetManager>.getInstance().receiveMessage(PROTOCOL.CMD_SEND_MAIL);
                m_isSendingMsg = false;
                // Unlocked on any reply, so a failed send can be retried.
                _objButtonSend.GetComponent<Button>().interactable = true;

                // One tip dialog is made for every reply; only its text depends on the status.
                GameObject newDialog = GameObject.Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;
                if (msg["status_code"].AsInt() == (int)STATUSCODE.E_SUCCESS)
                {
                    newDialog.GetComponentInChildren<SingleLineTipsDialog>().TextTips = "发送成功";
                    // Only a successful send leaves the layer; on failure the typed text stays for
                    // another try.
                    Global.g_UIScene().BackFromDialogLayer();
                }
                else
                {
                    newDialog.GetComponentInChildren<SingleLineTipsDialog>().TextTips = "发送失败";
                }
            }
        }

        /// <summary>
        /// 点击发送按钮
        /// </summary>
        public void SendButtonPressed()
        {
            if (m_isSendingMsg)
            {
                return;
            }
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_OK);

            string content = _objInputContent.GetComponent<InputField>().text;
            // Empty text shows a tip and sends nothing, leaving the button unlocked.
            if (string.IsNullOrEmpty(content))
            {
                GameObject newDialog = GameObject.Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;
                newDialog.GetComponentInChildren<SingleLineTipsDialog>().TextTips = "请输入邮件内容";
                return;
            }

            ValueMap sendValues = new ValueMap();
            // Only the receiver's userid and the text are sent.
            sendValues["userid"] = new Value(PlayerInfo["userid"].AsInt());
            sendValues["content"] = new Value(content);
            Global.g_NetManager().sendMessage(PROTOCOL.CMD_SEND_MAIL, sendValues);

            m_isSendingMsg = true;
            // The button is locked along with the flag until the reply arrives.
            _objButtonSend.GetComponent<Button>().interactable = false;
        }

        /// <summary>
        /// 点击关闭按钮
        /// </summary>
        public void ClosedButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            Global.g_UIScene().BackFromDialogLayer();
        }
    }
}
