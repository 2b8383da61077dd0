/*
 * Runs the add-friend screen. Every search first requests the server time, including the empty-key
 * search for recommended players. Update sends the actual player search only when that time reply
 * arrives, so ServerTiem is set before result rows are built. Each successful search reply is
 * copied into m_playerList, and InitPlayerItem rebuilds one FriendItem row per entry; each row
 * reads ServerTiem back from this singleton to work out its login age. Update also handles replies
 * to friend applications sent from the rows and refreshes the mail and application red-point
 * badges every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;
using pb;

namespace ObviVia
{
    /// <summary>
    /// 添加好友界面类.
    /// </summary>
    public class AddFriendLayer : MonoSingleton<AddFriendLayer>
    {
        //--------------------成员变量-------------------
        private int m_serverTime = 0;
        /// <summary>
        /// Players from the latest successful search reply. It is cleared and refilled on each such
        /// reply, and InitPlayerItem reads it in order.
        /// </summary>
        private List<ValueMap> m_playerList = new List<ValueMap>();
        /// <summary>
        /// Row objects currently under the grid. InitPlayerItem destroys all of them before
        /// creating new ones, so rows from an older reply never stack with new rows.
        /// </summary>
        private List<GameObject> m_items = new List<GameObject>();
        /// <summary>
        /// When true and the input box is empty, a server-time reply triggers a search with an
        /// empty nickname. When the box has text, the text is searched whatever this flag holds.
        /// </summary>
        private bool _isShowRecommendedPlayers = false;//是否显示全部推荐玩家
        /// <summary>
        /// Start clears this before its own call to SearchButtonPressed, so that replayed search
        /// makes no sound. SearchButtonPressed then sets it back to true.
        /// </summary>
        private bool _isShowSearchButtonClickSound = true;//是否显示搜索按钮点击音效
        
        public GameObject _objScrollPlaeyrs;
        public GameObject _objScrollPlayerGrid;
        public GameObject _objPrefabPlayerItem;
        public GameObject _objTextNoPlayer;
        public GameObject _inputField;
        public GameObject _objButtonSearch;
        public GameObject _objMailRedpointBg;
        public GameObject _objMailRedpointNum;
        public GameObject _objApplicationRedpointBg;
        public GameObject _objApplicationRedpointNum;
        //----------------------属性---------------------------
        public int ServerTiem
        {
            // Holds the time value from the last CMD_SERVER_TIME reply. FriendItem subtracts a
            // player's latest_login_time from it.
            get { return m_serverTime; }
            set { m_serverTime = value; }
        }
        public bool IsShowRecommendedPlayers
        {
            get { return _isShowRecommendedPlayers; }
            set { _isShowRecommendedPlayers = value; }
        }
        public bool IsShowSearchButtonClickSound
        {
            get { return _isShowSearchButtonClickSound; }
            set { _isShowSearchButtonClickSound = value; }
        }

        //-----------------Unity3D-----------------
        public override void Awake()
        {
            base.Awake();

            // These start hidden. Update shows the no-player text only after a successful reply
            // with zero players, and shows the badges once their counts are above zero.
            _objTextNoPlayer.SetActive(false);
            // The button stays disabled until ContentChanged sees non-empty text.
            _objButtonSearch.GetComponent<Button>().interactable = false;

            //不显示红点
            _objMailRedpointBg.SetActive(false);
            _objMailRedpointNum.SetActive(false);

            _objApplicationRedpointBg.SetActive(false);
            _objApplicationRedpointNum.SetActive(false);
        }

        //Use this for initialization
        void Start()
        {
            _inputField.GetComponent<InputField>().keyboardType = TouchScreenKeyboardType.Default;
            // SearchButtonPressed stores PlayerSearchKey and ClosedButtonPressed sets it to null.
            // A non-empty key therefore means the screen is reopening with an earlier search,
            // which is replayed silently with recommendations off.
            if (!string.IsNullOrEmpty(Global.g_PlayerManager().PlayerSearchKey))
            {
                _inputField.GetComponent<InputField>().text = Global.g_PlayerManager().PlayerSearchKey;
                IsShowRecommendedPlayers = false;
                IsShowSearchButtonClickSound = false;
                SearchButtonPressed();
            }
            else
            {
                IsShowRecommendedPlayers = true;
                // Only the server-time request goes out here. The empty-nickname search is sent
                // from Update once that reply arrives.
                ShowRecommendedPlayers();
            }
        }

        //调整推荐玩家列表的item数量
        protected void InitPlayerItem()
        {
                //销毁原有的item预设
                foreach (GameObject temp in m_items)
                {
                    // Rebuilds the result rows from m_playerList. Old rows go first, then the grid
                    // is resized and placed for num cells, then one FriendItem per player is
                    // created in list order.
                    Destroy(temp);
                }
                // Destroy takes effect at the end of the frame, while the list is emptied at once,
                // so only new rows are tracked from here on.
                m_items.Clear();

            /**
             * 调整scrollview的滚动区域
             */
            int num = m_playerList.Count;

            // Matching min and max anchors make sizeDelta the rect's actual width and height,
            // which the size math below relies on.
            _objScrollPlaeyrs.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            _objScrollPlaeyrs.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);

            _objScrollPlayerGrid.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            _objScrollPlayerGrid.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);

            //计算出滚动区域的尺寸
            float cellX = _objScrollPlayerGrid.GetComponent<GridLayoutGroup>().cellSize.x;
            float cellY = _objScrollPlayerGrid.GetComponent<GridLayoutGroup>().cellSize.y;
            float spaceY = _objScrollPlayerGrid.GetComponent<GridLayoutGroup>().spacing.y;
            // The height fits num cells plus num-1 gaps in one column. For example, 4 players with
            // cellY 100 and spacing 10 give 3*10 + 4*100 = 430.
            Vector2 girdSize = new Vector2(cellX, (num - 1) * spaceY + num * cellY);
            _objScrollPlayerGrid.GetComponent<RectTransform>().sizeDelta = girdSize;

            //调整Grid的最上方居中
            Vector2 playerSize = _objScrollPlaeyrs.GetComponent<RectTransform>().sizeDelta;
            Vector3 gridPos = _objScrollPlayerGrid.GetComponent<RectTransform>().localPosition;
            // A grid taller than the viewport is moved down by half the overflow: a viewport of
            // 600 and a grid of 800 give -100. A shorter grid gives a positive value, for example
            // +85 for a grid of 430. That value is clamped to 0 and the grid is stretched to the
            // viewport size. With 0 players the height is -spaceY, which takes the same clamp.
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
                // IsSearching makes the row show either the add button or the friend icon, and
                // take its time base from this singleton's ServerTiem.
                friendItem.IsSearching = true;
                friendItem.PlayerInfo = m_playerList.ElementAt(i);

                m_items.Add(go);
            }
        }

        /// <summary>
        /// Each frame handles at most one of the three protocol replies, because they form an
        /// else-if chain. Both badges are refreshed after that every frame.
        /// </summary>
        void Update()
        {
            /**
             * 协议处理,玩家搜索结果处理
             */
            if (Singleton<NetManager>.getInstance().newMessage((PROTOCOL)PROTOCOL.CMD_SERVER_TIME))
            {
                // The server time is stored before the search is sent, so rows built from the
                // coming search reply measure login age against it.
                ValueMap recvData = Singleton<NetManager>.getInstance().receiveMessage((PROTOCOL)PROTOCOL.CMD_SERVER_TIME);
                m_serverTime = recvData["time"].AsInt();

                // Typed text takes priority. With an empty box a search is sent only while
                // recommendations are on, and it uses an empty nickname.
                if (_inputField.GetComponent<InputField>().text.Length > 0)
                {
                    ValueMap data = new ValueMap();
                    data["nickname"] = new Value(_inputField.GetComponent<InputField>().text);
                    Global.g_NetManager().sendMessage((PROTOCOL)PROTOCOL.CMD_SEARCH_FRIEND, data);
                }
                else if (IsShowRecommendedPlayers)
                {
                    ValueMap data = new ValueMap();
                    data["nickname"] = new Value(string.Empty);
                    Global.g_NetManager().sendMessage((PROTOCOL)PROTOCOL.CMD_SEARCH_FRIEND, data);
                }
            }
            else if(Global.g_NetManager().newMessage((PROTOCOL)PROTOCOL.CMD_SEARCH_FRIEND))
            {
                ValueMap recvData = Singleton<NetManager>.getInstance().receiveMessage((PROTOCOL)PROTOCOL.CMD_SEARCH_FRIEND);
                int statusCode = recvData["status_code"].AsInt();
                
                // Non-success replies are ignored, so the list, the rows and the no-player text
                // stay as they were.
                if (statusCode == (int)STATUSCODE.E_SUCCESS)
                {
                    ValueVector temp = recvData["player"].AsValueVector();
                    Debug.Log("searched players count is: " + temp.Count);
                    m_playerList.Clear();
                    // An empty result shows the no-player text. InitPlayerItem is still called,
                    // which removes the previous rows.
                    if (temp.Count == 0)
                    {
                        _objTextNoPlayer.SetActive(true);
                    }
                    else
                    {
                        _objTextNoPlayer.SetActive(false);
                        foreach (Value playerInfo in temp)
                        {
                            m_playerList.Add(playerInfo.AsValueMap());
                        }
                    }
                    InitPlayerItem();
                }
            }
            //发送添加好友请求协议处理
            else if (Singleton<NetManager>.getInstance().newMessage((PROTOCOL)PROTOCOL.CMD_SEND_FRIEND_APPLICATION))
            {
                ValueMap recvData = Singleton<NetManager>.getInstance().receiveMessage((PROTOCOL)PROTOCOL.CMD_SEND_FRIEND_APPLICATION);
                int statusCode = recvData["status_code"].AsInt();
                // Only a success shows a tip. For any other status code nothing is shown, and the
                // row's add button, disabled when the request was sent, stays disabled.
                if (statusCode == (int)STATUSCODE.E_SUCCESS)
                {
                    GameObject singleLineTipsDialogLayer = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;
                    singleLineTipsDialogLayer.GetComponentInChildren<SingleLineTipsDialog>().TextTips = Global.g_LocalizationManager().GetValueByKey("Hint_SystemHint_SendFriendRequest");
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
                // The mail count is rewritten every frame with no cap, unlike the application
                // badge below.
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
                // Counts above 99 are shown as 99+: 150 shows 99+, while 99 shows 99.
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

        protected void ResetInputText()
        {
            _inputField.GetComponent<InputField>().text = string.Empty;
        }

        //编辑完成
        public void EndInput(string text)
        {
            Debug.Log("EndInput text is: " + text);
        }

        //编辑内容改变
        public void ContentChanged(string text)
        {
            // Keeps the search button usable only while the box has text. The empty recommended
            // search is started from Start, not from this button.
            if (!string.IsNullOrEmpty(text))
            {
                _objButtonSearch.GetComponent<Button>().interactable = true;
            }
            else
            {
                _objButtonSearch.GetComponent<Button>().interactable = false;
            }
        }

        //显示推荐玩家
        public void ShowRecommendedPlayers()
        {
            NetManager nm = Singleton<NetManager>.getInstance();
            nm.sendMessage((PROTOCOL)PROTOCOL.CMD_SERVER_TIME, null);
        }


        //搜索按钮按下
        public void SearchButtonPressed()
        {
            /**
             * 1.调用查询指定条件玩家
             */
            if (IsShowSearchButtonClickSound)
            {
                SoundManager.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            }
            else
            {
                // Suppressing the sound applies to one press only. Resetting the flag here lets
                // the next manual press play it.
                IsShowSearchButtonClickSound = true;//将win系统，手动监听的播放音效重置成true，否则无法播放点击音效
            }
            
            // Storing the key lets Start rerun this search when the screen reopens. The search
            // itself waits for the server-time reply in Update.
            Global.g_PlayerManager().PlayerSearchKey = _inputField.GetComponent<InputField>().text;
            NetManager nm = Singleton<NetManager>.getInstance();
            nm.sendMessage((PROTOCOL)PROTOCOL.CMD_SERVER_TIME, null);
        }

        //邮件列表按钮按下
        public void MailListButtonPressed()
        {
            SoundManager.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            Global.g_UIScene().ShowMailListLayer();
        }

        //好友申请列表按钮按下
        public void FriendApplicationButtonPressed()
        {
            SoundManager.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            Global.g_UIScene().ShowFriendApplicationLayer();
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
            // A null key makes the next opening of this screen show recommended players.
            Global.g_PlayerManager().PlayerSearchKey = null;
            Global.g_UIScene().BackFromCurrentLayer();
        }
    }
}
