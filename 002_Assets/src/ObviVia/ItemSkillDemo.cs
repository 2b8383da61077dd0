/*
 * Drives one selectable entry in the skill demo list, fed through its properties. Awake and Start
 * set the "new" badge from IsRead, and Start resolves the localized description and selects the
 * entry with Orderindex 0. IconSkillPressed drives the shared GameSkillDemonstrateLayer with this
 * skill's animation and title and shows the selection icon. Only on the first selection does it
 * clear the badge and persist the read flag. On every selection it updates the red-point count and
 * reports the id to the server with CMD_VIEW_DEMO.
 */
using UnityEngine;
using UnityEngine.UI;
using pb;

namespace ObviVia 
{
	public class ItemSkillDemo : MonoBehaviour
	{
		
		private string _skillnName;
		
		private string _skillDescKey;
		
		private int _orderindex;
		
		private bool _isRead =false;
		
		private int _readindex;
		
		private int _IDSendToServer;
		
		public GameObject _objIconSelect;
		
		public GameObject _objIconNew;
		
		private string m_descContent;
		
		/// <summary>
		/// Set to true only at the end of Start, so the selection made automatically for Orderindex
		/// 0 is silent.
		/// </summary>
		private bool showSoundEffect;
		public string SkillnName{
			set{_skillnName = value;}
			get{return _skillnName;}
		}
		public string SkillDescKey{
			set{_skillDescKey = value;}
			get{return _skillDescKey;}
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
		
		
		/// <summary>
		/// When the object is active at instantiation, Awake runs before its creator can set
		/// IsRead, so it sees false. Start repeats the check once the properties are set.
		/// </summary>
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
			m_descContent =	Global.g_LocalizationManager().GetValueByKey(SkillDescKey);
			if(IsRead){
				_objIconNew.SetActive(false);
			}
			else{
				_objIconNew.SetActive(true);
			}
			if(Orderindex == 0){
				IconSkillPressed();
			}
			
			showSoundEffect = true;
			
			Debug.Log("ID: "+IDSendToServer+" , Name :"+SkillnName);
		
		}
		
		// Update is called once per frame
		void Update () {
		}
		
		public void IconSkillPressed(){
			
			
			if(showSoundEffect){
				Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
			}
			MonoSingleton<GameSkillDemonstrateLayer>.Instance.PlayAnimation(SkillnName);
			MonoSingleton<GameSkillDemonstrateLayer>.Instance.ResetVedioTitle(m_descContent);
			MonoSingleton<GameSkillDemonstrateLayer>.Instance.ResetSeletState();
			
			_objIconSelect.SetActive(true);	
			
			// The badge state acts as the "first view" test: later presses skip the
			// _infoHelpSkillRead write and the Save, and Readindex must be inside that array.
			if(_objIconNew.activeSelf){
				_objIconNew.SetActive(false);
				Global.g_LocalDataManager().gameData._infoHelpSkillRead[Readindex] = true;
				Global.g_LocalDataManager().Save();
			}
			MonoSingleton<GameSkillDemonstrateLayer>.Instance.ResetRedpoinNum();
			ValueMap values = new ValueMap();
			values["id"] = new Value(IDSendToServer);
			
			Singleton<NetManager>.getInstance().sendMessage(PROTOCOL.CMD_VIEW_DEMO,values);
			
			
		
		}
	}
}
