/*
 * Drives one selectable entry in the game-item demo list. Its values come in through the
 * properties. Awake and Start show or hide the "new" badge from IsRead, and Start looks up the
 * localized description and selects the entry whose Orderindex is 0. Selecting an entry, from
 * Start or a press, plays its animation and title on the shared GameItemDemonstrateLayer and shows
 * the selection icon. On the first selection it also clears the badge and saves that read flag
 * locally. Every selection then refreshes the red-point count and sends CMD_VIEW_DEMO with the
 * entry's id.
 */
using UnityEngine;
using UnityEngine.UI;
using pb;

namespace ObviVia 
{
	public class ItemGameItemDemo : MonoBehaviour
	{
		
		private string _itemName;
		
		private string _itemDescKey;
		
		private int _orderindex;
		
		private bool _isRead =false;
		
		private int _readindex;
		
		private int _IDSendToServer;
		
		public GameObject _objIconSelect;
		
		public GameObject _objIconNew;
		
		private string m_descContent;
		
		/// <summary>
		/// Stays false until Start finishes, so the selection that Start makes for the entry with
		/// Orderindex 0 plays no click sound, while later presses do.
		/// </summary>
		private bool showSoundEffect;
		public string ItemName{
			set{_itemName = value;}
			get{return _itemName;}
		}
		public string ItemDescKey{
			set{_itemDescKey = value;}
			get{return _itemDescKey;}
		}
		public int Orderindex{
			set{_orderindex = value;}
			get{return _orderindex;}
		}
		
		public bool IsRead{
			set{_isRead = value;}
			get{return _isRead;}
		}
		public int Readindex{
			set{_readindex = value;}
			get{return _readindex;}
		}
		public int IDSendToServer{
			set{_IDSendToServer = value;}
			get{return _IDSendToServer;}
		}
		
		
		void Awake(){
			if(IsRead){
				_objIconNew.SetActive(false);
			}
			else{
				_objIconNew.SetActive(true);
			}
		}
		// Use this for initialization
		void Start () {
			m_descContent =	Global.g_LocalizationManager().GetValueByKey(ItemDescKey);
			if(IsRead){
				_objIconNew.SetActive(false);
			}
			else{
				_objIconNew.SetActive(true);
			}
			if(Orderindex == 0){
				IconGameItemPressed();
			}
			
			showSoundEffect = true;
			
			Debug.Log("ID: "+IDSendToServer+" , Name :"+ItemName);
		
		}
		
		// Update is called once per frame
		void Update () {
		}
		
		public void IconGameItemPressed(){
			
	
			if(showSoundEffect){
				Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
			}
			MonoSingleton<GameItemDemonstrateLayer>.Instance.PlayAnimation(ItemName);
			MonoSingleton<GameItemDemonstrateLayer>.Instance.ResetVedioTitle(m_descContent);
			MonoSingleton<GameItemDemonstrateLayer>.Instance.ResetSeletState();
			
			_objIconSelect.SetActive(true);	
			
			// Because the badge is hidden here, the read flag is written and Save runs only on the
			// first selection. Readindex must be a valid index into _infoHelpGameItemRead.
			if(_objIconNew.activeSelf){
				_objIconNew.SetActive(false);
				Global.g_LocalDataManager().gameData._infoHelpGameItemRead[Readindex] = true;
				Global.g_LocalDataManager().Save();
			}
			MonoSingleton<GameItemDemonstrateLayer>.Instance.ResetRedpoinNum();
			
			ValueMap values = new ValueMap();
			values["id"] = new Value(IDSendToServer);
			
			Singleton<NetManager>.getInstance().sendMessage(PROTOCOL.CMD_VIEW_DEMO,values);
			
		
		}
	}
}
