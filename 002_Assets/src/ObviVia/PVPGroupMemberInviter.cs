/*
 * Drives one slot of a PVP group panel, showing either the local player as leader or an invited
 * friend. Awake hides every child object, then Start reveals either the leader background and icon
 * or the invite button, depending on IsInviterSelf. SetTeamMemberInfo fills the slot from a
 * friend's ValueMap and RemoveTeamMember empties it again, and both share the single spawned head
 * held in _objHeadPrefab. The delete and invite handlers do nothing while PrepareNode reports
 * matching, and otherwise pass control to other layers.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    public class PVPGroupMemberInviter : MonoBehaviour
    {

        public GameObject _bgInviterSelf;
        public GameObject _bgInvited;
        public GameObject _objIconLeader;
        public GameObject _objTextName;
        public GameObject _objTextLevel;
        public GameObject _objIconPreparing;
        public GameObject _objCharacterHeadPos;
        /// <summary>
        /// Holds the character head currently spawned under _objCharacterHeadPos; each fill
        /// destroys the previous one before instantiating a new one.
        /// </summary>
        private GameObject _objHeadPrefab;
        public GameObject _objButtonDelete;
        public GameObject _objButtonInvite;

        private bool _isInviterSelf;
        private ValueMap _friendInfo;
        private bool _isFriendEntered;

        public bool IsInviterSelf
        {
            get { return _isInviterSelf; }
            set { _isInviterSelf = value; }
        }

        public ValueMap FriendInfo
        {
            get { return _friendInfo; }
            set { _friendInfo = value; }
        }

        public bool IsFriendEntered
        {
            get { return _isFriendEntered; }
            set { _isFriendEntered = value; }
        }

        // Use this for initialization
        void Awake()
        {
            // Everything starts hidden so that Start, and later the fill and remove calls, turn on
            // only the parts the slot's role needs.
            _objTextName.SetActive(false);
            _objTextLevel.SetActive(false);
            _bgInviterSelf.SetActive(false);
            _bgInvited.SetActive(false);
            _objIconLeader.SetActive(false);
            _objButtonDelete.SetActive(false);
            _objButtonInvite.SetActive(false);
            _objIconPreparing.SetActive(false);
        }

        void Start()
        {
            // IsInviterSelf and FriendInfo are read here, so they must be assigned before the
            // first frame; a non-self slot whose FriendInfo is null keeps only its background and
            // invite button.
            if (IsInviterSelf == true)
            {
                _bgInviterSelf.SetActive(true);
                _objIconLeader.SetActive(true);
                SetTeamLeaderInfo();
            }
            else
            {
                _bgInvited.SetActive(true);
                _objButtonInvite.SetActive(true);
                SetTeamMemberInfo(FriendInfo);
            }
        }

        // Update is called once per frame
        void Update()
        {

        }


        public void SetTeamLeaderInfo()
        {
            _objTextName.SetActive(true);
            _objTextLevel.SetActive(true);

            _objTextName.GetComponent<Text>().text = Global.g_PlayerManager().PlayerInfoList["nickname"].AsString();
            // The leader's level and role name come from PrepareLayer, while the nickname comes
            // from the player info list.
            _objTextLevel.GetComponent<Text>().text = "Lv." + MonoSingleton<PrepareLayer>.Instance.RoleLevel;

            string roleName = MonoSingleton<PrepareLayer>.Instance.RoleName;
            // Destroying the old head first keeps repeated calls from stacking heads under the
            // same parent.
            Destroy(_objHeadPrefab);
            _objHeadPrefab = Instantiate(Resources.Load("Prefabs/UI/CharacterHead/CharacterHead_" + roleName)) as GameObject;
            _objHeadPrefab.transform.SetParent(_objCharacterHeadPos.transform, false);
        }


        public void SetTeamMemberInfo(ValueMap info = null)
        {
            // A null map leaves the slot exactly as it was, including the invite button.
            if (info == null)
                return;

            IsFriendEntered = true;
            FriendInfo = info;

            _objTextName.SetActive(true);
            _objTextLevel.SetActive(true);
            _objButtonDelete.SetActive(true);
            _objButtonInvite.SetActive(false);

            _objTextName.GetComponent<Text>().text = FriendInfo["nickname"].AsString();
            _objTextLevel.GetComponent<Text>().text = "Lv." + FriendInfo["role_level"].AsInt();

            int roleId = FriendInfo["roleid"].AsInt();
            // Friend maps carry a numeric roleid, which the RolePrefab table turns into the name
            // used in the same head path as the leader.
            string roleName = Global.g_DataManager().GetPrefabByIndex("RolePrefab", roleId);
            Destroy(_objHeadPrefab);
            _objHeadPrefab = Instantiate(Resources.Load("Prefabs/UI/CharacterHead/CharacterHead_" + roleName)) as GameObject;
            _objHeadPrefab.transform.SetParent(_objCharacterHeadPos.transform, false);

            // The preparing icon follows the friend's is_ready flag, so calling again with fresh
            // info refreshes it.
            if (info["is_ready"].AsBool() == true)
            {
                _objIconPreparing.SetActive(true);
            }
            else
            {
                _objIconPreparing.SetActive(false);
            }
        }

        public void RemoveTeamMember()
        {
            // Only IsFriendEntered marks the slot as empty again; FriendInfo keeps the last
            // friend's map.
            IsFriendEntered = false;
            _objTextName.SetActive(false);
            _objTextLevel.SetActive(false);
            _objIconPreparing.SetActive(false);
            _objButtonDelete.SetActive(false);
            _objButtonInvite.SetActive(true);
            Destroy(_objHeadPrefab.gameObject);
        }

        public void DeleteButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            // Kicking a member is refused while a match is in progress.
            if (MonoSingleton<PrepareNode>.Instance.IsMatching == true)
            {
                Debug.Log("IsMatching, can't kick out team member!");
                return;
            }
            // This slot's GameObject is registered with PVPGroupInviterLayer before the kick-out
            // layer opens with this slot's FriendInfo.
            MonoSingleton<PVPGroupInviterLayer>.Instance.SetCurrentKickOutMember(this.gameObject);
            Global.g_UIScene().ShowKickOutFriendLayer(FriendInfo);
        }

        public void InviteButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            // Opening the invite list is refused during matching too, and logs the same message as
            // the delete handler.
            if (MonoSingleton<PrepareNode>.Instance.IsMatching == true)
            {
                Debug.Log("IsMatching, can't kick out team member!");
                return;
            }

            Global.g_UIScene().ShowInviteListLayer();
        }
    }
}
