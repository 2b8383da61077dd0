/*
 * A hub for mail and friends. Start asks the server for the current time, and the first reply both
 * seeds a local clock that ticks once a second and builds the mail list. Update keeps two red
 * badges in sync, one with MailManager's undealt count and one with the player's friend
 * application list. InitMailItem destroys and recreates every row, sizes the grid to fit, and
 * orders undealt mail first and newest first within each group. Rows read ServerTiem for their
 * age, so the clock is seeded before the first build.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;
using pb;

namespace ObviVia
{
    public class MailListLayer : MonoSingleton<MailListLayer>
    {
        public GameObject _objScrollMail;                   //ScrollView对象
        public GameObject _objScrollMailGrid;               //ScrollView内容对象
        public GameObject _objPrefabMailItem;               //邮件子对象
        public GameObject _objPrefabMailIcons;               //邮件图标预设
        public GameObject _objTextNoMail;                   //没有邮件提示文字
        public GameObject _objMailRedpointBg;               //邮件红点背景
        public GameObject _objMailRedpointNum;              //邮件红点数目
        public GameObject _objApplicationRedpointBg;        //好友请求红点背景
        public GameObject _objApplicationRedpointNum;       //好友请求红点数目
        /// <summary>
        /// Makes sure only the first time reply builds the list. Later rebuilds come from the mail
        /// dialogs calling InitMailItem.
        /// </summary>
        private bool m_bShow;

        /// <summary>
        /// Rows created by the last build. Tracking them here means a rebuild does not depend on
        /// the grid's child count.
        /// </summary>
        List<GameObject> m_items = new List<GameObject>();

        /// <summary>
        /// Server time in seconds. A CMD_SERVER_TIME reply seeds it and AddServerTime raises it by
        /// one every second.
        /// </summary>
        private int m_serverTime;//服务器当前时间

        public int ServerTiem
        {
            get { return m_serverTime; }
            set { m_serverTime = value; }
        }


        public override void Awake()
        {
            base.Awake();

            _objTextNoMail.SetActive(false);
            _objMailRedpointBg.SetActive(false);
            _objMailRedpointNum.SetActive(false);
            _objApplicationRedpointBg.SetActive(false);
            _objApplicationRedpointNum.SetActive(false);
        }

        void Start()
        {
            // The icon prefab serves only as a sprite source for rows, so it stays hidden.
            _objPrefabMailIcons.SetActive(false);
            Singleton<NetManager>.getInstance().sendMessage(PROTOCOL.CMD_SERVER_TIME, null);
        }

        protected void AddServerTime()
        {
            m_serverTime ++;
        }

        void Update()
        {
            if (Singleton<NetManager>.getInstance().newMessage(PROTOCOL.CMD_SERVER_TIME))
            {
                ValueMap Msg = Singleton<NetManager>.getInstance().receiveMessage(PROTOCOL.CMD_SERVER_TIME);
                m_serverTime = Msg["time"].AsInt();
                // Starts adding one second per second to the received value.
                InvokeRepeating("AddServerTime", 0.0f, 1.0f);
                if (!m_bShow)
                {
                    InitMailItem();
                    m_bShow = true;
                }
            }
            // The mail badge shows the raw undealt count with no cap.
            if (MonoSingleton<MailManager>.instance.MailNotDealNum > 0)
            {
                if (!_objMailRedpointBg.activeSelf)
                {
                    _objMailRedpointBg.SetActive(true);
                    _objMailRedpointNum.SetActive(true);
                }
                _objMailRedpointNum.GetComponent<UnityEngine.UI.Text>().text = MonoSingleton<MailManager>.instance.MailNotDealNum.ToString();
            }
            else
            {
                if (_objMailRedpointBg.activeSelf)
                {
                    _objMailRedpointBg.SetActive(false);
                    _objMailRedpointNum.SetActive(false);
                }
            }

            if (Global.g_PlayerManager().PlayerFriendsApplicationList.Count > 0)
            {
                if (!_objApplicationRedpointBg.activeSelf)
                {
                    _objApplicationRedpointBg.SetActive(true);
                    _objApplicationRedpointNum.SetActive(true);
                }
                int num = Global.g_PlayerManager().PlayerFriendsApplicationList.Count;
                // The friend badge caps its text: 120 applications show "99+", while 99 shows
                // "99".
                if (num > 99)
                {
                    _objApplicationRedpointNum.GetComponent<UnityEngine.UI.Text>().text = "99+";
                }
                else
                {
                    _objApplicationRedpointNum.GetComponent<UnityEngine.UI.Text>().text = num.ToString();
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

        /// <summary>
        /// 刷新整个邮件列表
        /// </summary>
        public void InitMailItem()
        {
            foreach (GameObject go in m_items)
            {
                // Destroy takes effect at the end of the frame, but the list is cleared straight
                // away, so the new rows never mix with the old ones here.
                GameObject.Destroy(go);
            }
            m_items.Clear();
            int count = MonoSingleton<MailManager>.Instance.MailList.Count;
            Debug.Log("mail count is : " + count);

            // With no mail, only the placeholder text is shown and layout is skipped.
            if (count == 0)
            {
                _objTextNoMail.SetActive(true);
                return;
            }

            // Centre anchors make sizeDelta equal to the actual size, which the height maths below
            // depends on.
            _objScrollMail.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            _objScrollMail.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            _objScrollMailGrid.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            _objScrollMailGrid.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            // 获取Item 宽度和高度并根据数量求总高度
            float width = _objScrollMailGrid.GetComponent<GridLayoutGroup>().cellSize.x;
            float height = _objScrollMailGrid.GetComponent<GridLayoutGroup>().cellSize.y;
            float spaceY = _objScrollMailGrid.GetComponent<GridLayoutGroup>().spacing.y;
            // The height is count cells plus count minus one gaps. For example, 5 rows of 100 with
            // spacing 10 give 540.
            Vector2 sizeDelta = new Vector2(width, (count - 1) * spaceY + count * height);
            // 设置grid尺寸
            _objScrollMailGrid.GetComponent<RectTransform>().sizeDelta = sizeDelta;
            // 设置grid位置 
            Vector2 scrollviewSizeDelta = _objScrollMail.GetComponent<RectTransform>().sizeDelta;
            Vector3 localPosition = _objScrollMailGrid.GetComponent<RectTransform>().localPosition;
            // With centre anchors, half the size difference lines the grid's top up with the
            // view's top. A 1000-high grid in a 600 view gives -200. A 540 grid gives +30, which
            // is clamped to 0, and the grid then takes the view's full size.
            localPosition.y = (scrollviewSizeDelta.y - sizeDelta.y) / 2;
            if (localPosition.y > 0)
            {
                localPosition.y = 0;
                _objScrollMailGrid.GetComponent<RectTransform>().sizeDelta = scrollviewSizeDelta;
            }
            _objScrollMailGrid.GetComponent<RectTransform>().localPosition = localPosition;

            // Mail is split by its deal flag and each group is sorted by sendtime, newest first.
            // Undealt mail is listed ahead of dealt mail.
            List<ValueMap> not_deal_list = new List<ValueMap>();
            List<ValueMap> deal_list = new List<ValueMap>();
            foreach (ValueMap map1 in MonoSingleton<MailManager>.Instance.MailList)
            {
                if (!map1["deal"].AsBool())
                {
                    not_deal_list.Add(map1);
                }
                else
                {
                    deal_list.Add(map1);
                }
            }
            var sdlist1 = not_deal_list.OrderByDescending(a => a["sendtime"].AsInt());
            var sdlist3 = deal_list.OrderByDescending(a => a["sendtime"].AsInt());

            List<ValueMap> all_deal_list = new List<ValueMap>();
            foreach (ValueMap map1 in sdlist1)
            {
                all_deal_list.Add(map1);
            }
            foreach (ValueMap map1 in sdlist3)
            {
                all_deal_list.Add(map1);
            }

            // 创建邮件Item
            for (int i = 0; i < count; i++)
            {
                GameObject ChildObj = (GameObject)GameObject.Instantiate(_objPrefabMailItem);
                ChildObj.name = "Item" + i.ToString();
                // Passing false keeps the prefab's local transform rather than its world position,
                // so the grid lays the row out at prefab size.
                ChildObj.transform.SetParent(_objScrollMailGrid.transform, false);
                // Assigned before the row's Start runs on its first frame, which is when it reads
                // MailInfo.
                ChildObj.GetComponent<MailListItem>().MailInfo = all_deal_list.ElementAt(i);

                m_items.Add(ChildObj);
            }
        }

        public void AddFriendButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            Global.g_UIScene().ShowAddFriendLayer();
        }

        public void FriendApplicationButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            Global.g_UIScene().ShowFriendApplicationLayer();
        }


        public void FriendListButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            Global.g_UIScene().ShowFriendListLayer();
        }

        public void ClosedButtonPressed()
        {
            // Clears the friend search key before leaving this layer.
            Global.g_PlayerManager().PlayerSearchKey = null;
            Global.g_UIScene().BackFromCurrentLayer();
        }
    }
}
