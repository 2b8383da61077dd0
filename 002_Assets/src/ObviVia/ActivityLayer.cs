/*
 * Builds and drives an activity panel. On start it asks the server for the current time, and when
 * that reply arrives Update calls InitActivityItems, which filters the configured activities,
 * orders them and fills the left list with one row each. InitTasks then fills the right list with
 * the chosen activity's tasks, its description, date range and countdown. Update also handles
 * reward-claim replies: it writes the new currencies into the player data, marks the task over and
 * refreshes red-point counts. The filtered list and currentServerTime are shared state, so
 * InitActivityItems must run after the time is known and before CountCangetNumTasksByID or
 * InitTasks are used.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObviVia
{
    public class ActivityLayer : MonoSingleton<ActivityLayer> {

        public	GameObject _objPrefabActivityItem;

        //left 
        public	GameObject _objLeftScrollRecord;
        public	GameObject _objLeftScrollRecordGrid;

        //right
        public  GameObject _objPrefabActivityItemContent;
        public  GameObject _objRightScrollRecord;
        public	GameObject _objRightScrollRecordGrid;
        public  GameObject _objTextTime;//显示时间
        public  GameObject _objTextDesc;//显示活动描述
        public  GameObject _objTextCD;//倒计时
        public  GameObject _objScrollBar;
        
        /// <summary>
        /// Activities in display order, with those that have claimable tasks first; InitTasks
        /// indexes it with the same index as m_ActivityitemsList.
        /// </summary>
        private List<ValueMap> activityList = new List<ValueMap>();
        private ValueVector activityConfigList;
        /// <summary>
        /// Activities that passed the visibility filter in InitActivityItems;
        /// CountCangetNumTasksByID searches only this list, so an activity missing from it counts
        /// zero.
        /// </summary>
        private List<ValueMap> list = new List<ValueMap>();
        /// <summary>
        /// Server time in seconds from the time reply, compared against the ActivityEnd and
        /// NewSignEnd stamps.
        /// </summary>
        private int currentServerTime;
        /// <summary>
        /// Task rows currently shown on the right; InitTasks destroys them whenever it switches
        /// activity.
        /// </summary>
        private	List<GameObject> m_taskItemsList = new List<GameObject>();
        private	List<GameObject> m_ActivityitemsList = new List<GameObject>();

	    /// <summary>
	    /// The task row whose get button was pressed; the reward reply handler reads its TaskInfo
	    /// and toggles its buttons, so it must be set before that reply arrives.
	    /// </summary>
	    private GameObject _objClickGetReward;
        private GameObject _objCurrentOpenActivity;
        /// <summary>
        /// When non-zero, InitActivityItems opens the activity with this ID instead of the first
        /// one.
        /// </summary>
        private	int _activityIDFromUnlockRole;
        protected	bool _isSendingMsg;
	    /// <summary>
	    /// Rewards for a non-role claim; the reply handler shows the num and type of its first
	    /// entry.
	    /// </summary>
	    public ValueVector rewardList = new ValueVector();

        public GameObject ObjClickGetReward
	    {
		    get { return _objClickGetReward; }
		    set { _objClickGetReward = value; }
	    }
	    public GameObject ObjCurrentOpenActivity
	    {
		    get { return _objCurrentOpenActivity; }
		    set { _objCurrentOpenActivity = value; }
	    }
	    public int ActivityIDFromUnlockRole
	    {
		    get { return _activityIDFromUnlockRole; }
		    set { _activityIDFromUnlockRole = value; }
	    }
	    public bool IsSendingMsg
	    {
		    get { return _isSendingMsg; }
		    set { _isSendingMsg = value; }
	    }
	
	    override public void Awake()
	    {
		    base.Awake ();
		    // The three detail texts stay hidden until InitTasks fills them for a selected
		    // activity.
		    _objTextCD.SetActive (false);
		    _objTextDesc.SetActive (false);
		    _objTextTime.SetActive (false);
	    }
	
	    // Use this for initialization
	    void Start () {
		    // The activity list cannot be built until the time reply arrives, because timed
		    // activities and red points are judged against the server time.
		    NetManager.getInstance ().sendMessage (pb.PROTOCOL.CMD_SERVER_TIME,null);
	    }
	
	    // Update is called once per frame
	    void Update () {
		    // The else-if chain handles at most one of the two replies per frame; the other waits
		    // for a later frame.
		    if (NetManager.getInstance ().newMessage (pb.PROTOCOL.CMD_SERVER_TIME)) {
			    ValueMap serverMessage = NetManager.getInstance ().receiveMessage (pb.PROTOCOL.CMD_SERVER_TIME);
			    currentServerTime = serverMessage ["time"].AsInt ();
			    Debug.Log ("tiem is:"+currentServerTime);
			    InitActivityItems ();
		    } else if (NetManager.getInstance ().newMessage (pb.PROTOCOL.CMD_GET_ACTIVITY_TASK_REWARD)) {
			    ValueMap serverMessage = NetManager.getInstance ().receiveMessage (pb.PROTOCOL.CMD_GET_ACTIVITY_TASK_REWARD);
			    int StatusCode = serverMessage ["status_code"].AsInt ();
			    // Cleared before the status check, so a failed claim also allows another request.
			    MonoSingleton<ActivityLayer>.Instance.IsSendingMsg = false;
			    if (StatusCode == 0) {
				    int gold, token, barrage;
				    gold = serverMessage ["gold"].AsInt ();
				    token = serverMessage ["token"].AsInt ();
				    barrage = serverMessage ["barrage"].AsInt ();
				    Global.g_PlayerManager ().PlayerInfoList ["gold"] = new Value (gold);
				    Global.g_PlayerManager ().PlayerInfoList ["token"] = new Value (token);
				    Global.g_PlayerManager ().PlayerInfoList ["barrage"] = new Value (barrage);

				    ObjClickGetReward.GetComponent<ActivityItemContent> ()._objButtonGet.SetActive (false);
				    ObjClickGetReward.GetComponent<ActivityItemContent> ()._objButtonGot.SetActive (true);
				
				    int currentTaskID = ObjClickGetReward.GetComponent<ActivityItemContent> ().TaskInfo ["TaskId"].AsInt ();

				    bool ShouldReshowChooseLayer = false;

				    ValueMap rewardInfo = ObjClickGetReward.GetComponent<ActivityItemContent> ().TaskInfo;
				
				    // Reward type 5 adds UnlockRoleId at level 1 to the player's own_role list and
				    // shows the role's localized name; any other type shows the first rewardList
				    // entry.
				    if (rewardInfo ["RewardType"].AsInt ()==5) {
					    int unlockRoleId = rewardInfo ["UnlockRoleId"].AsInt ();
                        ValueVector originOwnRoleList = Global.g_PlayerManager().PlayerRoleList["own_role"].AsValueVector();
					    ValueMap newOwnRoleList = new ValueMap();
					    newOwnRoleList["roleid"] = new Value(unlockRoleId);
					    newOwnRoleList["level"] = new Value(1);
					    originOwnRoleList.Add(new Value(newOwnRoleList));
					    // If a role chooser is open under the current base layer, it is reshown at
					    // the end so it picks up the new role.
					    if(null!=Global.g_UIScene().CurrentBaseLayer&&null!=Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<RoleChooseLayer>()){
						    Debug.Log("reshow rolechoose layer!");
						    ShouldReshowChooseLayer = true;
					    }
					    GameObject ShowRewardLayerObject = (GameObject)Instantiate(Resources.Load("Prefabs/UI/AlertDialog/ShowRewardLayer"));
					    string key = "Str_RoleName_"+unlockRoleId.ToString();
					    (ShowRewardLayerObject.transform.FindChild ("CanvasAuto")).GetComponent<ShowRewardDialog>().RewardNum = Global.g_LocalizationManager().GetValueByKey(key);
					    (ShowRewardLayerObject.transform.FindChild ("CanvasAuto")).GetComponent<ShowRewardDialog> ().RewardForAcitivityUnlockRole = true;
				    }
				    else{
					    GameObject ShowRewardLayerObject = (GameObject)Instantiate(Resources.Load("Prefabs/UI/AlertDialog/ShowRewardLayer"));
					    (ShowRewardLayerObject.transform.FindChild ("CanvasAuto")).GetComponent<ShowRewardDialog>().RewardNum = (rewardList [0].AsValueMap()["num"]).AsString();
                        (ShowRewardLayerObject.transform.FindChild("CanvasAuto")).GetComponent<ShowRewardDialog>().RewardType = rewardList[0].AsValueMap()["type"].AsInt();
                    }

				    // Only the matching entry is flagged is_over, which CheckTaskDoneByID and
				    // CountCangetNumTasksByID then read as done.
				    foreach (Value v in Global.g_PlayerManager().PlayerActivityList) {
					    int inner_task_id = v.AsValueMap () ["task_id"].AsInt ();
					    if (inner_task_id == currentTaskID) {
						    v.AsValueMap ()["is_over"] = new Value (true);
					    } else {
						    continue;
					    }
				    }
                    int currentOpenActivityID = ObjCurrentOpenActivity.GetComponent<ActivityItem>().ActivityID;
				    // The claimed task now reads as done, so the recount drops by one and the red
				    // point on the open activity shows the new total.
				    int count = CountCangetNumTasksByID (currentOpenActivityID);
					ObjCurrentOpenActivity.GetComponent<ActivityItem>().SetRedPointNum(count);
					MonoSingleton<ActivityManager>.Instance.NumNotReadAndCanGet--;
					// For the new-player activity, ActivityManager's flag is cleared once every
					// one of its tasks reads as done; a single undone task keeps it set.
					if (currentOpenActivityID == MonoSingleton<ActivityManager>.Instance.NewManActivityID) {
						foreach (Value v in activityConfigList) {
							int activityID = v.AsValueMap()["ActivityId"].AsInt();
							if (activityID == MonoSingleton<ActivityManager>.Instance.NewManActivityID) {
								ValueVector tasks = v.AsValueMap()["TaskList"].AsValueVector();
								//是否所有新人任务都做完了
								bool is_all_over = true;
								foreach (Value val in tasks) {
									int taskID = val.AsValueMap()["TaskId"].AsInt();
									bool done = CheckTaskDoneByID(taskID);
									if (!done) {
										is_all_over = false;
										break;
									}
								}
								if (is_all_over) {
									MonoSingleton<ActivityManager>.instance.IsNewManActivityExist = false;
								}
							}
						}
					}

				    if (ShouldReshowChooseLayer) {
					    Global.g_UIScene().ShowRoleChooseLayer();
				    } 
			    }
		    }
	    }

	    /// <summary>
	    /// Finds the first PlayerActivityList entry with this task_id and returns its is_over flag;
	    /// a task with no entry counts as not done.
	    /// </summary>
	    bool CheckTaskDoneByID(int taskID)
	    {
		    bool result = false;
		    foreach (Value v in Global.g_PlayerManager().PlayerActivityList) {
			    if (taskID == v.AsValueMap ()["task_id"].AsInt ()) {
				    result = v.AsValueMap()["is_over"].AsBool();
				    return result;
			    }
		    }
		    return result;
	    }
	
	    /// <summary>
	    /// Same lookup as CheckTaskDoneByID, but returns finish_num, or 0 when the task has no
	    /// entry.
	    /// </summary>
	    int CheckTaskFinishNumByID(int taskID)
	    {
		    int result = 0;
		    foreach (Value v in Global.g_PlayerManager().PlayerActivityList) {
			    if (taskID == v.AsValueMap ()["task_id"].AsInt ()) {
				    result = v.AsValueMap()["finish_num"].AsInt();
				    return result;
			    }
		    }
		    return result;
	    }
	
	    public void InitActivityItems() {

		    activityConfigList = Singleton<DataManager> .getInstance ().GetActivityList ();
		    // Forever activities are kept only while at least one task is not done; timed
		    // activities are kept while ActivityEnd is later than the server time.
		    foreach (Value v in activityConfigList) {
			    //标记该活动是否需要被展示
			    bool need_show = true;
			    //先判断是否为不限时活动
			    bool is_forever = v.AsValueMap()["ForeverActivity"].AsBool();
			    if (is_forever) {
				    ValueVector tasks = v.AsValueMap()["TaskList"].AsValueVector();
				    foreach (Value val in tasks) {
					    int taskID = val.AsValueMap()["TaskId"].AsInt();
					    bool done = CheckTaskDoneByID(taskID);
					    if (!done) {
						    need_show = false;
						    break;
					    }
				    }
				    if (!need_show) {
					    list.Add (v.AsValueMap ());
				    }
			    } else {
				    int activityEndTime = v.AsValueMap ()["ActivityEnd"].AsInt ();
				    int resetTime = activityEndTime - currentServerTime;
				    if (resetTime > 0) {
					    list.Add(v.AsValueMap());
				    }
			    }
		    }
		    List<ValueMap> temp_have_cango = new List<ValueMap>();
		    List<ValueMap> temp_have_finished = new List<ValueMap>();
				
		    // Activities with a task ready to claim go first and the rest after, each group sorted
		    // by ActivityOrder descending. For example, orders 5 and 9 with nothing to claim and
		    // order 2 with one claimable task give 2, 9, 5.
		    foreach (ValueMap inner_v in list) {
			    int actID = inner_v["ActivityId"].AsInt();
			    if (CountCangetNumTasksByID (actID) > 0) {
				    temp_have_cango.Add(inner_v);
			    }else{
                    temp_have_finished.Add(inner_v);
                }
		    }
		    IOrderedEnumerable<ValueMap> sortedTemp_have_cango = temp_have_cango.OrderByDescending<ValueMap,int>(a=>a["ActivityOrder"].AsInt());
		
		    temp_have_cango = sortedTemp_have_cango.ToList ();
		    IOrderedEnumerable<ValueMap> sortedTemp_have_finished = temp_have_finished.OrderByDescending<ValueMap,int>(a=>a["ActivityOrder"].AsInt());
			
		    temp_have_finished = sortedTemp_have_finished.ToList ();

		    List<ValueMap> temp = new List<ValueMap> ();
		    foreach (ValueMap have_cango in temp_have_cango) {
			    temp.Add(have_cango);
		    }
		    foreach (ValueMap have_finished in temp_have_finished) {
			    temp.Add(have_finished);
		    }
		    activityList = temp;
		    int num = activityList.Count;
		
		    float width = _objLeftScrollRecordGrid.GetComponent<GridLayoutGroup> ().cellSize.x;
		    float height = _objLeftScrollRecordGrid.GetComponent<GridLayoutGroup> ().cellSize.y;
		    float Ypace = _objLeftScrollRecordGrid.GetComponent<GridLayoutGroup> ().spacing.y;
		
		    // The grid height fits num cells plus the gaps between them: 3 cells of 100 with
		    // spacing 10 give 320.
		    Vector2 vSizeLeft = new Vector2 (width, (num - 1) * Ypace + num * height);
 		    _objLeftScrollRecordGrid.GetComponent<RectTransform> ().sizeDelta = vSizeLeft;
		
		    Vector2 vSizeView = _objLeftScrollRecord.GetComponent<RectTransform> ().sizeDelta;
		    Vector3 localPos = _objLeftScrollRecordGrid.GetComponent<RectTransform> ().localPosition;
		
		    // Offsets the grid by half the height difference. Content shorter than the view, such
		    // as view 500 and content 320 giving +90, is pinned at 0 and stretched to the view
		    // size; taller content keeps the negative offset, so 800 gives -150.
		    localPos.y = (vSizeView.y - vSizeLeft.y) * 0.5f;
		    if (localPos.y > 0) {
			    localPos.y = 0;
			    _objLeftScrollRecordGrid.GetComponent<RectTransform>().sizeDelta = vSizeView;
		    }
		    _objLeftScrollRecordGrid.GetComponent<RectTransform> ().localPosition = localPos;
		    int index = 0;
		    for(int i=0;i<num;i++)
		    {
			    GameObject item = Instantiate(_objPrefabActivityItem);
			    item.transform.SetParent(_objLeftScrollRecordGrid.transform, false);
                int activityID = activityList.ElementAt<ValueMap>(i)["ActivityId"].AsInt();
                // Remembers which row holds ActivityIDFromUnlockRole; if none matches, index stays
                // 0.
                if (activityID == ActivityIDFromUnlockRole) {
				    index = i;
			    }
			    string activityName = activityList.ElementAt<ValueMap>(i)["ActivityName"].AsString();
			    int NewSignEndTime = activityList.ElementAt<ValueMap>(i)["NewSignEnd"].AsInt();   //小红点失效时间
			    // The row is unread while NewSignEnd is still in the future.
			    int resetTime = NewSignEndTime - currentServerTime;
			    if (resetTime > 0) {
				    item.GetComponent<ActivityItem>().HasRead = false;
			    }else{
				    item.GetComponent<ActivityItem>().HasRead = true;
			    }
			    item.GetComponent<ActivityItem>().ActivityID = activityID;
			    item.GetComponent<ActivityItem>().Index = i;
			    item.GetComponent<ActivityItem>().ActivityName = activityName;
			    //保存所有清单项列表
			    m_ActivityitemsList.Add(item);
		    }
		
		    // With no activities there is no row to open, so InitTasks is not called and the
		    // detail texts stay hidden.
		    if (num == 0) {
			    return;
		    }
		    if(ActivityIDFromUnlockRole!=0){
			    InitTasks (index);
		    } else {
				// The first row opens by default, flagged as new-player when its ID matches
				// ActivityManager's NewManActivityID.
				int firstActivityId = m_ActivityitemsList[0].GetComponent<ActivityItem>().ActivityID;
				InitTasks(0, (firstActivityId == MonoSingleton<ActivityManager>.instance.NewManActivityID));
		    }

        }

    /// <summary>
    /// Counts the activity's tasks that are not yet over and whose finish_num equals NeedNum
    /// exactly. Tasks at 5 of 5 and 2 of 5, plus one already over, give 1.
    /// </summary>
    public int CountCangetNumTasksByID(int activityID)
    {
		int result = 0;
		foreach (ValueMap v in list) {
			if (v["ActivityId"].AsInt() == activityID) {
                ValueVector tasks = v["TaskList"].AsValueVector();
				foreach (Value value in tasks) {
					int taskID = value.AsValueMap () ["TaskId"].AsInt ();
					int taskNeedFinishNum = value.AsValueMap () ["NeedNum"].AsInt ();
					bool is_done = CheckTaskDoneByID (taskID);
					int finish_num = CheckTaskFinishNumByID (taskID);
					if (!is_done) {
						if (taskNeedFinishNum == finish_num) {
							result++;
						}
					}
				}
			}
		}

		return result;
	}
	
	    /// <summary>
	    /// Switches the right panel to the activity at index, which must be valid for both
	    /// activityList and m_ActivityitemsList.
	    /// </summary>
	    public	void InitTasks(int index, bool isNewManActivity = false){
		    if(null!=ObjCurrentOpenActivity){
			    ObjCurrentOpenActivity.GetComponent<ActivityItem>()._objHighLight.SetActive(false);
		    }
		    m_ActivityitemsList [index].gameObject.GetComponent<ActivityItem> ()._objHighLight.SetActive (true);
		    _objScrollBar.GetComponent<Scrollbar> ().value = 1.0f;
		    ObjCurrentOpenActivity = m_ActivityitemsList [index];
		    //删除当前服务器列表展示组所有的任务item,以便切换到另外的活动展示组重新new
		    foreach (GameObject item in m_taskItemsList) {
			    Destroy (item);
		    }
		    ValueVector tasks = activityList [index] ["TaskList"].AsValueVector();
		    int num = tasks.Count;
		
		    //首先判断任务集合中哪些已经做完
            foreach (Value innerValue in tasks) {
                int taskID = innerValue.AsValueMap()["TaskId"].AsInt();
                int taskNeedFinishNum = innerValue.AsValueMap()["NeedNum"].AsInt();

                bool is_done = CheckTaskDoneByID(taskID);
                int finish_num = CheckTaskFinishNumByID(taskID);
                if (is_done) {
                    innerValue.AsValueMap()["can_get"] = new Value(false);
                    innerValue.AsValueMap()["doing"] = new Value(false);
                    innerValue.AsValueMap()["done"] = new Value(true);
                    innerValue.AsValueMap()["rate"] = new Value(100);
                } else if (taskNeedFinishNum == finish_num) {
                    innerValue.AsValueMap()["can_get"] = new Value(true);
                    innerValue.AsValueMap()["doing"] = new Value(false);
                    innerValue.AsValueMap()["done"] = new Value(false);
                    innerValue.AsValueMap()["rate"] = new Value(100);
                } else {
                    int rate = finish_num * 100 / taskNeedFinishNum;
                    innerValue.AsValueMap()["can_get"] = new Value(false);
                    innerValue.AsValueMap()["doing"] = new Value(true);
                    innerValue.AsValueMap()["done"] = new Value(false);
                    innerValue.AsValueMap()["rate"] = new Value(rate);
                }
            }

		    // Three passes order tasks as claimable, then in progress, then done, keeping config
		    // order within each group. Because each task has one flag, the list has num entries,
		    // which the creation loop below relies on.
		    List<ValueMap> sortedBySituationTasksList = new List<ValueMap> ();
		    //第一梯队：可领取
		    foreach (Value innerValue in tasks) {
			    if (innerValue.AsValueMap()["can_get"].AsBool()) {
				    sortedBySituationTasksList.Add (innerValue.AsValueMap ());
			    }
		    }
		    //第二梯队：进行中
            foreach (Value innerValue in tasks) {
                if (innerValue.AsValueMap()["doing"].AsBool()) {
                    sortedBySituationTasksList.Add(innerValue.AsValueMap());
                }
            }
		    //第三梯队：已完成
            foreach (Value innerValue in tasks) {
                if (innerValue.AsValueMap()["done"].AsBool()) {
                    sortedBySituationTasksList.Add(innerValue.AsValueMap());
                }
            }

		    String desc = activityList [index] ["ActivityDesc"].AsString();
		    // Each <p> in the description becomes a line break.
		    while(desc.Contains("<p>")){
			    desc = desc.Replace("<p>","\n");
		    }
		    _objTextDesc.SetActive (true);
		    _objTextDesc.GetComponent<Text> ().text = desc;
		    _objTextTime.SetActive (true);
		    _objTextCD.SetActive (true);
		    bool is_forever_activity = activityList [index] ["ForeverActivity"].AsBool();
		    if (is_forever_activity) {
			    _objTextTime.GetComponent<Text> ().text = "永久";
			    _objTextCD.GetComponent<Text> ().text = "永久";
		    } else {
			    int startTime = activityList [index] ["ActivityStart"].AsInt();
			    int endTime = activityList [index] ["ActivityEnd"].AsInt();
			    //转换为显示时间
			    DateTime dtStart = Global.g_PlayerManager ().StampToDateTime (startTime.ToString());
			    DateTime dtEnd = Global.g_PlayerManager ().StampToDateTime (endTime.ToString());

			    _objTextTime.GetComponent<Text> ().text = GetTime (dtStart) + "-" +GetTime (dtEnd);
			
			    ///CD转换
			    int resetTime = endTime - currentServerTime;
			    if (resetTime <= 0) {
				    Debug.Log ("activity is end!");
			    }
			    int day = resetTime/86400;
			    int hour = (resetTime%86400)/3600;
			    if(day==0 && hour ==0){
				    _objTextCD.GetComponent<Text>().text = "小于1小时";
			    }else{
				    _objTextCD.GetComponent<Text> ().text = day+"天"+hour+"时";
			    }
		    }
		    //计算内容布局
		
		    float width = _objRightScrollRecordGrid.GetComponent<GridLayoutGroup> ().cellSize.x;
		    float height = _objRightScrollRecordGrid.GetComponent<GridLayoutGroup> ().cellSize.y;
		    float Ypace = _objRightScrollRecordGrid.GetComponent<GridLayoutGroup> ().spacing.y;
		
		    // Same sizing and centring as the left list, using the right grid's cell size and
		    // spacing.
		    Vector2 vSizeLeft = new Vector2 (width, (num - 1) * Ypace + num * height);
		    _objRightScrollRecordGrid.GetComponent<RectTransform> ().sizeDelta = vSizeLeft;
		    Vector2 vSizeView = _objRightScrollRecord.GetComponent<RectTransform> ().sizeDelta;
		    Vector3 localPos = _objRightScrollRecordGrid.GetComponent<RectTransform> ().localPosition;
		    localPos.y = (vSizeView.y - vSizeLeft.y) * 0.5f;
		    if (localPos.y > 0) {
			    localPos.y = 0;
			    _objRightScrollRecordGrid.GetComponent<RectTransform> ().sizeDelta = vSizeView;
		    }
		    _objRightScrollRecordGrid.GetComponent<RectTransform> ().localPosition = localPos;

		    for (int i = 0; i < num; i++) {
			    GameObject item = Instantiate (_objPrefabActivityItemContent);
			    item.transform.SetParent (_objRightScrollRecordGrid.transform, false);
			    // Rows take tasks in the sorted order, and every row gets the new-player flag
			    // passed in.
			    item.GetComponent<ActivityItemContent> ().TaskInfo = sortedBySituationTasksList.ElementAt<ValueMap>(i);
				item.GetComponent<ActivityItemContent>().IsTaskOfNewMan = isNewManActivity;
			    m_taskItemsList.Add (item);
		    }
	
	    }

    /// <summary>
    /// Formats as year.month.day without zero padding.
    /// </summary>
    protected string GetTime(DateTime time){
    	return time.Year + "." + time.Month + "." + time.Day;
    }
    
    #region 按钮点击事件
	    public void closeButtonPressed()
	    {
        	Global.g_UIScene().BackFromCurrentLayer();
        }
	    #endregion
    }
}
