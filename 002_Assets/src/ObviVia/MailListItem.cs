/*
 * Renders one row of the mail list from its MailInfo map. Start picks an icon from MailListLayer's
 * shared icon prefab, a background marking the mail as new or handled, a title built for the mail
 * type, and a relative age based on MailListLayer's server clock. OpenButtonPressed opens the
 * detail layer that matches the same type. MailInfo must be assigned before Start runs, which
 * MailListLayer.InitMailItem does right after creating the row.
 */
using UnityEngine;
using pb;

namespace ObviVia
{
    public class MailListItem : MonoBehaviour
    {

        public GameObject _objBgHasDeal;
        public GameObject _objBgNew;
        public GameObject _objIconMailType;
        public GameObject _objTextMailTitle;
        public GameObject _objTextMailTime;
        private GameObject _objSprite;
        private ValueMap _mailInfo;

        public ValueMap MailInfo
        {
            get { return _mailInfo; }
            set { _mailInfo = value; }
        }

        void Awake()
        {
            // Both backgrounds start hidden, so Start turns on at most one of them.
            _objBgHasDeal.SetActive(false);
            _objBgNew.SetActive(false);
        }

        void Start()
        {
            bool isDeal = MailInfo["deal"].AsBool();//判断是否处理邮件
            bool isRead = MailInfo["read"].AsBool();//判断是否已读
            int sendTime = MailInfo["sendtime"].AsInt();//发送时间
            int attachNum = MailInfo["attachment"].AsValueVector().Count;//附件数量
            int intMailType = MailInfo["type"].AsInt();//邮件类型
            MAIL_TYPE mailType = (pb.MAIL_TYPE)intMailType;//转换邮件类型

            switch (mailType)
            {
                case pb.MAIL_TYPE.MAIL_TYPE_SYSTEM:                     //系统邮件
                    // System mail without attachments is marked by its read flag. Mail with
                    // attachments is marked by its deal flag, which tracks whether the reward was
                    // taken.
                    if (attachNum == 0)                                    //无附件
                    {
                        // Icons are found by child name under the icon prefab; the row copies only
                        // the sprite.
                        _objSprite = MonoSingleton<MailListLayer>.Instance._objPrefabMailIcons.transform.Find("icon_system").gameObject;
                        if (isRead)
                        {
                            _objBgHasDeal.SetActive(true);
                        }
                        else
                        {
                            _objBgNew.SetActive(true);
                        }
                    }
                    else if (isDeal)
                    {                               //有附件已处理
                        _objSprite = MonoSingleton<MailListLayer>.Instance._objPrefabMailIcons.transform.Find("icon_reward_taken").gameObject;
                        _objBgHasDeal.SetActive(true);
                    }
                    else
                    {                                           //有附件未处理
                        _objSprite = MonoSingleton<MailListLayer>.Instance._objPrefabMailIcons.transform.Find("icon_reward_new").gameObject;
                        _objBgNew.SetActive(true);
                    }
                    _objTextMailTitle.GetComponent<UnityEngine.UI.Text>().text = "【系统】" + MailInfo["title"].AsString();
                    break;
                case pb.MAIL_TYPE.MAIL_TYPE_REDPACKAGE:                //红包

                    // Red packets depend only on the deal flag, whether or not they were read.
                    if (isDeal)
                    {
                        _objSprite = MonoSingleton<MailListLayer>.Instance._objPrefabMailIcons.transform.Find("icon_gift_taken").gameObject;
                        _objBgHasDeal.SetActive(true);
                    }
                    else
                    {
                        _objSprite = MonoSingleton<MailListLayer>.Instance._objPrefabMailIcons.transform.Find("icon_gift_new").gameObject;
                        _objBgNew.SetActive(true);
                    }
                    _objTextMailTitle.GetComponent<UnityEngine.UI.Text>().text = "【系统】来自【" + MailInfo["sender_nickname"].AsString() + "】的红包";
                    break;
                case pb.MAIL_TYPE.MAIL_TYPE_USER:                         //个人邮件
                    _objSprite = MonoSingleton<MailListLayer>.Instance._objPrefabMailIcons.transform.Find("icon_friend").gameObject;
                    // User mail uses the read flag to decide between the new and handled
                    // backgrounds.
                    if (isRead)
                    {
                        _objBgHasDeal.SetActive(true);
                    }
                    else
                    {
                        _objBgNew.SetActive(true);
                    }
                    string str = MailInfo["content"].AsString();
                    // The preview keeps the first 8 characters of the content. A 12-character
                    // message shows 8 followed by an ellipsis, and one of 8 or fewer shows in
                    // full.
                    if (str.Length > 8)
                    {
                        str = str.Substring(0, 8);
                        _objTextMailTitle.GetComponent<UnityEngine.UI.Text>().text = "【" + MailInfo["sender_nickname"].AsString() + "】" + str + "......";
                    }
                    else
                    {
                        _objTextMailTitle.GetComponent<UnityEngine.UI.Text>().text = "【" + MailInfo["sender_nickname"].AsString() + "】" + str;
                    }
                    break;
                default:
                    Debug.Log("mail type error!");
                    break;
            }

            _objIconMailType.GetComponent<UnityEngine.UI.Image>().sprite = _objSprite.GetComponent<UnityEngine.UI.Image>().sprite;//设置邮件图标


            // Age in seconds, measured against the server clock that MailListLayer ticks. Integer
            // division picks the largest nonzero unit: 90000 gives 1 day, 7200 gives 2 hours, 150
            // gives 2 minutes, and 45 gives 45 seconds.
            int time = MonoSingleton<MailListLayer>.Instance.ServerTiem - sendTime;
            int i = time / (3600 * 24);
            int hour = time / 3600;
            int minute = time / 60;
            if (i != 0)
            {
                _objTextMailTime.GetComponent<UnityEngine.UI.Text>().text = i.ToString() + "天前";
            }
            else if (hour != 0)
            {
                _objTextMailTime.GetComponent<UnityEngine.UI.Text>().text = hour.ToString() + "小时前";
            }
            else if (minute != 0)
            {
                _objTextMailTime.GetComponent<UnityEngine.UI.Text>().text = minute.ToString() + "分钟前";
            }
            else
            {
                _objTextMailTime.GetComponent<UnityEngine.UI.Text>().text = time.ToString() + "秒钟前";
            }
        }

        /// <summary>
        /// Dispatches on the same type codes as Start. Unknown types only log.
        /// </summary>
        public void OpenButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            int intMailType = MailInfo["type"].AsInt();//邮件类型
            MAIL_TYPE mailType = (pb.MAIL_TYPE)intMailType;//转换邮件类型

            switch (mailType)
            {
                case pb.MAIL_TYPE.MAIL_TYPE_SYSTEM:
                    Global.g_UIScene().ShowMailSystemLayer(MailInfo);
                    break;
                case pb.MAIL_TYPE.MAIL_TYPE_REDPACKAGE:
                    Global.g_UIScene().ShowMailRedbonusLayer(MailInfo);
                    break;
                case pb.MAIL_TYPE.MAIL_TYPE_USER:
                    Global.g_UIScene().ShowMailFriendLayer(MailInfo);
                    break;
                default:
                    Debug.Log("mail type error!");
                    break;
            }
        }

    }
}
