using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


namespace ObviVia
{
	public class GameItemDemonstrateLayer : MonoSingleton<GameItemDemonstrateLayer>, IDragHandler
	{ 
		public GameObject _objTextTips;
		public GameObject _objVedioPos;

		public GameObject _objScrollGameItem;
		public GameObject _objScrollGameItemGrid;
		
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
		
		private List<ValueMap> m_gameitemList = new List<ValueMap>();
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
			InitGameItem();
		}

		protected void InitGameItem()
		{
			m_gameitemInfoList = Global.g_DataManager ().GetGameItemListFromHelpConfig ();
			m_skillInfoList = Global.g_DataManager ().GetSkillListFromHelpConfig ();
			
			
			int gameitemCount = m_gameitemInfoList.Count;
			Debug.Log("GameItem count is : " + gameitemCount);
			
			_objScrollGameItem.GetComponent<RectTransform>().anchorMax= new Vector2(0.5f, 0.5f);
			_objScrollGameItem.GetComponent<RectTransform>().anchorMin= new Vector2(0.5f, 0.5f);
			
			_objScrollGameItemGrid.GetComponent<RectTransform>().anchorMax= new Vector2(0.5f, 0.5f);
			_objScrollGameItemGrid.GetComponent<RectTransform>().anchorMin= new Vector2(0.5f, 0.5f);
			
			float cellLength =  _objScrollGameItemGrid.GetComponent<GridLayoutGroup>().cellSize.x;
			float cellWidth =  _objScrollGameItemGrid.GetComponent<GridLayoutGroup>().cellSize.y;
			float spaceLength = _objScrollGameItemGrid.GetComponent<GridLayoutGroup>().spacing.x;
			
			Vector2 targetWidthAndHeight = new Vector2((gameitemCount-1)*spaceLength + gameitemCount*cellLength, cellWidth);
			_objScrollGameItemGrid.GetComponent<RectTransform>().sizeDelta = targetWidthAndHeight;
			
			m_deltaXMove = cellLength + spaceLength;
			
			Vector2 boundWidthAndHeight = _objScrollGameItem.GetComponent<RectTransform>().sizeDelta;
			
			Vector3 posGrid = _objScrollGameItemGrid.GetComponent<RectTransform>().localPosition;
			posGrid.x = (boundWidthAndHeight.x - targetWidthAndHeight.x)*0.5f;
			m_moveMaxXRight = posGrid.x;
			m_moveMaxXLeft = -posGrid.x;

			if (posGrid.x > 0) {
				posGrid.x = 0;
				_objScrollGameItemGrid.GetComponent<RectTransform>().sizeDelta = boundWidthAndHeight;
				_objScrollGameItemGrid.GetComponent<RectTransform>().localPosition = posGrid;
			} 
			else {
				posGrid.x = -posGrid.x;
				_objScrollGameItemGrid.GetComponent<RectTransform>().localPosition = posGrid;
			}

			List<ValueMap> tempReadList = new List<ValueMap>();
			List<ValueMap> tempNoReadList = new List<ValueMap>();
			int i = 0;
			foreach (Value item in m_gameitemInfoList) {
				if (Global.g_LocalDataManager().gameData._infoHelpGameItemRead[i]) {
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
				m_gameitemList.Add(itemMap);
			}
			foreach (ValueMap itemMap in tempReadList) {
				m_gameitemList.Add(itemMap);
			}

			for (int j = 0; j < gameitemCount; j++) {
				string predabName = "Prefabs/UI/Help/icon_item/";
				string itemName = m_gameitemList[j]["Name"].AsString();
				string itemImage = "Str_Help_Item_" + itemName + "_Desc";
				string itemDescKey = m_gameitemList[j]["Desc"].AsString();
				
				GameObject obj = GameObject.Instantiate(Resources.Load(predabName + itemImage)) as GameObject;
				obj.transform.SetParent(_objScrollGameItemGrid.transform, false);
				obj.GetComponent<ItemGameItemDemo>().Readindex = m_gameitemList[j]["index"].AsInt();
				obj.GetComponent<ItemGameItemDemo>().IsRead = m_gameitemList[j]["isRead"].AsBool();
				obj.GetComponent<ItemGameItemDemo>().Orderindex = j;
				obj.GetComponent<ItemGameItemDemo>().ItemName = itemName;
				obj.GetComponent<ItemGameItemDemo>().ItemDescKey = itemDescKey;
				obj.GetComponent<ItemGameItemDemo>().IDSendToServer = m_gameitemList[j]["ID"].AsInt();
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
				if (item.GetComponent<ItemGameItemDemo>()._objIconSelect.activeSelf){
					item.GetComponent<ItemGameItemDemo>()._objIconSelect.SetActive(false);
				}
			}
		}

		public void ResetVedioTitle(String skillName)
		{
			_objTextTips.GetComponent<Text> ().text = skillName;
		}

		public void PlayAnimation(String itemName)
		{
			Debug.Log("now ready to play -- " + itemName);
			if (null != _objPrefabAnimation) {
				GameObject.Destroy (_objPrefabAnimation);
			}
			
			_objPrefabAnimation = GameObject.Instantiate(Resources.Load("Prefabs/UI/Help/Help_gameitem_" + itemName)) as GameObject;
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
			_objScrollGameItemGrid.GetComponent<RectTransform>().localPosition= Vector3.MoveTowards(_objScrollGameItemGrid.GetComponent<RectTransform>().localPosition , m_TargetPosMove, 5f);
			if (_objScrollGameItemGrid.GetComponent<RectTransform>().localPosition == m_TargetPosMove) {
				CancelInvoke("MoveGrid");
			}
		}
		
		public void SkillButtonPressed()
		{
			Singleton<SoundManager>.getInstance().PlayUIButtonSound (UISoundButton.UI_CLICK_NORMAL);
			Global.g_UIScene().ShowHelSkillDemonpLayer ();
		}

		public void LeftButtonPressed()
		{
			Singleton<SoundManager>.getInstance().PlayUIButtonSound (UISoundButton.UI_CLICK_NORMAL);
			Vector3 pos = _objScrollGameItemGrid.GetComponent<RectTransform> ().localPosition;
			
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
			Vector3 pos = _objScrollGameItemGrid.GetComponent<RectTransform> ().localPosition;
			
			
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
