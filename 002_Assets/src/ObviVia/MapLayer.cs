/*
 * Builds the single-player world map. Stages from config are grouped into worlds by stageID / 100,
 * and each world gets one button showing its stars and a lock icon. Pressing a button repeats the
 * lock checks and then moves the current stage into that world. InitWorldItem runs from Start and
 * can be called again, because it destroys the buttons it made before rebuilding. After a valid
 * choice the prepare layer is refreshed before this layer closes, so the prepare screen shows the
 * chosen world.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    /// <summary>
    /// 单人模式地图: 各个世界的星数和解锁状态, 选一个世界回到准备界面
    /// </summary>
    public class MapLayer : MonoSingleton<MapLayer>
    {
        public GameObject prepareLayer;                     //打开地图的准备界面, 选完世界后刷新它的关卡信息
        public GameObject _objPrefabWorldItem;              //世界子对象 (TextName, TextStar, IconLock)
        public GameObject _objScrollWorldGrid;

        /// <summary>
        /// Buttons created by InitWorldItem. They are kept so that a rebuild destroys them first
        /// instead of stacking duplicates in the grid.
        /// </summary>
        private List<GameObject> m_items = new List<GameObject>();

        public override void Awake()
        {
            base.Awake();
        }

        void Start()
        {
            InitWorldItem();
        }

        // 每个世界的第一关
        protected List<int> GetWorldFirstStageList()
        {
            List<int> result = new List<int>();
            // Worlds already seen. For each world, the first stage met in config order is taken;
            // for example, stages 100, 101 and 200 give 100 and 200.
            List<int> worlds = new List<int>();
            ValueVector stageConfig = Singleton<DataManager>.getInstance().GetStageConfig();
            foreach (Value stage in stageConfig)
            {
                int stageID = stage.AsValueMap()["StageId"].AsInt();
                if (!worlds.Contains(stageID / 100))
                {
                    worlds.Add(stageID / 100);
                    result.Add(stageID);
                }
            }
            return result;
        }

        // 等级不够
        protected bool IsLockedByLevel(int stageID)
        {
            // Locked when the stage's unlock level is above the account level derived from
            // experience. The level and record checks are kept apart so the press handler can show
            // a different tip for each.
            return MonoSingleton<PVEManager>.getInstance().getStageLevelUnlock(stageID) > Global.g_PlayerManager().GetAccountLevelByExp();
        }

        // 上一关还没有成绩
        protected bool IsLockedByRecord(int stageID)
        {
            int preId = MonoSingleton<PVEManager>.getInstance().getPreviousStageIDByID(stageID);
            // A negative previous id means there is no earlier stage, so such a stage is never
            // locked by record.
            return preId >= 0 && MonoSingleton<PVEManager>.getInstance().getStarByStageID(preId) <= 0;
        }

        public void InitWorldItem()
        {
            foreach (GameObject go in m_items)
            {
                Destroy(go);
            }
            m_items.Clear();

            foreach (int stageID in GetWorldFirstStageList())
            {
                // The displayed number is one-based: stage 205 is in group 2 and shows as world 3.
                int world = stageID / 100 + 1;
                int star = MonoSingleton<PVEManager>.getInstance().GetWorldStarByStageID(stageID);
                int maxStar = MonoSingleton<PVEManager>.getInstance().GetWorldMaxStar();

                GameObject item = (GameObject)Instantiate(_objPrefabWorldItem);
                item.name = "World" + world.ToString();
                item.transform.SetParent(_objScrollWorldGrid.transform, false);
                item.transform.FindChild("TextName").GetComponent<Text>().text = world.ToString();
                item.transform.FindChild("TextStar").GetComponent<Text>().text = star + "/" + maxStar;
                // The icon shows if either rule applies. Pressing still reaches
                // WorldButtonPressed, which runs the same checks again.
                item.transform.FindChild("IconLock").gameObject.SetActive(IsLockedByLevel(stageID) || IsLockedByRecord(stageID));
                item.GetComponent<Button>().onClick.AddListener(() => WorldButtonPressed(stageID));
                m_items.Add(item);
            }
        }

        /// <summary>
        /// 选择世界: 从这个世界的第一关开始 (当前关卡已在这个世界时不变)
        /// </summary>
        public void WorldButtonPressed(int stageID)
        {
            // The level check runs first, so when both rules apply the player sees the level tip
            // with the required level filled in.
            if (IsLockedByLevel(stageID))
            {
                GameObject tips = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;
                string[] replace = new string[1];
                replace[0] = MonoSingleton<PVEManager>.getInstance().getStageLevelUnlock(stageID).ToString();
                tips.GetComponentInChildren<SingleLineTipsDialog>().TextTips =
                    MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_NextLevel_Hint_002", replace);
                return;
            }
            if (IsLockedByRecord(stageID))
            {
                GameObject tips = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;
                tips.GetComponentInChildren<SingleLineTipsDialog>().TextTips =
                    MonoSingleton<LocalizationManager>.getInstance().GetValueByKey("Str_PVEMode_NextLevel_Hint_001");
                return;
            }

            int currentId = MonoSingleton<PVEManager>.getInstance().getCurrentStageID();
            // A press in the current world keeps the current stage: with current 203 and pressed
            // 200, both give group 2, so progress in that world is not reset to its first stage.
            if (currentId / 100 != stageID / 100)
            {
                MonoSingleton<PVEManager>.getInstance().setCurrentStageID(stageID);
            }

            // prepareLayer may be unassigned; in that case the refresh is skipped and the layer
            // still closes.
            if (null != prepareLayer)
            {
                prepareLayer.GetComponentInChildren<PrepareLayer>().SetupSingleInfo();
            }
            Global.g_UIScene().BackFromCurrentLayer();
        }

        public void closeButtonPressed()
        {
            Global.g_UIScene().BackFromCurrentLayer();
        }
    }
}
