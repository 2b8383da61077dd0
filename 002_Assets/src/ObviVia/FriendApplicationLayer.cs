/*
 * Runs the friend-application screen, listing pending applications from the player manager's
 * PlayerFriendsApplicationList. Each refresh goes through ShowFriendsApplication, which records
 * whether a fresh list is needed and requests the server time. When the time reply arrives, Update
 * either asks the server for the application list or redraws from the local list. FriendItem rows
 * set ApplicationFriendID, IsAgree and IsDelete before sending an agree or delete request. Update
 * reads those fields when the reply arrives, edits the local lists, shows a tip and requests a
 * local redraw.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using pb;

namespace ObviVia
{
    /// <summary>
    /// 客户端的好友申请界面类
    /// </summary>
    public class FriendApplicationLayer : MonoSingleton<FriendApplicationLayer>
    {
        //--------------------成员变量-------------------
        private bool m_needSendApplicationListMsg = false;
        /// <summary>
        /// The friend cap, read in Start from the FriendNum parameter. It is the denominator of the
        /// current/limit label.
        /// </summary>
        private int m_friendNumLimit = 0;
        private int m_serverTime = 0;
        private List<GameObject> m_items = new List<GameObject>();
        /// <summary>
        /// IsAgree, IsDelete and ApplicationFriendID hold the values from the latest row press. Any
        /// deal reply is applied using whatever they hold when it arrives.
        /// </summary>
        private bool m_isAgree = false;
        private bool m_isDelete = false;
        private int m_applicationFriendID = 0;

        public GameObject _objScrollPlaeyrs;
        public GameObject _objScrollPlayerGrid;
        public GameObject _objPrefabPlayerItem;
        public GameObject _objTextNoPlayerApplication;
        public GameObject _objTextNumPlayerApplication;
        public GameObject _objMailRedpointBg;
        public GameObject _objMailRedpointNum;
        public GameObject _objApplicationRedpointBg;
        public GameObject _objApplicationRedpointNum;
        //----------------------属性---------------------------
        public int ServerTiem
        {
            // Set from each server-time reply. Application rows subtract latest_login_time from
            // it.
            get { return m_serverTime; }
            set { m_serverTime = value; }
        }

        public bool IsAgree
        {
            get { return m_isAgree; }
            set { m_isAgree = value; }
        }

        public bool IsDelete
        {
            get { return m_isDelete; }
            set { m_isDelete = value; }
        }

        public int ApplicationFriendID
        {
            get { return m_applicationFriendID; }
            set { m_applicationFriendID = value; }
        }

        //-----------------Unity3D-----------------
        public override void Awake()
        {
            base.Awake();
            
            _objTextNoPlayerApplication.SetActive(false);
            // Both texts start hidden. InitPlayerItem turns the count text on and toggles the
            // empty text.
            _objTextNumPlayerApplication.SetActive(false);

            //不显示红点
            _objMailRedpointBg.SetActive(false);
            _objMailRedpointNum.SetActive(false);

            _objApplicationRedpointBg.SetActive(false);
            _objApplicationRedpointNum.SetActive(false);
        }

        void Start()
        {
            // The limit is read before the first refresh is requested, so the label built later
            // already has it.
            m_friendNumLimit = Global.g_DataManager().GetParameterLimit()["FriendNum"].AsInt();
            // Passing true makes the first refresh fetch the list from the server.
            ShowFriendsApplication(true);
        }

        public void ShowFriendsApplication(bool sendApplicationListMsg)
        {
            // True fetches a new list after the time reply. False redraws from the local list,
            // which is used after an agree or delete has edited it locally.
            m_needSendApplicationListMsg = sendApplicationListMsg;
            NetManager nm = Singleton<NetManager>.getInstance();
            nm.sendMessage((PROTOCOL)PROTOCOL.CMD_SERVER_TIME, null);
        }

        //调整玩家列表的item数量
        protected void InitPlayerItem()
        {
            //销毁原有的item预设
            foreach (GameObject temp in m_items)
            {
                Destroy(temp);
            }
            m_items.Clear();

            /**
             * 调整scrollview的滚动区域
             */
            //不显示超出数量上线50人的申请信息
            int num = Global.g_PlayerManager().PlayerFriendsApplicationList.Count;
            // Rows are capped at 50 even when the list is longer. For example, 73 applications
            // build 50 rows, while the badge still counts all 73.
            num = num > 50 ? 50 : num;

            if (num == 0)
            {
                _objTextNoPlayerApplication.SetActive(true);
            }
            else
            {
                _objTextNoPlayerApplication.SetActive(false);
            }

            _objTextNumPlayerApplication.SetActive(true);
            int currentNum = Global.g_PlayerManager().PlayerFriendsList.Count;
            // Shows current friends over the limit, for example 12/50. This counts friends, not
            // applications.
            _objTextNumPlayerApplication.GetComponent<Text>().text = currentNum + "/" + m_friendNumLimit.ToString();

            _objScrollPlaeyrs.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            _objScrollPlaeyrs.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);

            _objScrollPlayerGrid.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            _objScrollPlayerGrid.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);

            //计算出滚动区域的尺寸
            float cellX = _objScrollPlayerGrid.GetComponent<GridLayoutGroup>().cellSize.x;
            float cellY = _objScrollPlayerGrid.GetComponent<GridLayoutGroup>().cellSize.y;
            float spaceY = _objScrollPlayerGrid.GetComponent<GridLayoutGroup>().spacing.y;
            // One column of num cells and num-1 gaps. With 0 applications this is negative, and
            // the clamp below replaces it with the viewport size.
            Vector2 girdSize = new Vector2(cellX, (num - 1) * spaceY + num * cellY);
            _objScrollPlayerGrid.GetComponent<RectTransform>().sizeDelta = girdSize;

            //调整窗口的最上方居中
            Vector2 playerSize = _objScrollPlaeyrs.GetComponent<RectTransform>().sizeDelta;
            Vector3 gridPos = _objScrollPlayerGrid.GetComponent<RectTransform>().localPosition;
            // A grid shorter than the viewport would get a positive offset, so it is pinned at 0
            // and stretched to the viewport size. A taller grid is moved down by half its
            // overflow.
            gridPos.y = (playerSize.y - girdSize.y) * 0.5f;
            if (gridPos.y > 0)
            {
                gridPos.y = 0.0f;
                _objScrollPlayerGrid.GetComponent<RectTransform>().sizeDelta = playerSize;
            }
            _objScrollPlayerGrid.GetComponent<RectTransform>().localPosition = gridPos;


            //根据列表信息依次创建节点
            for (int i = 0; i < num; i++)
            {
                //实例化预设对象
                GameObject go = (GameObject)Instantiate(_objPrefabPlayerItem);
                go.name = "Item" + i;
                go.transform.SetParent(_objScrollPlayerGrid.transform, false);

                FriendItem friendItem = go.GetComponent<FriendItem>();
                // IsApplication makes the row show the agree and delete buttons and use this
                // singleton's ServerTiem.
                friendItem.IsApplication = true;
                // Each row holds the ValueMap taken from the matching entry of the shared list.
                friendItem.PlayerInfo = Global.g_PlayerManager().PlayerFriendsApplicationList[i].AsValueMap();

                m_items.Add(go);
            }
        }

        void Update()
        {
            if (Singleton<NetManager>.getInstance().newMessage((PROTOCOL)PROTOCOL.CMD_SERVER_TIME))
            {
                ValueMap recvData = Singleton<NetManager>.getInstance().receiveMessage((PROTOCOL)PROTOCOL.CMD_SERVER_TIME);
                m_serverTime = recvData["time"].AsInt();

                //刷新好友申请列表
                if (m_needSendApplicationListMsg)
                {
                    // For a fresh list, rows are built only when the list reply arrives in the
                    // next branch.
                    Global.g_NetManager().sendMessage((PROTOCOL)PROTOCOL.CMD_FRIEND_APPLICATION_LIST, null);
                }
                else//同意或删除好友请求过来的请求
                {
                    // A local redraw after an agree or delete; the deal-reply branch has already
                    // edited the list.
                    InitPlayerItem();
                }
            }
            else if(Global.g_NetManager().newMessage((PROTOCOL)PROTOCOL.CMD_FRIEND_APPLICATION_LIST))//好友申请列表
            {
                ValueMap recvData = Singleton<NetManager>.getInstance().receiveMessage((PROTOCOL)PROTOCOL.CMD_FRIEND_APPLICATION_LIST);
                int statusCode = recvData["status_code"].AsInt();

                if (statusCode == (int)STATUSCODE.E_SUCCESS)
                {
                    // The reply replaces the shared list as a whole. That list also drives the
                    // application badge here and on the add-friend screen.
                    Global.g_PlayerManager().PlayerFriendsApplicationList = recvData["player"].AsValueVector();
                    Debug.Log("friendApplicationList count is: " + Global.g_PlayerManager().PlayerFriendsApplicationList.Count);
                    InitPlayerItem();
                }
            }
            //同意或删除好友请求应答
            else if (Singleton<NetManager>.getInstance().newMessage((PROTOCOL)PROTOCOL.CMD_DEAL_FRIEND_APPLICATION))
            {
                ValueMap recrData = Singleton<NetManager>.getInstance().receiveMessage((PROTOCOL)PROTOCOL.CMD_DEAL_FRIEND_APPLICATION);
                int statusCode = recrData["status_code"].AsInt();

                // The branch is chosen by the flags the pressed row set; the reply supplies only
                // the status code. If neither flag is set, the reply is consumed and nothing
                // changes.
                if (IsAgree)
                {
                    // With IsAgree set, any status code not handled below shows nothing and
                    // changes nothing.
                    if (statusCode == (int)STATUSCODE.E_SUCCESS)
                    {//添加好友成功
                        GameObject singleLineTipsDialogLayer = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;
                        singleLineTipsDialogLayer.GetComponentInChildren<SingleLineTipsDialog>().TextTips = Global.g_LocalizationManager().GetValueByKey("Hint_SystemHint_AddFriend_Success");
                        
                        // The matching application moves to the friend list. Breaking right after
                        // Remove ends the loop before the changed list is enumerated again.
                        foreach (var temp in Global.g_PlayerManager().PlayerFriendsApplicationList)
                        {
                            int userID = temp.AsValueMap()["userid"].AsInt();
                            if (userID == ApplicationFriendID)
                            {
                                Global.g_PlayerManager().PlayerFriendsApplicationList.Remove(temp);
                                Global.g_PlayerManager().PlayerFriendsList.Add(new Value(temp.AsValueMap()));
                                break;
                            }
                        }

                        // Redraws from the locally edited lists without refetching, so the count
                        // label now includes the new friend.
                        ShowFriendsApplication(false);
                    }
                    else if (statusCode == (int)STATUSCODE.E_MYSELF_FRIEND_LIMIT)
                    {
                        // A friend-limit failure, on either side, only shows a tip. The
                        // application stays in the list and no redraw is requested.
                        GameObject singleLineTipsDialogLayer = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;
                        singleLineTipsDialogLayer.GetComponentInChildren<SingleLineTipsDialog>().TextTips = Global.g_LocalizationManager().GetValueByKey("Hint_SystemHint_AddFriend_Fail_02");
                    }
                    else if (statusCode == (int)STATUSCODE.E_OTHER_RFIEND_LIMIT)
                    {
                        GameObject singleLineTipsDialogLayer = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;
                        singleLineTipsDialogLayer.GetComponentInChildren<SingleLineTipsDialog>().TextTips = Global.g_LocalizationManager().GetValueByKey("Hint_SystemHint_AddFriend_Fail_01");
                    }
                    else if(statusCode == (int)STATUSCODE.E_ALREADY_FRIEND)
                    {
                        // When the players are already friends, the application is dropped locally
                        // but nothing is added to the friend list.
                        GameObject singleLineTipsDialogLayer = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;
                        singleLineTipsDialogLayer.GetComponentInChildren<SingleLineTipsDialog>().TextTips = Global.g_LocalizationManager().GetValueByKey("Hint_SystemHint_AddFriend_Fail_03");

                        foreach (var temp in Global.g_PlayerManager().PlayerFriendsApplicationList)
                        {
                            int userID = temp.AsValueMap()["userid"].AsInt();
                            if (userID == ApplicationFriendID)
                            {
                                Global.g_PlayerManager().PlayerFriendsApplicationList.Remove(temp);
                                break;
                            }
                        }

                        ShowFriendsApplication(false);
                    }
                }
                else if (IsDelete)
                {
                    // A delete removes the entry whatever status code came back, then redraws.
                    foreach (var temp in Global.g_PlayerManager().PlayerFriendsApplicationList)
                    {
                        int userID = temp.AsValueMap()["userid"].AsInt();
                        if (userID == ApplicationFriendID)
                        {
                            Global.g_PlayerManager().PlayerFriendsApplicationList.Remove(temp);
                            break;
                        }
                    }

                    ShowFriendsApplication(false);
                }
            }

            /**
             * 邮件未读数量处理
             */
            if (MailManager.instance.MailNotDealNum > 0)
            {
                if (!_objMailRedpointBg.activeSelf)
                {
                    _objMailRedpointBg.SetActive(true);
                    _objMailRedpointNum.SetActive(true);
                }
                _objMailRedpointNum.GetComponent<Text>().text = MailManager.instance.MailNotDealNum.ToString();
            }
            else
            {
                if (_objMailRedpointBg.activeSelf)
                {
                    _objMailRedpointBg.SetActive(false);
                    _objMailRedpointNum.SetActive(false);
                }
            }

            /**
             * 好友申请未读数量处理
             */
            if (Global.g_PlayerManager().PlayerFriendsApplicationList.Count > 0)
            {
                if (!_objApplicationRedpointBg.activeSelf)
                {
                    _objApplicationRedpointBg.SetActive(true);
                    _objApplicationRedpointNum.SetActive(true);
                }

                int count = Global.g_PlayerManager().PlayerFriendsApplicationList.Count;
                // Capped at 99+, the same as on the add-friend screen.
                if (count > 99)
                {
                    _objApplicationRedpointNum.GetComponent<Text>().text = "99+";
                }
                else
                {
                    _objApplicationRedpointNum.GetComponent<Text>().text = count.ToString();
                }
            }
            else
            {
                if (_objApplicationRedpointBg.activeSelf)
                {
                    _objApplicationRedpointBg.SetActive(false);
                    _objApplicationRedpointNum.SetActive(false);
                }
            }
        }

        //邮件列表按钮按下
        public void MailListButtonPressed()
        {
            SoundManager.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            Global.g_UIScene().ShowMailListLayer();
        }

        //添加好友按钮按下
        public void AddFriendButtonPressed()
        {
            SoundManager.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            Global.g_UIScene().ShowAddFriendLayer();
        }

        //好友列表按钮按下
        public void FriendListButtonPressed()
        {
            SoundManager.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            Global.g_UIScene().ShowFriendListLayer();
        }

        //关闭界面按钮被按下
        public void ClosedButtonPressed()
        {
            // This also clears the add-friend search key, so the add-friend screen opens to
            // recommended players next time.
            Global.g_PlayerManager().PlayerSearchKey = null;
            Global.g_UIScene().BackFromCurrentLayer();
        }
    }
}
