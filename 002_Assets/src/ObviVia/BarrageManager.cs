/*
 * A scene-wide singleton keeps first-in, first-out queues of barrage and red-bonus entries fed by
 * server replies. Start begins a timed barrage-list request, while the two red-bonus requests are
 * sent only when callers ask for them. Update polls the network manager each frame and appends
 * each reply's entries to the matching queue. Red-bonus replies go to one of two queues, chosen by
 * whether the next scene is "UIScene". The Get methods remove and return entries from the front of
 * a queue, and ResetManager empties every list.
 */
using System.Collections.Generic;

namespace ObviVia
{
	public class BarrageManager : MonoSingleton<BarrageManager>
	{
		List<string> m_recordList = new List<string>();

		/// <summary>
		/// Seconds between barrage-list requests; InvokeRepeating reads it once in Start, so later
		/// changes do not alter the period.
		/// </summary>
		public float _timeRequestDelta = 20;
		List<ValueMap> _barrageListRequestFromServer = new List<ValueMap>();
		List<ValueMap> _redBonusListRequestFromServer = new List<ValueMap>();
		//服务器返回的红包列表 处理场景ui
		List<ValueMap> _redBonusListRequestFromServerForUIScene = new List<ValueMap>();

		public List<string> RecordList{
			get{
				return m_recordList;
			}
			set{
				m_recordList = value;
			}
		}
		public List<ValueMap> BarrageListRequestFromServer{
			get{
				return _barrageListRequestFromServer;
			}
			set{
				_barrageListRequestFromServer = value;
			}
		}

		public List<ValueMap> RedBonusListRequestFromServer{
			get{
				return _redBonusListRequestFromServer;
			}
			set{
				_redBonusListRequestFromServer = value;
			}
		}


		public List<ValueMap> RedBonusListRequestFromServerForUIScene{
			get{
				return _redBonusListRequestFromServerForUIScene;
			}
			set{
				_redBonusListRequestFromServerForUIScene = value;
			}
		}

		public override void Awake ()
		{
			base.Awake ();
		}

		void Start(){
			this.gameObject.name = "BarrageManager";

			// The method is called by its string name, so renaming it stops the polling without a
			// compile error; a delay of 0 sends the first request at once.
			InvokeRepeating ("RequsetBarrageListFromServer",0,_timeRequestDelta);
		}

		void Update ()
		{
			// Entries are appended in arrival order, and GetBrragesFromList takes from the front,
			// so the oldest barrage is served first.
			if(Global.g_NetManager ().newMessage(pb.PROTOCOL.CMD_GET_BARRAGE_LIST)){
				ValueMap valuemap = Global.g_NetManager ().receiveMessage (pb.PROTOCOL.CMD_GET_BARRAGE_LIST);
				ValueVector barrage_list = valuemap["barrage_list"].AsValueVector();
				foreach(Value val in barrage_list){
					BarrageListRequestFromServer.Add(val.AsValueMap());
				}
			}

			if(Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_GET_RED_BONUS_LIST)){
				// The queue is chosen when the reply arrives, from the scene about to load, not
				// from which request method was used.
				if("UIScene" != EmptyScene.NextGameSceneName)
				{
					ValueMap valuemap = Global.g_NetManager ().receiveMessage (pb.PROTOCOL.CMD_GET_RED_BONUS_LIST);
					ValueVector barrage_list = valuemap["red_bonus_list"].AsValueVector();
					// Each received bonus lowers the game layer's MaxBonusCount; for example, 10
					// with 3 received becomes 7.
					Global.g_GameLayer().MaxBonusCount -= barrage_list.Count;
					foreach(Value val in barrage_list){
						_redBonusListRequestFromServer.Add(val.AsValueMap());
					}
				}
				else
				{
					ValueMap valuemap = Global.g_NetManager ().receiveMessage (pb.PROTOCOL.CMD_GET_RED_BONUS_LIST);
					ValueVector list = valuemap["red_bonus_list"].AsValueVector();
					foreach(Value val in list){
						_redBonusListRequestFromServerForUIScene.Add(val.AsValueMap());
					}
				}


			}
		}

		protected void RequsetBarrageListFromServer()
		{
			Global.g_NetManager ().sendMessage (pb.PROTOCOL.CMD_GET_BARRAGE_LIST,null);
		}

