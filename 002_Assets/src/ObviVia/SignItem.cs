/*
 * Draws one day cell of the seven-day sign-in strip. SignInfo, Index, SignedDays and IsSignedToday
 * must be set before Start runs. Start takes icon sprites from SignLayer's template objects and
 * works out the signed mark, the cover, the today highlight and whether the button can be pressed,
 * all by comparing Index with SignedDays. Pressing today's unsigned cell sends the sign-in request
 * and clears SignLayer.CanExit. Setting ShowSignEffect makes the next Update play the stamp
 * animation and open the reward tip half a second later.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    public class SignItem : MonoBehaviour
    {
        public GameObject _objSignToday;

        public GameObject _objIconType;

        public GameObject _objNumber;

        public GameObject _objTextDay;

        public GameObject _objIconSigned;

        public GameObject _objCover;

        public GameObject _objCharacterHead;

        /// <summary>
        /// Hint object created by ShowGetChicken on today's unsigned cell and destroyed when the
        /// sign effect plays.
        /// </summary>
        GameObject m_objChicknwing;

        public GameObject _objButtonGetChickPos;

        /// <summary>
        /// Needs reward_type; reward_num is optional in Start but read without a check by the
        /// barrage credit and ShowTips; TRY_ROLE also needs unlock_roleid.
        /// </summary>
        ValueMap _signInfo;
        public ValueMap SignInfo
        {
            get { return _signInfo; }
            set { _signInfo = value; }
        }

        int _index;
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }//0-6

        /// <summary>
        /// Days signed so far, today included once signed. So today's cell is Index == SignedDays
        /// before signing and Index == SignedDays - 1 after.
        /// </summary>
        int _signedDays;
        public int SignedDays
        {
            get { return _signedDays; }
            set { _signedDays = value; }
        }

        bool _isSignedToday;
        public bool IsSignedToday
        {
            get { return _isSignedToday; }
            set { _isSignedToday = value; }
        }

        bool _showSignEffect;
        public bool ShowSignEffect
        {
            get { return _showSignEffect; }
            set { _showSignEffect = value; }
        }

        bool _shouldResetBarrage;
        /// <summary>
        /// Set in Start for barrage rewards; it makes the sign effect add reward_num to the
        /// player's barrage on the client.
        /// </summary>
        public bool ShouldResetBarrage
        {
            get { return _shouldResetBarrage; }
            set { _shouldResetBarrage = value; }
        }

        Sprite _characterHead;
        public Sprite SpriteCharacterHead
        {
            get { return _characterHead; }
            set { _characterHead = value; }
        }

        /// <summary>
        /// Hides every state visual so that Start only needs to switch on what applies; the
        /// Animator stays off so the stamp does not play until the sign effect.
        /// </summary>
        void Awake()
        {
            _objSignToday.SetActive(false);
            _objIconSigned.SetActive(false);
            _objIconSigned.GetComponent<Animator>().enabled = false;
            _objCover.SetActive(false);
            _objCharacterHead.SetActive(false);
        }

        /// <summary>
        /// Tip text built in Start for TRY_ROLE rewards and shown later by ShowTips.
        /// </summary>
        string m_tipsContent;

        void Start()
        {
            int rewardType = SignInfo["reward_type"].AsInt();

            //注意 try_role 为副本角色 只seereward 不送
            if (SignInfo.ContainsKey("reward_num"))
            {
                _objNumber.GetComponent<Text>().text = SignInfo["reward_num"].AsInt().ToString();
            }
            else
            {
                _objNumber.SetActive(false);
            }
            // Sprites are copied from the children named gold, token and barrage under
            // SignLayer._objIconTypePrefab; types not handled here keep the prefab's icon.
            switch ((pb.REWARD_TYPE)rewardType)
            {
                case pb.REWARD_TYPE.GOLD:
                    _objIconType.GetComponent<Image>().sprite = MonoSingleton<SignLayer>.Instance
                                                               ._objIconTypePrefab.transform.FindChild("gold").gameObject.GetComponent<Image>().sprite;
                    break;
                case pb.REWARD_TYPE.TOKEN:
                    _objIconType.GetComponent<Image>().sprite = MonoSingleton<SignLayer>.Instance
                                                            ._objIconTypePrefab.transform.FindChild("token").gameObject.GetComponent<Image>().sprite;
                    break;
                case pb.REWARD_TYPE.BARRAGE:
                    _objIconType.GetComponent<Image>().sprite = MonoSingleton<SignLayer>.Instance
                                                            ._objIconTypePrefab.transform.FindChild("barrage").gameObject.GetComponent<Image>().sprite;
                    ShouldResetBarrage = true;
                    break;
                case pb.REWARD_TYPE.TRY_ROLE:
                    // The role icon is looked up as a child named by the role id and falls back to
                    // the child named default; the head then replaces both the amount and the type
                    // icon.
                    int unlockRoleID = SignInfo["unlock_roleid"].AsInt();
                    string keyString = "Str_RoleName_" + unlockRoleID.ToString();
                    string roleName = Global.g_LocalizationManager().GetValueByKey(keyString);
                    m_tipsContent = roleName + " 解锁";
                    Transform roleIconType = MonoSingleton<SignLayer>.Instance._objIconCharacter.transform.FindChild(unlockRoleID.ToString());
                    if (null == roleIconType)
                    {
                        roleIconType = MonoSingleton<SignLayer>.Instance._objIconCharacter.transform.FindChild("default");
                        Debug.Log("sign role transform is null!");
                    }
                    Sprite tempSprite = roleIconType.gameObject.GetComponent<Image>().sprite;
                    _objCharacterHead.SetActive(true);
                    _objCharacterHead.GetComponent<Image>().sprite = tempSprite;
                    _objCharacterHead.GetComponent<Image>().enabled = true;
                    _objNumber.SetActive(false);
                    _objIconType.SetActive(false);
                    break;
                case pb.REWARD_TYPE.UNLOCK_ROLE:
                    Debug.Log("type TRY_ROLE error for sign!");
                    break;
            }

            // Example: SignedDays 3 marks cells 0, 1 and 2 as signed.
            if (Index <= SignedDays - 1)
            {
                _objIconSigned.SetActive(true);
            }

            //当日未签到
            if (!IsSignedToday)
            {
                if (Index <= SignedDays - 1)
                {
                    _objCover.SetActive(true);
                }
                else
                {
                    _objCover.SetActive(false);
                }

                if (Index == SignedDays)
                {
                    _objSignToday.SetActive(true);
                    _objTextDay.GetComponent<Text>().color = Color.yellow;
                    ShowGetChicken();
                    
                }
            }
            else//当日已签到
            {
                
                // Example with SignedDays 4 after signing: cells 0 to 2 are covered, and cell 3 is
                // today's highlighted cell, left uncovered.
                if (Index <= SignedDays - 2)
                {
                    _objCover.SetActive(true);
                }
                else
                {
                    _objCover.SetActive(false);
                }

                if (Index == SignedDays - 1)
                {
                    _objSignToday.SetActive(true);
                    _objTextDay.GetComponent<Text>().color = Color.yellow;
                }
            }

            // Gives the labels for days one to seven; an index outside 0 to 6 keeps the prefab's
            // text.
            switch (Index)
            {
                case 0:
                    _objTextDay.GetComponent<Text>().text = "第一天";
                    break;
                case 1:
                    _objTextDay.GetComponent<Text>().text = "第二天";
                    break;
                case 2:
                    _objTextDay.GetComponent<Text>().text = "第三天";
                    break;
                case 3:
                    _objTextDay.GetComponent<Text>().text = "第四天";
                    break;
                case 4:
                    _objTextDay.GetComponent<Text>().text = "第五天";
                    break;
                case 5:
                    _objTextDay.GetComponent<Text>().text = "第六天";
                    break;
                case 6:
                    _objTextDay.GetComponent<Text>().text = "第七天";
                    break;
            }


            Button button = this.GetComponent<Button>();
            if (button != null)
            {
                // Only today's cell can be pressed, and only while today is still unsigned; this
                // is the same test that SingleSignButtonPressed applies.
                if (Index != SignedDays || IsSignedToday)
                {
                    button.interactable = false;
                }
                else
                {
                    button.interactable = true;
                }
            }
        }

        void Update()
        {
            if (ShowSignEffect)
            {
                ShowSignEffect = false;

                // The hint exists only on the cell that was today before signing, so other cells
                // skip the destroy.
                if (null != m_objChicknwing)
                {
                    Destroy(m_objChicknwing);
                }
                
                _objIconSigned.SetActive(true);
                _objIconSigned.GetComponent<Animator>().enabled = true;
                // Invoke finds ShowTips by its name, so renaming that method silently stops the
                // tip.
                this.Invoke("ShowTips", 0.5f);
                
                if (ShouldResetBarrage)
                {
                    int barrage = Global.g_PlayerManager().PlayerInfoList["barrage"].AsInt();
                    // Adds reward_num to the barrage count held by PlayerManager.
                    Global.g_PlayerManager().PlayerInfoList["barrage"] = new Value( barrage + SignInfo["reward_num"].AsInt());
                }
            }
        }
        /// <summary>
        /// 显示领取鸡翅动画
        /// </summary>
        protected void ShowGetChicken()
        {
            // Loaded from Resources and parented under the hint anchor while keeping its local
            // layout.
            m_objChicknwing = (GameObject)Instantiate(Resources.Load("Prefabs/UI/Tutorial/Chickenwing"));
            m_objChicknwing.transform.SetParent(_objButtonGetChickPos.transform, false);
        }

        public void SingleSignButtonPressed()
        {
            // Also requires SignLayer.CanExit, which is cleared before sending, so further presses
            // are ignored until something sets it again.
            if(Index == SignedDays && IsSignedToday == false && MonoSingleton<SignLayer>.Instance.CanExit)
            {
                Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
                MonoSingleton<SignLayer>.Instance.CanExit = false;
                Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_GET_SIGN_IN_REWARD, null);
                Debug.Log("current day sign.");
            }
        }
        #region 显示tips内容
        /// <summary>
        /// Gold, token and barrage rewards open the reward popup with the amount and type, TRY_ROLE
        /// opens a one-line tip with m_tipsContent, and UNLOCK_ROLE only logs.
        /// </summary>
        protected void ShowTips()
        {
            int rewardType = SignInfo["reward_type"].AsInt();
            switch ((pb.REWARD_TYPE)rewardType)
            {
                case pb.REWARD_TYPE.GOLD:
                    GameObject popupGold =
                        (GameObject)Instantiate(Resources.Load("Prefabs/UI/AlertDialog/ShowRewardLayer"));
                    popupGold.transform.FindChild("CanvasAuto")
                             .GetComponent<ShowRewardDialog>()
                             .RewardNum = SignInfo["reward_num"].AsInt().ToString();
                    popupGold.transform.FindChild("CanvasAuto")
                             .GetComponent<ShowRewardDialog>()
                             .RewardType = rewardType;

                    break;
                case pb.REWARD_TYPE.TOKEN:
                    GameObject popupToken = (GameObject)Instantiate(Resources.Load("Prefabs/UI/AlertDialog/ShowRewardLayer"));
                    popupToken.transform.FindChild("CanvasAuto")
                              .GetComponent<ShowRewardDialog>()
                              .RewardNum = SignInfo["reward_num"].AsInt().ToString();
                    popupToken.transform.FindChild("CanvasAuto")
                              .GetComponent<ShowRewardDialog>()
                              .RewardType = rewardType;

                    break;
                case pb.REWARD_TYPE.BARRAGE:
                    GameObject popupBarrage = (GameObject)Instantiate(Resources.Load("Prefabs/UI/AlertDialog/ShowRewardLayer"));
                    popupBarrage.transform.FindChild("CanvasAuto")
                                .GetComponent<ShowRewardDialog>()
                                .RewardNum = SignInfo["reward_num"].AsInt().ToString();
                    popupBarrage.transform.FindChild("CanvasAuto")
                                .GetComponent<ShowRewardDialog>()
                                .RewardType = rewardType;

                    break;
                case pb.REWARD_TYPE.TRY_ROLE:
                    GameObject singleLineTipsDialog = (GameObject)Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer"));
                    singleLineTipsDialog.GetComponentInChildren<SingleLineTipsDialog>().TextTips = m_tipsContent;
                    break;
                case pb.REWARD_TYPE.UNLOCK_ROLE:
                    Debug.Log("type TRY_ROLE error for sign!");
                    break;
            }
        }
        #endregion
    }
}
