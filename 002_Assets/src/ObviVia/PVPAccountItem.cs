/*
 * Shows one player's row on the PVP result screen. The owner fills the properties, and Start then
 * draws the rank icon, name, head picture, friend state and the exp, gold, score and time values
 * from PalayerInfo. AddFriendButtonPressed sends a friend request for that player's userid and
 * disables the button.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    public class PVPAccountItem : MonoBehaviour
    {
        public GameObject _objTextName;
        public GameObject _objTextRunTime;
        public GameObject _objTextExpGain;
        public GameObject _objTextGoldGain;
        public GameObject _objTextScoreGain;

        public GameObject _objIconRank;

        /// <summary>
        /// Rank icon, set by the owner before Start copies it into _objIconRank.
        /// </summary>
        private Sprite _IconRankSprite;

        public GameObject _objHeadPos;

        public GameObject _objIconFried;

        public GameObject _objButtonAddFriend;

        private string _roleName;

        private string _nickName;

        private bool _localPlayer;

        /// <summary>
        /// Result entry for this player. Start and AddFriendButtonPressed both read its "userid",
        /// and UpdateScoreInfo reads its exp, gold, score and time keys.
        /// </summary>
        private ValueMap _palayerInfo;

        public Sprite IconRankSprite
        {
            get { return _IconRankSprite; }
            set { _IconRankSprite = value; }
        }

        /// <summary>
        /// Name suffix of the head prefab that Start loads.
        /// </summary>
        public string RoleName
        {
            get { return _roleName; }
            set { _roleName = value; }
        }

        public string NickName
        {
            get { return _nickName; }
            set { _nickName = value; }
        }

        public bool LocalPlayer
        {
            get { return _localPlayer; }
            set { _localPlayer = value; }
        }

        public ValueMap PalayerInfo
        {
            get { return _palayerInfo; }
            set { _palayerInfo = value; }
        }


        void Awake()
        {

        }

        // Use this for initialization
        void Start()
        {
            // For other players, the add-friend button shows unless their userid is found in the
            // friend list. The local player's row leaves both objects as the prefab set them.
            if (!LocalPlayer)
            {
                _objIconFried.SetActive(false);
                _objButtonAddFriend.SetActive(true);
                ValueVector friendLists = Global.g_PlayerManager().PlayerFriendsList;
                foreach (Value fri in friendLists)
                {
                    if (PalayerInfo["userid"].AsInt() == fri.AsValueMap()["userid"].AsInt())
                    {
                        _objIconFried.SetActive(true);
                        _objButtonAddFriend.SetActive(false);
                        break;
                    }
                }
            }

            //get info
            _objIconRank.GetComponent<Image>().sprite = IconRankSprite;
            _objTextName.GetComponent<Text>().text = NickName;

            // The head sprite comes from a temporary instance of the role's head prefab, which is
            // destroyed once its sprite has been copied; when the prefab has no sprite, the head
            // image is hidden instead.
            GameObject hero = Instantiate(Resources.Load("Prefabs/UI/CharacterHead/CharacterHead_" + RoleName)) as GameObject;
            if (null != hero.GetComponent<Image>().sprite)
            {
                _objHeadPos.GetComponent<Image>().sprite = hero.GetComponent<Image>().sprite;
            }
            else
            {
                _objHeadPos.GetComponent<Image>().enabled = false;
            }
            Destroy(hero);
                
            UpdateScoreInfo(PalayerInfo);

        }


        protected void UpdateScoreInfo(ValueMap info)
        {
            _objTextExpGain.GetComponent<Text>().text = info["exp"].AsInt().ToString();
            _objTextGoldGain.GetComponent<Text>().text = info["gold"].AsInt().ToString();
            _objTextScoreGain.GetComponent<Text>().text = info["score"].AsInt().ToString();

            // Seconds are split into hours, minutes and seconds, so 3725 is shown as 1'2'5''.
            int currenSecond = info["time"].AsInt();
            int hour = currenSecond / 3600;
            int minute = currenSecond % 3600 / 60;
            int second = currenSecond % 60;
            _objTextRunTime.GetComponent<Text>().text = hour.ToString() + "'" + minute.ToString() + "'" + second.ToString() + "''";
        }

        public void AddFriendButtonPressed()
        {

            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            ValueMap info = new ValueMap();
            info["userid"] = new Value(PalayerInfo["userid"].AsInt());
            Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_SEND_FRIEND_APPLICATION, info);
            // Disabling the button stops this row from sending a second request for the same
            // player.
            _objButtonAddFriend.GetComponent<Button>().interactable = false;


            GameObject singleLineTipsDialogLayer = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;
            singleLineTipsDialogLayer.GetComponentInChildren<SingleLineTipsDialog>().TextTips = Global.g_LocalizationManager().GetValueByKey("Hint_SystemHint_SendFriendRequest");
        }

    }
}