		public void RequestBonusListFromServer(int bonusCount)
		{
			ValueMap para_map = new ValueMap();
			para_map ["num"] = new Value (bonusCount);
			Global.g_NetManager ().sendMessage (pb.PROTOCOL.CMD_GET_RED_BONUS_LIST,para_map);
		}

		public void RequestBonusListFromServerInUIScene(int bonusCount)
		{
			ValueMap para_map = new ValueMap();
			para_map ["num"] = new Value (bonusCount);
			para_map["is_run"] = new Value(false);
			Global.g_NetManager ().sendMessage (pb.PROTOCOL.CMD_GET_RED_BONUS_LIST,para_map);
		}

		/// <summary>
		/// Takes min(number, count) entries from the front of the UI-scene queue; with 5 queued,
		/// number 3 returns the first 3 and leaves 2, while number 8 returns all 5. An empty queue
		/// gives an empty list for a positive number and null otherwise.
		/// </summary>
		public List<ValueMap> GetRedBonusBrragesUISceneFromList(int number)
		{
			int counter = RedBonusListRequestFromServerForUIScene.Count; 
			if(number>counter)
			{
			}
			else if(counter==0)
			{
				return null;
			}
			int movePutNmuber = counter>number?number:counter;
			List<ValueMap> barrage_list = RedBonusListRequestFromServerForUIScene.GetRange(0, movePutNmuber);
			RedBonusListRequestFromServerForUIScene.RemoveRange(0, movePutNmuber);
			return barrage_list;
		}

		/// <summary>
		/// Same front-removal rule as the UI-scene method, applied to the barrage queue.
		/// </summary>
		public List<ValueMap> GetBrragesFromList(int number)
		{
			int counter = BarrageListRequestFromServer.Count; 
			if(number>counter)
			{
			}
			else if(counter==0)
			{
				return null;
			}
			int movePutNmuber = counter>number?number:counter;
			List<ValueMap> barrage_list = BarrageListRequestFromServer.GetRange(0, movePutNmuber);
			BarrageListRequestFromServer.RemoveRange(0,movePutNmuber);
			return barrage_list;
		}

		public void AddBarrageToList(ValueMap barrageItem)
		{
			// Inserting at index 0 makes this item the next one GetBrragesFromList returns, ahead
			// of server entries.
			_barrageListRequestFromServer.Insert (0,barrageItem);
		}

		/// <summary>
		/// Removes only the leading run of entries that have salt_userid; for example, [salt, salt,
		/// plain, salt] loses the first two and keeps the last.
		/// </summary>
		public void RemoveSaltFromList()
		{
			int salt_num = 0;
			foreach(ValueMap item in _barrageListRequestFromServer)
			{
				if(item.ContainsKey("salt_userid"))
				{
					salt_num++;
				}
				else
				{
					break;
				}
			}
			if (salt_num !=0)
			{
				_barrageListRequestFromServer.RemoveRange (0,salt_num);
			}

		}

		public List<ValueMap> GetRedBonusFromList(int number)
		{

			// In single version, number placeholder bonuses are appended before the pop, so the
			// request is always filled; older queued entries come out first.
			if(Global.g_PlayerManager().singleVersion)
			{
				for(int i = 0;i<number;i++)
				{
					ValueMap vm=new ValueMap();
					vm["userid"]=new Value(0);
					vm["red_bonus_id"]=new Value(10101);
					vm["barrage_content"] = new Value("bonus");
					vm["font_color"] = new Value(2);
					vm["font_size"] = new Value(2);
					_redBonusListRequestFromServer.Add(vm);
				}
			}
			int counter = _redBonusListRequestFromServer.Count; 
			if(number>counter)
			{
			}
			else if(counter==0)
			{
				return null;
			}
			int movePutNmuber = counter>number?number:counter;
			List<ValueMap> barrage_list = _redBonusListRequestFromServer.GetRange(0, movePutNmuber);
			_redBonusListRequestFromServer.RemoveRange(0,movePutNmuber);
			return barrage_list;
		}

		public void AddRecord(string str){
			m_recordList.Add (str);
		}

		/// <summary>
		/// Clears all four lists, but the repeating barrage request keeps running.
		/// </summary>
		public void ResetManager(){
			m_recordList.Clear ();
			_barrageListRequestFromServer.Clear();
			_redBonusListRequestFromServer.Clear();
			_redBonusListRequestFromServerForUIScene.Clear();
		}
	}
}
