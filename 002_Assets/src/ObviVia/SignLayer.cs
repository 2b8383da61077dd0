/*
 * Daily sign-in screen. Start hides the icon prefabs and requests the sign-in list; Update polls
 * the network for that list or for a sign-in reward reply, and InitSignItem rebuilds one SignItem
 * per entry from the cached list. A reward reply updates the cached gold, token and sign-in
 * counters and pushes the new state to every existing item, so the items don't need rebuilding
 * after signing.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    /// <summary>
    /// 签到界面: 七天的签到奖励, 点当天的SignItem签到
    /// </summary>
    public class SignLayer : MonoSingleton<SignLayer>
    {
        public GameObject _objPrefabSignItem;               //签到子对象
        public GameObject _objScrollSignGrid;               //签到子对象的父对象
        public GameObject _objIconTypePrefab;               //奖励图标预设 (gold, token, barrage)
        public GameObject _objIconCharacter;                //试用角色头像预设 (角色ID, default)

        private List<GameObject> m_items = new List<GameObject>();

        //签到请求发出后, 收到回复前不能退出
        bool _canExit = true;
        public bool CanExit
        {
            get { return _canExit; }
            set { _canExit = value; }
        }

        public override void Awake()
        {
            base.Awake();
        }

        void Start()
        {
            _objIconTypePrefab.SetActive(false);
            _objIconCharacter.SetActive(false);
            Singleton<NetManager>.getInstance().sendMessage(pb.PROTOCOL.CMD_SIGN_IN_LIST, null);
        }

        void Update()
        {
            // Because of the else-if, only one of the two replies is handled per frame.
            if (Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_SIGN_IN_LIST))
            {
                Global.g_PlayerManager().PlayerSignList = Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_SIGN_IN_LIST);
                InitSignItem();
            }
            else if (Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_GET_SIGN_IN_REWARD))
            {
                ValueMap rewardResult = Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_GET_SIGN_IN_REWARD);
                // Exit is allowed again on any reply, failed or not, before the status code is
                // checked.
                CanExit = true;
                if (rewardResult["status_code"].AsInt() != (int)pb.STATUSCODE.E_SUCCESS)
                {
                    Debug.Log("sign error, status code: " + rewardResult["status_code"].AsInt());
                    return;
                }

                Global.g_PlayerManager().PlayerInfoList["gold"] = new Value(rewardResult["gold"].AsInt());
                Global.g_PlayerManager().PlayerInfoList["token"] = new Value(rewardResult["token"].AsInt());

                ValueMap signList = Global.g_PlayerManager().PlayerSignList;
                // signedDays is the count before this sign-in, which is also the 0-based index of
                // today's item: with 2 days already signed, items 0 and 1 are done, item 2 gets
                // the effect, and the count becomes 3.
                int signedDays = signList["sign_in_days"].AsInt();
                signList["sign_in_days"] = new Value(signedDays + 1);
                signList["is_sign_in_today"] = new Value(true);

                foreach (GameObject item in m_items)
                {
                    SignItem signItem = item.GetComponent<SignItem>();
                    if (signItem.Index == signedDays)
                    {
                        //播放签到动画, 弹出奖励提示
                        signItem.ShowSignEffect = true;
                        if (signItem.SignInfo["reward_type"].AsInt() == (int)pb.REWARD_TYPE.TRY_ROLE)
                        {
                            //试用角色变了, 重新取角色列表
                            Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_ROLE_LIST, null);
                        }
                    }
                    // Every item, not just today's, gets the new count and the today flag, and its
                    // Button, if any, is made non-interactable so no second sign-in can be sent.
                    signItem.SignedDays = signedDays + 1;
                    signItem.IsSignedToday = true;
                    Button button = item.GetComponent<Button>();
                    if (button != null)
                    {
                        button.interactable = false;
                    }
                }
            }
        }

        /// <summary>
        /// 按签到列表创建七天的签到子对象
        /// </summary>
        public void InitSignItem()
        {
            // Previous items are destroyed first so a repeated list reply doesn't stack
            // duplicates.
            foreach (GameObject go in m_items)
            {
                Destroy(go);
            }
            m_items.Clear();

            ValueMap signList = Global.g_PlayerManager().PlayerSignList;
            ValueVector signInfoList = signList["sign_in"].AsValueVector();
            int signedDays = signList["sign_in_days"].AsInt();
            bool isSignedToday = signList["is_sign_in_today"].AsBool();

            // One item is made per sign_in entry, so the count follows the server list.
            for (int i = 0; i < signInfoList.Count; i++)
            {
                GameObject item = (GameObject)Instantiate(_objPrefabSignItem);
                item.name = "SignItem" + i.ToString();
                // worldPositionStays false lets the grid lay the item out in its own local space.
                item.transform.SetParent(_objScrollSignGrid.transform, false);
                SignItem signItem = item.GetComponent<SignItem>();
                signItem.SignInfo = signInfoList[i].AsValueMap();
                signItem.Index = i;
                signItem.SignedDays = signedDays;
                signItem.IsSignedToday = isSignedToday;
                m_items.Add(item);
            }
        }

        public void closeButtonPressed()
        {
            if (!CanExit)
            {
                return;
            }
            Global.g_UIScene().BackFromCurrentLayer();
        }
    }
}
