/*
 * One seat in the invited member's team panel. Awake hides every detail and shows the other-player
 * background. PVPGroupInvitedLayer may set FriendInfo before Start, which then shows it through
 * SetTeamMemberInfo. SetTeamMemberInfo marks the seat as entered and shows the leader icon, self
 * background, name, level, character head and ready icon. RemoveTeamMember hides these again and
 * clears IsFriendEntered but leaves FriendInfo set. As a result, the layer's FindSeatForNewMember,
 * which checks FriendInfo, still sees the seat as taken, while ShowEntereTeamFriend, which checks
 * IsFriendEntered, sees it as free.
 */
using UnityEngine;

namespace ObviVia
{
	public class PVPGroupMemberInvited : MonoBehaviour
	{
		public GameObject _bgSelf;
		public GameObject _bgOthers;
		
		public GameObject _objIconLeader;
		public GameObject _objTextName;
		public GameObject _objTextLevel;
		public GameObject _objIconPreparing;
		public GameObject _objCharacterHeadPos;
		
		private GameObject _objHeadPrefab;
		
		private ValueMap _friendInfo;
		private bool _isFriendEntered;
		
		public ValueMap FriendInfo
		{
			get{return _friendInfo;}
			set{_friendInfo = value;}
		}
		
		public bool IsFriendEntered
		{
			get{return _isFriendEntered;}
			set{_isFriendEntered = value;}
		}
		
		// Use this for initialization
		void Awake () {
			_bgSelf.SetActive(false);
			_bgOthers.SetActive(true);
			
			_objIconLeader.SetActive (false);
			_objTextName.SetActive (false);
			_objTextLevel.SetActive (false);
			_objIconPreparing.SetActive (false);
		}
		
		void Start () {
			SetTeamMemberInfo(FriendInfo);
		}
		
		public void SetTeamMemberInfo(ValueMap info = null)
		{
			// With null info the seat stays blank and IsFriendEntered is unchanged, so a seat
			// given no member in Start remains free.
			if(null == info)
			{
				return;	
			}
			
			IsFriendEntered = true;
			FriendInfo = info;
			
			// 显示队长标记
			if(MonoSingleton<PVPManager>.Instance.UserIDOfTeamLeader == FriendInfo["userid"].AsInt())
			{
				// The leader icon depends only on whether the userid equals
				// PVPManager.UserIDOfTeamLeader.
				_objIconLeader.SetActive (true);
			}
			else
			{
				_objIconLeader.SetActive (false);
			}
			
			// The self background is used when the seat holds the local user.
			if (Global.g_LocalDataManager ().gameData.userID == FriendInfo ["userid"].AsInt ()) {
				_bgSelf.SetActive(true);
				_bgOthers.SetActive(false);
			}
			else{
				_bgSelf.SetActive(false);
				_bgOthers.SetActive(true);
			}
			
			_objTextName.SetActive (true);
			_objTextLevel.SetActive (true);
			
			_objTextName.GetComponent<UnityEngine.UI.Text>().text = FriendInfo ["nickname"].AsString ();
			// The map must contain nickname, role_level, roleid and is_ready.
			_objTextLevel.GetComponent<UnityEngine.UI.Text>().text = "LV." + FriendInfo ["role_level"].AsInt ().ToString ();
			
			int roleId = FriendInfo["roleid"].AsInt ();
			string dataPrefab = Global.g_DataManager().GetPrefabByIndex("RolePrefab",roleId);
			
			// The previous head is destroyed before a new one is made, so repeated calls replace
			// the head instead of stacking heads.
			Destroy (_objHeadPrefab);
			
			string headPrefabPath = "Prefabs/UI/CharacterHead/CharacterHead_" + dataPrefab;
			
			_objHeadPrefab = Instantiate (Resources.Load (headPrefabPath)) as GameObject;
			// With worldPositionStays set to false, the head keeps its prefab-local layout under
			// the head position.
			_objHeadPrefab.transform.SetParent (_objCharacterHeadPos.transform, false);
			
			if(info ["is_ready"].AsBool ())
			{
				_objIconPreparing.SetActive (true);
			}
			else
			{
				_objIconPreparing.SetActive (false);
			}
		}
		
		// Update is called once per frame
		void Update () {
			
		}
		
		public void RemoveTeamMember()
		{
			// Only the display and IsFriendEntered are reset; the backgrounds and FriendInfo stay
			// as they were.
			IsFriendEntered = false;
			_objIconLeader.SetActive (false);
			_objTextName.SetActive (false);
			_objTextLevel.SetActive (false);
			_objIconPreparing.SetActive (false);
			Destroy (_objHeadPrefab);
		}
	}
}
