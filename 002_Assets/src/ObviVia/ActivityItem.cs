/*
 * One entry in the activity list. ActivityID, Index, ActivityName and HasRead need values before
 * Start runs, because Start reads them once to fill the name, the new marker and the red-point
 * count taken from ActivityLayer. Pressing the entry plays a click sound, marks it read, hides the
 * new marker and asks ActivityLayer to show its tasks.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    /// <summary>
    /// 活动界面左边的活动清单项: 活动名, 新活动标记, 可领奖数红点, 点击显示活动的任务
    /// </summary>
    public class ActivityItem : MonoBehaviour
    {
        public GameObject _objHighLight;                    //选中高亮
        public GameObject _objTextName;
        public GameObject _objIconNew;                      //新活动
        public GameObject _objRedPoint;
        public GameObject _objRedPointNum;

        protected int _activityID;
        public int ActivityID
        {
            get { return _activityID; }
            set { _activityID = value; }
        }

        protected int _index;
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        protected string _activityName;
        public string ActivityName
        {
            get { return _activityName; }
            set { _activityName = value; }
        }

        protected bool _hasRead;
        public bool HasRead
        {
            get { return _hasRead; }
            set { _hasRead = value; }
        }

        void Awake()
        {
            // The highlight starts hidden.
            _objHighLight.SetActive(false);
        }

        void Start()
        {
            _objTextName.GetComponent<Text>().text = ActivityName;
            _objIconNew.SetActive(!HasRead);
            SetRedPointNum(MonoSingleton<ActivityLayer>.Instance.CountCangetNumTasksByID(ActivityID));
        }

        /// <summary>
        /// 可领奖的任务数
        /// </summary>
        public void SetRedPointNum(int count)
        {
            // Zero or negative counts hide both the dot and the number. For example, a count of 3
            // shows both, with the text "3".
            if (count > 0)
            {
                _objRedPoint.SetActive(true);
                _objRedPointNum.SetActive(true);
                _objRedPointNum.GetComponent<Text>().text = count.ToString();
            }
            else
            {
                _objRedPoint.SetActive(false);
                _objRedPointNum.SetActive(false);
            }
        }

        public void ActivityButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            HasRead = true;
            _objIconNew.SetActive(false);
            // The second argument is true only for the activity whose id equals ActivityManager's
            // NewManActivityID.
            MonoSingleton<ActivityLayer>.Instance.InitTasks(Index, ActivityID == MonoSingleton<ActivityManager>.Instance.NewManActivityID);
        }
    }
}
