using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace ObviVia
{
	public class GameSkillDemonstrateLayer : MonoSingleton<GameSkillDemonstrateLayer>, IDragHandler
	{ 
		public GameObject _objTextTips;
		public GameObject _objVedioPos;
		public GameObject _objScrollSkillItem;
		public GameObject _objScrollSkillItemGrid;
		
		public GameObject _objRedpointBgSkill;
		public GameObject _objRedpointTextSkill;
		public GameObject _objRedpointBgItem;
		public GameObject _objRedpointTextItem;
		
		private float m_deltaXMove;
		private Vector3 m_TargetPosMove;
		private float m_moveMaxXLeft;
		private float m_moveMaxXRight;
		
		private ValueVector m_gameitemInfoList;
		private ValueVector m_skillInfoList;
		
		private List<ValueMap> m_skillList = new List<ValueMap>();
		private GameObject _objPrefabAnimation;
		
		private List<GameObject> m_items = new List<GameObject>();
		
		public override void Awake()
		{
			base.Awake();
			_objRedpointBgSkill.SetActive(false);
			_objRedpointTextSkill.SetActive(false);
			_objRedpointBgItem.SetActive(false);
			_objRedpointTextItem.SetActive(false);
		}

		// Use this for initialization
		void Start ()
		{
			InitSkillItem();
		}

		protected void InitSkillItem()
		{
			m_gameitemInfoList = Global.g_DataManager ().GetGameItemListFromHelpConfig ();
			m_skillInfoList = Global.g_DataManager ().GetSkillListFromHelpConfig ();
			
			
			int skillCount = m_skillInfoList.Count;
			Debug.Log("SkillItem count is : " + skillCount);
			
			_objScrollSkillItem.GetComponent<RectTransform>().anchorMax= new Vector2(0.5f, 0.5f);
			_objScrollSkillItem.GetComponent<RectTransform>().anchorMin= new Vector2(0.5f, 0.5f);
			
			_objScrollSkillItemGrid.GetComponent<RectTransform>().anchorMax= new Vector2(0.5f, 0.5f);
			_objScrollSkillItemGrid.GetComponent<RectTransform>().anchorMin= new Vector2(0.5f, 0.5f);
			
			float cellLength =  _objScrollSkillItemGrid.GetComponent<GridLayoutGroup>().cellSize.x;
			float cellWidth =  _objScrollSkillItemGrid.GetComponent<GridLayoutGroup>().cellSize.y;
			float spaceLength = _objScrollSkillItemGrid.GetComponent<GridLayoutGroup>().spacing.x;
			
			Vector2 targetWidthAndHeight = new Vector2((skillCount-1)*spaceLength + skillCount*cellLength, cellWidth);
			_objScrollSkillItemGrid.GetComponent<RectTransform>().sizeDelta = targetWidthAndHeight;
			
			m_deltaXMove = cellLength + spaceLength;
			
			Vector2 boundWidthAndHeight = _objScrollSkillItem.GetComponent<RectTransform>().sizeDelta;
			
			Vector3 posGrid = _objScrollSkillItemGrid.GetComponent<RectTransform>().localPosition;
			posGrid.x = (boundWidthAndHeight.x - targetWidthAndHeight.x)*0.5f;
			m_moveMaxXRight = posGrid.x;
			m_moveMaxXLeft = -posGrid.x;
			
			if (posGrid.x > 0) {
				posGrid.x = 0;
				_objScrollSkillItemGrid.GetComponent<RectTransform>().sizeDelta = boundWidthAndHeight;
				_objScrollSkillItemGrid.GetComponent<RectTransform>().localPosition = posGrid;
			} 
			else {
				posGrid.x = -posGrid.x;
				_objScrollSkillItemGrid.GetComponent<RectTransform>().localPosition = posGrid;
			}
			
			
			List<ValueMap> tempReadList = new List<ValueMap>();
			List<ValueMap> tempNoReadList = new List<ValueMap>();
			int i = 0;
			foreach (Value item in m_skillInfoList) {
				if (Global.g_LocalDataManager().gameData._infoHelpSkillRead[i]) {
					item.AsValueMap()["isRead"] = new Value(true);
					item.AsValueMap()["index"] = new Value(i);
					tempReadList.Add(item.AsValueMap());
				}
				else {
					item.AsValueMap()["isRead"] = new Value(false);
					item.AsValueMap()["index"] = new Value(i);
					tempNoReadList.Add(item.AsValueMap());
				}
				i++;
			}
			
			foreach (ValueMap itemMap in tempNoReadList) {
				m_skillList.Add(itemMap);
			}
			foreach (ValueMap itemMap in tempReadList) {
				m_skillList.Add(itemMap);
			}
			
			for (int j = 0; j < skillCount; j++) {
				string predabName = "Prefabs/UI/RoleChooseLayer/icon_skill/";
				string skillName = m_skillList[j]["Name"].AsString();
				string itemImage = "icon_skill_" + skillName;
				string skillDescKey = m_skillList[j]["Desc"].AsString();
				
				GameObject obj = GameObject.Instantiate(Resources.Load(predabName + itemImage)) as GameObject;
				obj.transform.SetParent(_objScrollSkillItemGrid.transform, false);
				obj.GetComponent<ItemSkillDemo>().Readindex = m_skillList[j]["index"].AsInt();
				obj.GetComponent<ItemSkillDemo>().IsRead = m_skillList[j]["isRead"].AsBool();
				obj.GetComponent<ItemSkillDemo>().Orderindex = j;
				obj.GetComponent<ItemSkillDemo>().SkillnName = skillName;
				obj.GetComponent<ItemSkillDemo>().SkillDescKey = skillDescKey;
				obj.GetComponent<ItemSkillDemo>().IDSendToServer = m_skillList[j]["ID"].AsInt();
				m_items.Add(obj);//加到列表中。
			}
		}
		
		// Update is called once per frame
		void Update ()
		{
			
		}
		

		public void ResetRedpoinNum()
		{
			int skillReadNum = 0;
			for (int j = 0; j < m_skillInfoList.Count; j++) {
				if(!Global.g_LocalDataManager().gameData._infoHelpSkillRead[j]){
					skillReadNum++;
				}
			}
			
			if (skillReadNum > 0) {
				_objRedpointBgSkill.SetActive(true);
				_objRedpointTextSkill.SetActive(true);
				_objRedpointTextSkill.GetComponent<Text>().text = skillReadNum.ToString();
			} else {
				_objRedpointBgSkill.SetActive(false);
				_objRedpointTextSkill.SetActive(false);
			}
			
			int skillItemNum = 0;
			for (int j = 0; j < m_gameitemInfoList.Count; j++) {
				if(!Global.g_LocalDataManager().gameData._infoHelpGameItemRead[j]){
					skillItemNum++;
				}
			}
			
			if (skillItemNum > 0) {
				_objRedpointBgItem.SetActive(true);
				_objRedpointTextItem.SetActive(true);
				_objRedpointTextItem.GetComponent<Text>().text = skillItemNum.ToString();
			} else {
				_objRedpointBgItem.SetActive(false);
				_objRedpointTextItem.SetActive(false);
			}
			
			
			Global.g_UIScene().CurrentNaviLayer.GetComponentInChildren<NavigationLayer>().SetRedpointHelp(skillItemNum + skillReadNum);
		}
		
		public void ResetSeletState()
		{
			foreach (GameObject item in m_items) {
				if (item.GetComponent<ItemSkillDemo>()._objIconSelect.activeSelf){
					item.GetComponent<ItemSkillDemo>()._objIconSelect.SetActive(false);
				}
			}
		}

		public void ResetVedioTitle(String skillName)
		{
			_objTextTips.GetComponent<Text> ().text = skillName;
		}

		public void PlayAnimation(String skillName)
		{
			Debug.Log("now ready to play -- " + skillName);
			if (null != _objPrefabAnimation) {
				GameObject.Destroy (_objPrefabAnimation);
			}
			
			_objPrefabAnimation = GameObject.Instantiate(Resources.Load("Prefabs/UI/Help/Help_GameSkill_" + skillName)) as GameObject;
			_objPrefabAnimation.transform.SetParent(_objVedioPos.transform, false);
			if(null != _objPrefabAnimation.GetComponent<Animator>() && !_objPrefabAnimation.GetComponent<Animator>().enabled){
				_objPrefabAnimation.GetComponent<Animator>().enabled = true;
				_objPrefabAnimation.SetActive(false);
				_objPrefabAnimation.SetActive(true);
			}
		}

		public void OnDrag(PointerEventData eventData){
			if (IsInvoking("MoveGrid")) {
				CancelInvoke("MoveGrid");
			}
		}
		
		protected void MoveGrid(){
			_objScrollSkillItemGrid.GetComponent<RectTransform>().localPosition= Vector3.MoveTowards(_objScrollSkillItemGrid.GetComponent<RectTransform>().localPosition , m_TargetPosMove, 5f);
			if (_objScrollSkillItemGrid.GetComponent<RectTransform>().localPosition == m_TargetPosMove) {
				CancelInvoke("MoveGrid");
			}
		}
		
		public void GameItemButtonPressed()
		{
			Singleton<SoundManager>.getInstance().PlayUIButtonSound (UISoundButton.UI_CLICK_NORMAL);
			Global.g_UIScene().ShowHelpGameItemDemonLayer();
		}

		public void LeftButtonPressed()
		{
			Singleton<SoundManager>.getInstance().PlayUIButtonSound (UISoundButton.UI_CLICK_NORMAL);
			Vector3 pos = _objScrollSkillItemGrid.GetComponent<RectTransform> ().localPosition;
			
			if (m_moveMaxXLeft > pos.x) {
				pos.x = pos.x + m_deltaXMove;
				if(pos.x > m_moveMaxXLeft){
					pos.x = m_moveMaxXLeft;
				}
				m_TargetPosMove = pos;
				
				InvokeRepeating("MoveGrid", 0, 0.01f);
			}
		}
		
		public void RightButtonPressed()
		{
			Singleton<SoundManager>.getInstance().PlayUIButtonSound (UISoundButton.UI_CLICK_NORMAL);
			Vector3 pos = _objScrollSkillItemGrid.GetComponent<RectTransform> ().localPosition;
			
			
			if (m_moveMaxXRight < pos.x) {
				pos.x = pos.x - m_deltaXMove;
				if(pos.x < m_moveMaxXRight){
					pos.x = m_moveMaxXRight;
				}
				m_TargetPosMove = pos;
				
				InvokeRepeating("MoveGrid", 0, 0.01f);
			}
		}
		
		public void ClosedButtonPressed()
		{ 
			Global.g_UIScene().BackFromCurrentLayer ();
		}
	}
}
