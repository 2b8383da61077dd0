/*
 * Shows a red-bonus mail and claims its reward. Start fills the title, content and button from
 * MailInfo, GetButtonPressed sends the claim once, and Update polls for the reply. On success the
 * token gain is shown in a reward dialog, the mail is marked read and dealt, the not-dealt count
 * is redone and the view is refreshed; an expired bonus opens the overdue layer instead. Closing
 * leaves the dialog and rebuilds the mail list.
 */
using UnityEngine;
using pb;

namespace ObviVia
{
    /// <summary>
    /// 红包邮件: 谁发的红包, 领取红包里的冷笑话币
    /// </summary>
    public class MailRedbonusLayer : MonoSingleton<MailRedbonusLayer>
    {
        public GameObject _objMailTitle;
        public GameObject _objMailContent;
        public GameObject _objButtonGet;
        public GameObject _objButtonGot;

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
        }

        /// <summary>
        /// 初始化邮件内容
        /// </summary>
        protected void InitMailContent()
        {
            _objMailTitle.GetComponent<UnityEngine.UI.Text>().text = "来自【" + MailInfo["sender_nickname"].AsString() + "】的红包";
            _objMailContent.GetComponent<UnityEngine.UI.Text>().text = MailInfo["content"].AsString();

            bool isDeal = MailInfo["deal"].AsBool();
            // Exactly one of Get and Got is shown, chosen by "deal".
            _objButtonGet.SetActive(!isDeal);
            _objButtonGot.SetActive(isDeal);
        }

        void Update()
        {
            if (Singleton<NetManager>.getInstance().newMessage(PROTOCOL.CMD_GET_MAIL_RED_BONUS))//领取红包
            {
                ValueMap msg = Singleton<NetManager>.getInstance().receiveMessage(PROTOCOL.CMD_GET_MAIL_RED_BONUS);
                // Cleared on any reply, so a failed claim can be retried.
                m_isSendingMsg = false;
                int statusCode = msg["status_code"].AsInt();

                if (statusCode == (int)STATUSCODE.E_SUCCESS)
                {
                    int token = Global.g_PlayerManager().PlayerInfoList["token"].AsInt();
                    // The gain is the server's new token total minus the local one: 50 before and
                    // 80 after shows 30.
                    int rewardNum = msg["token"].AsInt() - token;
                    // The local total takes the server's value rather than adding the gain, so
                    // local and server totals agree after this.
                    Global.g_PlayerManager().PlayerInfoList["token"] = new Value(msg["token"].AsInt());

                    GameObject showRewardLayer = (GameObject)Instantiate(Resources.Load("Prefabs/UI/AlertDialog/ShowRewardLayer"));
                    showRewardLayer.transform.FindChild("CanvasAuto").GetComponent<ShowRewardDialog>().RewardNum = rewardNum.ToString();
                    showRewardLayer.transform.FindChild("CanvasAuto").GetComponent<ShowRewardDialog>().RewardType = (int)REWARD_TYPE.TOKEN;

                    // Both flags are set in place before the recount, which counts the "deal"
                    // flags held in MailManager's list.
                    MailInfo["read"] = new Value(true);
                    MailInfo["deal"] = new Value(true);
                    MonoSingleton<MailManager>.Instance.ResetMailNotDealNumber();
                    InitMailContent();
                }
                else if (statusCode == (int)STATUSCODE.E_ACTIVITY_TIMEOUT)
                {
                    //红包过期
                    Global.g_UIScene().ShowOverdueLayer();
                }
            }
        }

        /// <summary>
        /// 点击领取按钮
        /// </summary>
        public void GetButtonPressed()
        {
            // Blocks a second claim while one is pending or once the bonus is dealt.
            if (m_isSendingMsg || MailInfo["deal"].AsBool())
            {
                return;
            }
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_AWARD);
            ValueMap sendValues = new ValueMap();
            sendValues["mailid"] = new Value(MailInfo["mailid"].AsInt());
            Global.g_NetManager().sendMessage(PROTOCOL.CMD_GET_MAIL_RED_BONUS, sendValues);
            m_isSendingMsg = true;
        }

        /// <summary>
        /// 点击关闭按钮
        /// </summary>
        public void ClosedButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            Global.g_UIScene().BackFromDialogLayer();
            // The mail list found under the current layer after going back is rebuilt so it shows
            // the new read and deal state.
            Global.g_UIScene().CurrentCurrentLayer.GetComponentInChildren<MailListLayer>().InitMailItem();
        }
    }
}
