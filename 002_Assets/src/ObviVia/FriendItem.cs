/*
 * Renders one player row for the add-friend, friend-application or friend-list screen, and sends
 * that row's friend requests. The mode comes from whichever of IsSearching, IsApplication or
 * IsShowList the creating screen set before Start runs. Start fills in level and nickname and a
 * last-login age: the matching screen singleton's ServerTiem minus latest_login_time. Agree and
 * delete on application rows write the target userid and action flags into the
 * FriendApplicationLayer singleton before sending, so that screen can apply the reply.
 */
using UnityEngine;
using UnityEngine.UI;
using pb;

namespace ObviVia
{
    /// <summary>
    /// 好友条目类.
    /// </summary>
    public class FriendItem : MonoBehaviour
    {
        //--------------------成员变量-------------------
        private int timeInfact;
        /// <summary>
        /// Set by the owning layer right after the row is instantiated. Start reads level,
        /// nickname, latest_login_time and userid from it, so it must be assigned before Start
        /// runs.
        /// </summary>
        private ValueMap _playerInfo;
        /// <summary>
        /// The mode flags are checked in the order IsSearching, IsApplication, IsShowList, and the
        /// first true one decides the buttons and the time base.
        /// </summary>
        private bool _isSearching = false;
        private bool _isApplication = false;
        private bool _isShowList = false;

        public GameObject _objTextLevel;
        public GameObject _objTextNickName;
        public GameObject _objTextLoginTime;
        public GameObject _objButtonAdd;
        public GameObject _objButtonAgree;
        public GameObject _objButtonWriteMail;
        public GameObject _objButtonDelete;
        public GameObject _objIconFriend;
        //----------------------属性---------------------------
        public ValueMap PlayerInfo
        {
            get { return _playerInfo; }
            set { _playerInfo = value; }
        }

        public bool IsSearching
        {
            get { return _isSearching; }
            set { _isSearching = value; }
        }

        public bool IsApplication 
        {
            get { return _isApplication; }
            set { _isApplication = value; }
        }

        public bool IsShowList
        {
            get { return _isShowList; }
            set { _isShowList = value; }
        }

        void Awake()
        {
            // All action buttons and the friend icon start hidden. Start turns on only the ones
            // for the row's mode.
            _objButtonAdd.SetActive(false);
            _objButtonAgree.SetActive(false);
            _objButtonWriteMail.SetActive(false);
            _objButtonDelete.SetActive(false);
            _objIconFriend.SetActive(false);

        }

        //Use this for initialization
        void Start()
        {
            _objTextLevel.GetComponent<Text>().text = PlayerInfo["level"].AsInt().ToString();
            _objTextNickName.GetComponent<Text>().text = PlayerInfo["nickname"].AsString();
            int lastTime = PlayerInfo["latest_login_time"].AsInt();
            if (IsSearching)
            {
                // Marks a search result that is already a friend by matching its userid against
                // the local friend list. Only non-friends get the add button.
                foreach (var temp in Global.g_PlayerManager().PlayerFriendsList)
                {
                    int userID = temp.AsValueMap()["userid"].AsInt();
                    if (userID == PlayerInfo["userid"].AsInt())
                    {
                        _objIconFriend.SetActive(true);
                        break;
                    }
                }

                if (!_objIconFriend.activeSelf)
                {
                    _objButtonAdd.SetActive(true);
                }
                // The elapsed time, which the divisions below treat as seconds.
                timeInfact = MonoSingleton<AddFriendLayer>.Instance.ServerTiem - lastTime;
            }
            else if (IsApplication)
            {
                _objButtonAgree.SetActive(true);
                _objButtonDelete.SetActive(true);
                timeInfact = MonoSingleton<FriendApplicationLayer>.Instance.ServerTiem - lastTime;
            }
            else if (IsShowList)
            {
                _objButtonWriteMail.SetActive(true);
                _objButtonDelete.SetActive(true);
                timeInfact = MonoSingleton<FriendListLayer>.Instance.ServerTiem - lastTime;
            }

            // Days take priority over hours: 90000 gives 1 day, and 7200 gives 0 days and 2 hours.
            // Anything under 3600 shows the under-one-hour text. With no mode flag set, timeInfact
            // stays 0 and that last text is shown.
            int day = timeInfact / 86400;
            int hour = timeInfact / 3600;
            if (day > 0)
            {
                _objTextLoginTime.GetComponent<Text>().text = day.ToString() + "天前上线";
            }
            else if (hour > 0)
            {
                _objTextLoginTime.GetComponent<Text>().text = hour.ToString() + "小时前上线";
            }
            else
            {
                _objTextLoginTime.GetComponent<Text>().text = "<1小时前上线";
            }
        }

        //Update is called once per frame
        void Update()
        {

        }

        //添加按钮被按下
        public  void AddButtonPressed()
        {
            SoundManager.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);

            ValueMap data = new ValueMap();
            data["userid"] = new Value(PlayerInfo["userid"].AsInt());

            Global.g_NetManager().sendMessage((PROTOCOL)PROTOCOL.CMD_SEND_FRIEND_APPLICATION, data);
            // The button is disabled right after sending, so the request goes out once; nothing
            // here enables it again.
            _objButtonAdd.GetComponent<Button>().interactable = false;
        }

        //删除按钮被按下
        public void DeleteButtonPressed()
        {
            SoundManager.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);

            if (IsApplication)
            {
                // The target is recorded before sending, so FriendApplicationLayer's reply handler
                // can find and remove this entry.
                MonoSingleton<FriendApplicationLayer>.Instance.ApplicationFriendID = PlayerInfo["userid"].AsInt();
                MonoSingleton<FriendApplicationLayer>.Instance.IsAgree = false;
                MonoSingleton<FriendApplicationLayer>.Instance.IsDelete = true;

                ValueMap data = new ValueMap();
                data["userid"] = new Value(PlayerInfo["userid"].AsInt());
                data["agree"] = new Value(false);
                Singleton<NetManager>.getInstance().sendMessage((PROTOCOL)PROTOCOL.CMD_DEAL_FRIEND_APPLICATION, data);
                _objButtonDelete.GetComponent<Button>().interactable = false;
            }
            else if (IsShowList)
            {
                // On friend-list rows, delete opens the removal screen for this player instead of
                // sending a request.
                Global.g_UIScene().ShowRemoveFriendLayer(PlayerInfo);
            }
        }

        //同意按钮被按下
        public void AgreeButtonPressed()
        {
            SoundManager.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);

            // Same hand-off as delete, with the agree flag set. Unlike delete, this leaves the
            // button enabled.
            MonoSingleton<FriendApplicationLayer>.Instance.ApplicationFriendID = PlayerInfo["userid"].AsInt();
            MonoSingleton<FriendApplicationLayer>.Instance.IsAgree = true;
            MonoSingleton<FriendApplicationLayer>.Instance.IsDelete = false;

            ValueMap data = new ValueMap();
            data["userid"] = new Value(PlayerInfo["userid"].AsInt());
            data["agree"] = new Value(true);
            Singleton<NetManager>.getInstance().sendMessage((PROTOCOL)PROTOCOL.CMD_DEAL_FRIEND_APPLICATION, data);
        }

        //写邮件按钮被按下
        public void SendMailButtonPressed()
        {
            SoundManager.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            // Opens the mail-writing screen and passes it this row's player data.
            Global.g_UIScene().ShowMailSendLayer(PlayerInfo);
        }
    }
}
