/*
 * Builds a horizontally scrolling strip of role cards and moves it with button taps, button holds
 * and drags. Start collects role indices below 100, and InitItem sizes the grid, creates the cards
 * in an order that depends on which role is selected, and records for each card the grid x that
 * brings it to where the first card starts. Update then drives all motion: held buttons accelerate
 * and coast, while taps and finished drags snap to a stored position through repeating Invoke
 * callbacks. Update also fades the arrow buttons at either end and applies a role-unlock reply
 * from the network to the matching card.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;
using pb;

namespace ObviVia{
	public class RoleChooseLayer : MonoSingleton<RoleChooseLayer> , IDragHandler , IEndDragHandler{

		public GameObject idleAnimPrefab;
		protected int roleNumber;
		protected int roleUnlockedNumbers;
		/// <summary>
		/// Compared in Update against card GameObject names, which InitItem sets to the role's
		/// prefab name, so this must hold that prefab name.
		/// </summary>
		public string CurrentUnlockRoleName {
			get {
				return _currentUnlockRoleName;
			}
			set {
				_currentUnlockRoleName = value;
			}
		}
        protected string _currentUnlockRoleName;

		public GameObject ScrollRoleGrid{
			get{
				return m_objScrollRoleGrid;
			}
		}
		public GameObject m_objScrollRoleGrid;
		/// <summary>
		/// Grid x for each card slot, index 0 being the starting position; every snap target is
		/// read from here.
		/// </summary>
		List<float> RoleCenterPosXList = new List<float>();
		/// <summary>
		/// Starts as every role index below 100; the Init methods remove owned roles, leaving only
		/// the ones shown as locked.
		/// </summary>
		List<int> TotalRoleIndexList = new List<int>();

		/// <summary>
		/// Seconds a left or right button must stay pressed before continuous scrolling begins.
		/// </summary>
		public float m_holdTime = 0.5f;
		/// <summary>
		/// Starting speed for held scrolling; the grid moves by the square of the current speed
		/// each frame.
		/// </summary>
		public float m_scrollVelocityX = 1.0f;
		//滑动时速度的变化
		public float m_scrollRate = 0.02f;
		//点击左右按钮移动所到的位置比
		public float m_ClickGoNextRate = 0.2f;
		/// <summary>
		/// Coasting after a hold ends once the squared speed falls to this value or below.
		/// </summary>
		public float m_scrollSpeedDown = 1.0f;
		/// <summary>
		/// Pixels of the last drag delta that count as one card skipped after a quick drag.
		/// </summary>
		public float m_dragRate = 30.0f;

		/// <summary>
		/// Current held-scroll speed, reset to m_scrollVelocityX whenever a hold finishes.
		/// </summary>
		protected float m_scrollVelocityXTemp;

		public GameObject m_leftButton;
		public GameObject m_rightButton;
		protected bool m_bLeftButtonTouch;
		protected bool m_bLeftButtonHold;
		protected float m_leftButtonTouchTime;

		protected bool m_bRightButtonTouch;
		protected bool m_bRightButtonHold;
		protected float m_rightButtonTouchTime;

		private float cellSizeX;
		private float spacing;
		private float cellSizeY;

		/// <summary>
		/// Tracks the card nearest the grid. Its offset from the list index depends on the scan
		/// that set it (index plus 2 in the still-grid and quick-drag scans, plus 1 after
		/// coasting), and each use subtracts to match.
		/// </summary>
		private int roleCenterNum ;
		/// <summary>
		/// Target x read by LeftButtonClickMove and RightButtonClickMove.
		/// </summary>
		private float nextPosX;
		/// <summary>
		/// Only updated while the grid moves, so Update can tell when it has come to rest.
		/// </summary>
		private float previousGridPosX;
		private bool m_bIsScroll = false;
		private bool m_bIsDrag = false;
		/// <summary>
		/// Set by OnEndDrag and consumed once by the next Update, which snaps the grid.
		/// </summary>
		private bool m_bIsPosDirtyByDragSlowly = false;
		private bool m_bIsPosDirtyByDragQuickly = false;
		private Vector2 m_vecDragDelta;
		private bool m_bDragSlowly = false;
		private bool m_bDragQuickly = false;
		/// <summary>
		/// A drag counts as slow when the last event's horizontal delta is at most this x value.
		/// </summary>
		protected Vector2 _velocityDrag = new Vector2(3.0f, 0);
		/// <summary>
		/// True only when a try role with a nonzero try_num exists; it adds one card slot.
		/// </summary>
		private bool m_shouldShowTryRole = false;

		public override void Awake(){
			base.Awake();
		}

		private void Start () {
			m_scrollVelocityXTemp = m_scrollVelocityX;
			ValueMap rolePrefabMap = Global.g_DataManager().GetRolePrefabList();
			foreach(KeyValuePair<string, Value> entry in rolePrefabMap){
				if(entry.Value.AsInt() < 100){ //skip new roles, their index >= 100
					TotalRoleIndexList.Add(entry.Value.AsInt());
				}
			}
			InitItem();
		}

		public void InitItem(){
			roleNumber = TotalRoleIndexList.Count;
            // Only the first try_role entry is checked, and it must carry a nonzero try_num.
            ValueVector tryRoleList = Global.g_PlayerManager().PlayerRoleList["try_role"].AsValueVector();
            if(tryRoleList.Count > 0 && tryRoleList[0].AsValueMap().ContainsKey("try_num") && tryRoleList[0].AsValueMap()["try_num"].AsInt() != 0)
            {
                m_shouldShowTryRole = true;
                roleNumber++;
            }
			roleUnlockedNumbers = Global.g_PlayerManager().PlayerRoleList["own_role"].AsValueVector().Count;
			cellSizeX = m_objScrollRoleGrid.GetComponent<GridLayoutGroup>().cellSize.x;
			cellSizeY = m_objScrollRoleGrid.GetComponent<GridLayoutGroup>().cellSize.y;
			spacing = m_objScrollRoleGrid.GetComponent<GridLayoutGroup>().spacing.x;
			// Width fits every card plus the gaps between them: five cards of 200 with spacing 20
			// give 4*20 + 5*200 = 1080.
			Vector2 sizeDelta = new Vector2((roleNumber-1) * spacing + roleNumber * cellSizeX, cellSizeY);
			m_objScrollRoleGrid.GetComponent<RectTransform>().sizeDelta = sizeDelta;
			Vector2 sizeDeltaParent = gameObject.GetComponent<RectTransform>().sizeDelta;
			Vector3 localPosGrid = m_objScrollRoleGrid.GetComponent<RectTransform>().localPosition;
			// Shifts the grid by half the amount it is wider than this object; with a parent of
			// width 600, x becomes (1080 - 600) / 2 = 240.
			localPosGrid.x = (sizeDelta.x-sizeDeltaParent.x)*0.5f;
			m_objScrollRoleGrid.GetComponent<RectTransform>().localPosition = localPosGrid;

            // Cards appear in creation order because each one is appended as the grid's last
            // child. InitlockRole must come last, since it shows whatever the earlier calls left
            // in TotalRoleIndexList.
            if(m_shouldShowTryRole && Global.g_PlayerManager().SelectedTryRole)
            {
                InitTryRole();
                InitUnlockRole();
                InitlockRole();
            }else if(m_shouldShowTryRole && Global.g_PlayerManager().SelectedOwnRole)
            {
                InitCurrenOwnRole();
                InitTryRole();
                InitUnlockRole(true);
                InitlockRole();
            }else{
                InitCurrenOwnRole();
                InitUnlockRole(true);
                InitlockRole();
            }
			

			// Each slot is one cell plus one gap further left. Continuing the example: 240, 20,
			// -200, -420, -640.
			for (int i = 0; i < roleNumber; i++) {
				float x = localPosGrid.x - i*(spacing + cellSizeX);
				RoleCenterPosXList.Add(x);
			}
			roleCenterNum = 1;
		}

		protected void InitCurrenOwnRole(){
			ValueVector ownRoleList = Global.g_PlayerManager().PlayerRoleList["own_role"].AsValueVector();
			foreach (Value role in ownRoleList) {
				int roleid = role.AsValueMap()["roleid"].AsInt();
				if(roleid==Global.g_PlayerManager().roleIndex){
					GameObject objTriggerAnim = (GameObject)Instantiate(idleAnimPrefab);
					objTriggerAnim.transform.SetParent(m_objScrollRoleGrid.transform, false);
					int roleLevel = role.AsValueMap()["level"].AsInt();
					string objName = Global.g_DataManager().GetPrefabByIndex("RolePrefab", roleid);
					objTriggerAnim.GetComponent<RoleItem>().RoleID = roleid;
					objTriggerAnim.GetComponent<RoleItem>().RoleLevel = roleLevel;
					objTriggerAnim.name = objName;
					objTriggerAnim.transform.localScale = new Vector3(1,1,1);	
					// Removing the role keeps it from also appearing as a locked card.
					if(TotalRoleIndexList.Contains(roleid)){
						TotalRoleIndexList.Remove(roleid);
					}

				}
			}
		}

		protected void InitUnlockRole(bool showRolesButCurrenOwnRole = false){
			ValueVector ownRoleList = Global.g_PlayerManager().PlayerRoleList["own_role"].AsValueVector();
			List<ValueMap> ownRoleListTemp = new List<ValueMap>();
			foreach(Value role in ownRoleList)
			{
				// When the current role already has its own card, it is skipped here so it is not
				// shown twice.
				if(showRolesButCurrenOwnRole){
					int roleid = role.AsValueMap()["roleid"].AsInt();
					if(roleid==Global.g_PlayerManager().roleIndex){
						continue;
					}
					ownRoleListTemp.Add(role.AsValueMap());
				}else{
					ownRoleListTemp.Add(role.AsValueMap());
				}
			}
			// Owned roles are ordered by level, highest first; LINQ orderby is stable, so equal
			// levels keep their order from own_role.
			var queryUnlockedRole=from role in ownRoleListTemp
				orderby role["level"].AsInt() descending
					select role;
			queryUnlockedRole.ToList();
			if(showRolesButCurrenOwnRole){
				// Matches the one entry skipped above, so the loop below stays within
				// ownRoleListTemp.
				roleUnlockedNumbers--;
			}
			for (int i = 0; i < roleUnlockedNumbers; i++) {
				GameObject objTriggerAnim = (GameObject)Instantiate(idleAnimPrefab);
				objTriggerAnim.transform.SetParent(m_objScrollRoleGrid.transform, false);

				int roleId = queryUnlockedRole.ElementAt(i)["roleid"].AsInt();
				
				int roleLevel = queryUnlockedRole.ElementAt(i)["level"].AsInt();
				string objName = Global.g_DataManager().GetPrefabByIndex("RolePrefab", roleId);
				objTriggerAnim.GetComponent<RoleItem>().RoleID = roleId;
				objTriggerAnim.GetComponent<RoleItem>().RoleLevel = roleLevel;
				objTriggerAnim.name = objName;
				objTriggerAnim.transform.localScale = new Vector3(1,1,1);			//set all role item large
				if(TotalRoleIndexList.Contains(roleId)){
					TotalRoleIndexList.Remove(roleId);
				}
			}
		}

        protected void InitTryRole()
        {
            GameObject objTriggerAnim = (GameObject)Instantiate(idleAnimPrefab);
            objTriggerAnim.transform.SetParent(m_objScrollRoleGrid.transform, false);
            ValueVector tryRoleList = Global.g_PlayerManager().PlayerRoleList["try_role"].AsValueVector();

            // Only the first try role is shown, with its remaining try count.
            int roleId      = tryRoleList[0].AsValueMap()["roleid"].AsInt();
            int roleLevel   = tryRoleList[0].AsValueMap()["level"].AsInt();
            int roleTryNum  = tryRoleList[0].AsValueMap()["try_num"].AsInt();
            string objName = Global.g_DataManager().GetPrefabByIndex("RolePrefab", roleId);

            objTriggerAnim.GetComponent<RoleItem>().RoleID = roleId;
            objTriggerAnim.GetComponent<RoleItem>().RoleLevel = roleLevel;
            objTriggerAnim.GetComponent<RoleItem>().IsTryRole = true;
            objTriggerAnim.GetComponent<RoleItem>().TryNum = roleTryNum;
            objTriggerAnim.name = objName;
            objTriggerAnim.transform.localScale = new Vector3(1,1,1);			//set all role item large
        }

		protected void InitlockRole(){

			foreach (int unlockRoleIdex in TotalRoleIndexList) {
				int roleid = unlockRoleIdex;
				GameObject objTriggerAnim = (GameObject)Instantiate(idleAnimPrefab);
				objTriggerAnim.transform.SetParent(m_objScrollRoleGrid.transform, false);
				// Locked cards always show level 1.
				int roleLevel = 1;
				string objName = Global.g_DataManager().GetPrefabByIndex("RolePrefab", roleid);
				objTriggerAnim.GetComponent<RoleItem>().RoleID = roleid;
				objTriggerAnim.GetComponent<RoleItem>().RoleLevel = roleLevel;
				objTriggerAnim.GetComponent<RoleItem>().IsLocked = true;
				objTriggerAnim.name = objName;
				objTriggerAnim.transform.localScale = new Vector3(1,1,1);		
			}
		}

		public void ResetState(){
			// Searches every active RoleItem in the scene, not only those under the grid.
			RoleItem[] roleStateList = FindObjectsOfType<RoleItem>();
			foreach(RoleItem state in roleStateList){
				state.m_choose.SetActive(false);
			}
		}

		public void LeftButtonPress(){
			Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
			// Taps are ignored while the grid is still moving.
			if(m_bIsScroll)
				return;
			// The furthest left stop is index Count-3. Moving from nearest card k (stored as k+2)
			// to k+1 is allowed only while k+2 < Count-1.
			if (roleCenterNum < RoleCenterPosXList.Count - 1) {
				nextPosX = RoleCenterPosXList [roleCenterNum - 1];
				InvokeRepeating("LeftButtonClickMove", 0.0f, 0.02f);
			}
		}

		public void LeftButtonDown(){
			m_bLeftButtonTouch = true;
		}

		public void LeftButtonUp(){
			m_bLeftButtonTouch = false;
		}

		/// <summary>
		/// Each 0.02 s tick covers m_ClickGoNextRate of the remaining distance. Going from 20 to
		/// -200 at 0.2 leaves 176, then 140.8, and so on, falling below 0.1 after about 35 ticks,
		/// roughly 0.7 s.
		/// </summary>
		protected void LeftButtonClickMove(){
			Vector3 localPosGrid = m_objScrollRoleGrid.GetComponent<RectTransform>().localPosition;
			if (System.Math.Abs (localPosGrid.x - nextPosX) >= 0.1f) {
				localPosGrid.x -= (localPosGrid.x - nextPosX) * m_ClickGoNextRate;
				m_objScrollRoleGrid.GetComponent<RectTransform>().localPosition = localPosGrid;
			} else {
				CancelInvoke("LeftButtonClickMove");
			}
		}

		public void RightButtonPress(){
			Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
			if(m_bIsScroll)
				return;
			// roleCenterNum > 2 means the nearest card index is at least 1, and index
			// roleCenterNum-3 is the card one step right.
			if(roleCenterNum > 2){
				nextPosX = RoleCenterPosXList[roleCenterNum-3];
				InvokeRepeating("RightButtonClickMove", 0.0f, 0.02f);
			}
		}

		public void RightButtonDown(){
			m_bRightButtonTouch = true;
		}

		public void RightButtonUp(){
			m_bRightButtonTouch = false;
		}

		protected void RightButtonClickMove(){
			Vector3 localPosGrid = m_objScrollRoleGrid.GetComponent<RectTransform>().localPosition;
			if (System.Math.Abs (localPosGrid.x - nextPosX) >= 0.1f) {
				localPosGrid.x -= (localPosGrid.x - nextPosX) * m_ClickGoNextRate;
				m_objScrollRoleGrid.GetComponent<RectTransform>().localPosition = localPosGrid;
			} else {
				CancelInvoke("RightButtonClickMove");
			}
		}
		// Update is called once per frame
		void Update () {

			// Each frame runs in this order: button visibility, hold timing, held scrolling, rest
			// detection, the nearest-card scan, drag snapping, then the unlock reply. The early
			// returns below skip the later steps for that frame.
			Vector3 localPosGrid = m_objScrollRoleGrid.GetComponent<RectTransform>().localPosition;
			CheckLeftRightButtonState(localPosGrid);

			// A drag overrides any button press or hold that is in progress.
			if(m_bIsDrag){
					m_bLeftButtonTouch = false;
					m_bLeftButtonHold = false;
					m_bRightButtonTouch = false;
					m_bRightButtonHold = false;
			}
			if(m_bLeftButtonTouch){
				m_leftButtonTouchTime += Time.deltaTime;
				if(m_leftButtonTouchTime >= m_holdTime){
					m_bLeftButtonHold = true;
				}
			}else{
				m_leftButtonTouchTime = 0.0f;
			}

			if(m_bRightButtonTouch){
				m_rightButtonTouchTime += Time.deltaTime;
				if(m_rightButtonTouchTime >= m_holdTime){
					m_bRightButtonHold = true;
				}
			}else{
				m_rightButtonTouchTime = 0.0f;
			}
			
			// The hold flag stays set after release, so the grid coasts and decelerates until the
			// snap below clears it.
			if(m_bLeftButtonHold){
				CancelInvoke();
					// Needs at least three cards. Within 20 units of the last stop, the grid snaps
					// there and the hold ends.
					if(localPosGrid.x - RoleCenterPosXList[roleNumber-3] <= 20.0f){
						nextPosX = RoleCenterPosXList[roleNumber-3];
						InvokeRepeating("LeftButtonClickMove", 0.0f, 0.02f);
						m_scrollVelocityXTemp = m_scrollVelocityX;
						m_bLeftButtonHold = false;
						return;
					}else{

						// Holding keeps accelerating. With the defaults 1.0 and 0.02, the first
						// frame moves 1.02² ≈ 1.04 units, and after 50 frames the speed is 2.0,
						// moving 4 units per frame.
						if(m_bLeftButtonTouch){
							m_scrollVelocityXTemp += m_scrollRate;
							localPosGrid.x -= m_scrollVelocityXTemp * m_scrollVelocityXTemp;
							m_objScrollRoleGrid.GetComponent<RectTransform>().localPosition = localPosGrid;
						}else{
							// After release the speed drops by the same rate each frame. From 2.0
							// it reaches 1.0 after about 50 frames, which meets the default
							// m_scrollSpeedDown.
							m_scrollVelocityXTemp -= m_scrollRate;
							localPosGrid.x -= m_scrollVelocityXTemp * m_scrollVelocityXTemp;
							
							m_objScrollRoleGrid.GetComponent<RectTransform>().localPosition = localPosGrid;
							if(m_scrollVelocityXTemp * m_scrollVelocityXTemp <= m_scrollSpeedDown){
								m_bLeftButtonHold = false;
								m_scrollVelocityXTemp = m_scrollVelocityX;
								// Here i is incremented after the comparison, so nearest index k
								// is stored as k+1 and roleCenterNum-1 snaps to card k itself.
								int i = 1;
								foreach (float x in RoleCenterPosXList) {
									if (System.Math.Abs (localPosGrid.x - x) <= (cellSizeX + spacing) * 0.5f) {
										roleCenterNum = i;
									}
									i++;
								}
								if (roleCenterNum >= RoleCenterPosXList.Count - 1) {
									return;
								}
								nextPosX = RoleCenterPosXList [roleCenterNum - 1];
								InvokeRepeating ("LeftButtonClickMove", 0.0f, 0.02f);
							}
						}
					}
			}

			// Mirrors the left hold, moving x upward, with the limit at the first slot,
			// RoleCenterPosXList[0].
			if(m_bRightButtonHold){
				CancelInvoke();
					if(localPosGrid.x - RoleCenterPosXList[0] >= -20.0f){
						nextPosX = RoleCenterPosXList[0];
						InvokeRepeating("RightButtonClickMove", 0.0f, 0.02f);
						m_scrollVelocityXTemp = m_scrollVelocityX;
						m_bRightButtonHold = false;
						return;
					}else{

						if(m_bRightButtonTouch){
							m_scrollVelocityXTemp += m_scrollRate;
							localPosGrid.x += m_scrollVelocityXTemp * m_scrollVelocityXTemp;
							m_objScrollRoleGrid.GetComponent<RectTransform>().localPosition = localPosGrid;
						}else{
							m_scrollVelocityXTemp -= m_scrollRate;
							localPosGrid.x += m_scrollVelocityXTemp * m_scrollVelocityXTemp;
							m_objScrollRoleGrid.GetComponent<RectTransform>().localPosition = localPosGrid;
							if(m_scrollVelocityXTemp * m_scrollVelocityXTemp <= m_scrollSpeedDown){
								m_bRightButtonHold = false;
								m_scrollVelocityXTemp = m_scrollVelocityX;
								int i = 1;
								foreach (float x in RoleCenterPosXList) {
									if (System.Math.Abs (localPosGrid.x - x) <= (cellSizeX + spacing) * 0.5f) {
										roleCenterNum = i;
									}
									i++;
								}
								if (roleCenterNum <= 0) {
									return;
								}
								nextPosX = RoleCenterPosXList [roleCenterNum - 1];
								InvokeRepeating ("RightButtonClickMove", 0.0f, 0.02f);
							}
						}
					}
			}
			if(!m_bIsDrag){
				// Movement of more than 0.4 since the last recorded position counts as scrolling;
				// the rest check is skipped while a drag is in progress.
				if(System.Math.Abs(localPosGrid.x - previousGridPosX) <= 0.4f){
					m_bIsScroll = false;
				}else{
					m_bIsScroll = true;
					previousGridPosX = localPosGrid.x;
				}
			}
			if(!m_bIsScroll){
				// Here i is incremented before the comparison, so nearest index k is stored as
				// k+2, the form the tap handlers expect.
				int i = 1;
				foreach (float x in RoleCenterPosXList) {
					i ++;
					if(System.Math.Abs(localPosGrid.x - x) <= (cellSizeX + spacing) * 0.5f){
						roleCenterNum = i;
					}
				}
			}

			if(m_bIsPosDirtyByDragSlowly){
				m_bIsPosDirtyByDragSlowly = false;
				// k+2 becomes k+1, so the snap below returns the grid to card k, the card nearest
				// at the latest scan; out-of-range values leave the grid where it is.
				roleCenterNum =  roleCenterNum - 1;
				if(roleCenterNum <= 0 || roleCenterNum >= RoleCenterPosXList.Count -1){
					return;
				}
				nextPosX = RoleCenterPosXList[roleCenterNum-1];
				InvokeRepeating("LeftButtonClickMove", 0.0f, 0.02f);
			}
			
			if(m_bIsPosDirtyByDragQuickly){
				m_bIsPosDirtyByDragQuickly = false;
				int i = 1;
				foreach (float x in RoleCenterPosXList) {
					i ++;
					if(System.Math.Abs(localPosGrid.x - x) <=(cellSizeX + spacing) * 0.5f){
						roleCenterNum = i;
					}
				}
				// The cast truncates toward zero. A last delta of 75 with m_dragRate 30 gives 2.5,
				// so 2 cards. With nearest index 4 (stored as 6), the result is 6-1-2 = 3, and the
				// target is slot 2.
				float moveDis = m_vecDragDelta.x / m_dragRate;
				roleCenterNum =  roleCenterNum - 1 -(int)moveDis;
				// Clamping keeps the target between slot 0 and slot Count-3, the same stops the
				// buttons use.
				if(roleCenterNum <= 0){
					roleCenterNum = 1;
				}else if(roleCenterNum >= RoleCenterPosXList.Count - 1){
					roleCenterNum = RoleCenterPosXList.Count -2;
				}
				nextPosX = RoleCenterPosXList[roleCenterNum-1];
				InvokeRepeating("LeftButtonClickMove", 0.0f, 0.02f);
			}
			
			// Applies the server's new gold and token values, then turns the locked card whose
			// name matches CurrentUnlockRoleName into an upgrade button.
			if(Global.g_NetManager().newMessage(PROTOCOL.CMD_ROLE_UNLOCK)){
				ValueMap tmpVM = Singleton<NetManager>.getInstance().receiveMessage(PROTOCOL.CMD_ROLE_UNLOCK);
				Global.g_PlayerManager().PlayerInfoList["gold"] = tmpVM["gold"];
				Global.g_PlayerManager().PlayerInfoList["token"] = tmpVM["token"];
				
				RoleItem[] roleItems=m_objScrollRoleGrid.transform.GetComponentsInChildren<RoleItem>();
				foreach(RoleItem roleitem in roleItems){
					if(roleitem.name==CurrentUnlockRoleName&&roleitem.IsLocked){
						roleitem.SwitchLockToUpgradeButton();
					}
				}
				// Requests fresh player info after the unlock.
				Global.g_NetManager().sendMessage(PROTOCOL.CMD_SELF_INFO, null);
				Global.g_NetManager().NetStateNormal = true;
			}
		}

		/// <summary>
		/// Hands the drag type to Update, which snaps the grid on its next frame.
		/// </summary>
		public void OnEndDrag(PointerEventData eventData)
		{
			m_bIsDrag = false;
			if(m_bDragSlowly){
				m_bIsPosDirtyByDragSlowly = true;
				m_bIsPosDirtyByDragQuickly = false;
			}
			if(m_bDragQuickly){
				m_bIsPosDirtyByDragSlowly = false;
				m_bIsPosDirtyByDragQuickly = true;
			}
		}
		
		public void OnDrag(PointerEventData eventData)
		{
			m_vecDragDelta = eventData.delta;
			// Only the latest drag event decides: with the default threshold of 3, a final delta
			// of 3 or less is slow and anything larger is quick.
			if(_velocityDrag.x >= Mathf.Abs(eventData.delta.x)){
				m_bDragSlowly = true;
				m_bDragQuickly = false;
			}else{
				m_bDragSlowly = false;
				m_bDragQuickly = true;
			}
			m_bIsDrag = true; 
			// Stops any snap animation in progress so the drag alone moves the grid.
			CancelInvoke();
		}

		/// <summary>
		/// An arrow is made transparent and non-interactable within 20 units of its end stop: the
		/// left arrow at slot roleNumber-3, the right arrow at slot 0.
		/// </summary>
		protected void CheckLeftRightButtonState(Vector3 localPosGrid){
			if(localPosGrid.x - RoleCenterPosXList[roleNumber-3] <= 20.0f){
				Color inVisiblecolorleft = m_leftButton.GetComponent<Image>().color;
				inVisiblecolorleft.a = 0.0f;
				m_leftButton.GetComponent<Image>().color = inVisiblecolorleft;
				m_leftButton.GetComponent<Button>().interactable = false;
			}else{
				Color inVisiblecolorleft = m_leftButton.GetComponent<Image>().color;
				inVisiblecolorleft.a = 1.0f;
				m_leftButton.GetComponent<Image>().color = inVisiblecolorleft;
				m_leftButton.GetComponent<Button>().interactable = true;
			}

			if(localPosGrid.x - RoleCenterPosXList[0] >= -20.0f){
				Color inVisiblecolorright = m_rightButton.GetComponent<Image>().color;
				inVisiblecolorright.a = 0.0f;
				m_rightButton.GetComponent<Image>().color = inVisiblecolorright;
				m_rightButton.GetComponent<Button>().interactable = false;
			}else{
				Color inVisiblecolorright = m_rightButton.GetComponent<Image>().color;
				inVisiblecolorright.a = 1.0f;
				m_rightButton.GetComponent<Image>().color = inVisiblecolorright;
				m_rightButton.GetComponent<Button>().interactable = true;
			}
		}

		public void BackButtonPress(){
			Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
			Global.g_UIScene().ShowPrepareLayer();
		}
	}
}
