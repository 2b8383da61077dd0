/*
 * Fires scrolling barrage text on up to eight horizontal lines, using scene anchors and per-line
 * flight times that Awake collects into lists. Two repeating timers start after a delay. One asks
 * BarrageManager to fetch red-bonus barrages from the server. The other looks for a free line and
 * spawns one ItemFiringText there. m_LastFlyingBarrageList holds the newest barrage of each line,
 * indexed by line. When a line is reused, its old barrage moves to m_PriviouseFlyingBarrageList
 * and is destroyed later, once it reports that it can destroy itself.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using pb;

namespace ObviVia
{
    public class BarrageFiringLayer : MonoSingleton<BarrageFiringLayer>
    {
        public int _highBarrageLevel = 50;
        public int _middleBarrageLevel = 30;
        public int _lowBarrageLevel = 10;
        /// <summary>
        /// Seconds between line checks, and also a factor in the red-bonus interval that
        /// ShowBarrage computes.
        /// </summary>
        public float _deltaTimeFireBarrage = 2.0f;
        public float _firingBarrageDelayTime = 5.0f;
        public float _deltaTimeGetRedBonous = 20.0f;
        public int _numberRedBonusRequestPerTime = 5;
        /// <summary>
        /// Multiplied by _deltaTimeFireBarrage in ShowBarrage: with 5 and 2.0, every 10th fire
        /// attempt tries a red-bonus barrage first.
        /// </summary>
        public int _numberOfNormalBarrageToFireRedBonus = 5;
        public float _flyBarrageRightToScreenRight = 600f;
        public float _startPosBarrageLeftToScreenRight = 100f;

        public GameObject _flyingBarrageTextPrefab;
        
        // 弹幕队列起始的位置
        public GameObject _Text1; 
        public GameObject _Text2;
        public GameObject _Text3;
        public GameObject _Text4;
        public GameObject _Text5;
        public GameObject _Text6;
        public GameObject _Text7;
        public GameObject _Text8;
        // 弹幕飞行的时间不一样
        public float _TextFlyingTime1;
        public float _TextFlyingTime2;
        public float _TextFlyingTime3;
        public float _TextFlyingTime4;
        public float _TextFlyingTime5;
        public float _TextFlyingTime6;
        public float _TextFlyingTime7;
        public float _TextFlyingTime8;

        /// <summary>
        /// Init fills this list and m_textFlyingTime in the same order, Text1 to Text8, so
        /// ShowBarrage can index both with the same line number.
        /// </summary>
        private List<GameObject> m_TextPositonList = new List<GameObject>();
        private List<float> m_textFlyingTime = new List<float>();
        /// <summary>
        /// Holds one entry per line in use. Entries are only inserted at index Count, or at 0 when
        /// the list is empty, so the list has no gaps and never grows past the eight anchors.
        /// </summary>
        private List<GameObject> m_LastFlyingBarrageList = new List<GameObject>();
        private List<GameObject> m_PriviouseFlyingBarrageList = new List<GameObject>();
        /// <summary>
        /// Scratch list that lets RemoveUnusefulBarrage collect entries first and remove them
        /// afterwards, because a List cannot change while a foreach walks it.
        /// </summary>
        private List<GameObject> m_barrageToDeleteList = new List<GameObject>();
		private int m_barrageFiredTotalNumber = 0;
		private int barrageNumber = 0;
		private int currenBarrageFiringLine = 0;

        public override void Awake()
		{
			base.Awake();

            // Init must run before Start schedules the timers, because the timer callbacks index
            // the lists that Init fills.
            this.Init();
		}
		
		// Use this for initialization
		void Start ()
        {
            // Both timers first fire after _firingBarrageDelayTime seconds. With the defaults,
            // lines are checked every 2 s and red bonuses are requested every 20 s.
            InvokeRepeating("CheckBarrageLineAvailable", this._firingBarrageDelayTime, this._deltaTimeFireBarrage);
            InvokeRepeating("GetRedBonusBarrageInUIScene", this._firingBarrageDelayTime, this._deltaTimeGetRedBonous);
		}
        
        protected void Init()
        {
            m_TextPositonList.Add(this._Text1);
            m_TextPositonList.Add(this._Text2);
            m_TextPositonList.Add(this._Text3);
            m_TextPositonList.Add(this._Text4);
            m_TextPositonList.Add(this._Text5);
            m_TextPositonList.Add(this._Text6);
            m_TextPositonList.Add(this._Text7);
            m_TextPositonList.Add(this._Text8);

            m_textFlyingTime.Add(this._TextFlyingTime1);
            m_textFlyingTime.Add(this._TextFlyingTime2);
            m_textFlyingTime.Add(this._TextFlyingTime3);
            m_textFlyingTime.Add(this._TextFlyingTime4);
            m_textFlyingTime.Add(this._TextFlyingTime5);
            m_textFlyingTime.Add(this._TextFlyingTime6);
            m_textFlyingTime.Add(this._TextFlyingTime7);
            m_textFlyingTime.Add(this._TextFlyingTime8);
        }
        
        protected void GetRedBonusBarrageInUIScene()
        {
            // Asks for _numberRedBonusRequestPerTime entries per call, 5 by default.
            MonoSingleton<BarrageManager>.Instance.RequestBonusListFromServerInUIScene(this._numberRedBonusRequestPerTime);
        }
        
        /// <summary>
        /// 检查同一行的弹幕是否已经飞完，如果飞完那么当前行再飞新弹幕
        /// 如果当前行有弹幕在飞，那么再飞另外一行
        /// </summary>
        protected void CheckBarrageLineAvailable()
        {   
            // Cleanup runs first, so replaced barrages that have finished do not pile up between
            // ticks.
            RemoveUnusefulBarrage();

            int length = m_LastFlyingBarrageList.Count;
            if (length == 0)
            {
                ShowBarrage(0, false);
                return;
            }
            
            int barrageLine = 0;
            foreach (GameObject barrageInfo in m_LastFlyingBarrageList)
            {
                if (barrageInfo.GetComponent<ItemFiringText>().CanFringBarrageAtSameLine)
                {
                    ShowBarrage(barrageLine, true);
                    return;
                }
                barrageLine = barrageLine + 1;
            }
            // When all eight lines are busy, nothing is fired on this tick.
            if (barrageLine < m_TextPositonList.Count)
            {
                this.ShowBarrage(barrageLine, false);
            }
            
        }
        
        private void RemoveUnusefulBarrage()
        {
            foreach(GameObject barrageInfo in m_PriviouseFlyingBarrageList)
            {
                // Only replaced barrages are checked here; the current barrage of each line stays
                // until its line is reused.
                if (barrageInfo.GetComponent<ItemFiringText>().CanDestroySelf)
                {
                    m_barrageToDeleteList.Add(barrageInfo);
                }
            }
            foreach(GameObject barrageInfo in this.m_barrageToDeleteList)
            {
                m_PriviouseFlyingBarrageList.Remove(barrageInfo);
                GameObject.Destroy(barrageInfo);
            }
            m_barrageToDeleteList.Clear();
        }
        
		protected void ShowBarrage(int line, bool needResetObjInList)
		{
			// The counter rises on every attempt, including attempts that end without showing a
			// barrage.
			this.m_barrageFiredTotalNumber++;
            
            List<ValueMap> barrageValues;

            // The int cast truncates the product. For example, 5 * 2.0f = 10, so attempts 10, 20,
            // 30 and so on prefer a red-bonus entry and fall back to a normal one when none is
            // queued.
            if (this.m_barrageFiredTotalNumber%(int)(this._numberOfNormalBarrageToFireRedBonus * this._deltaTimeFireBarrage) == 0)
            {
            	barrageValues = MonoSingleton<BarrageManager>.Instance.GetRedBonusBrragesUISceneFromList(1);
                
                if (barrageValues.Count == 0)
                {
                    barrageValues = MonoSingleton<BarrageManager>.Instance.GetBrragesFromList(1);
                }
            }
            else
            {
                barrageValues = MonoSingleton<BarrageManager>.Instance.GetBrragesFromList(1);
            }
            
            // With nothing queued it returns before touching the line lists, so the line keeps its
            // state and is checked again on the next tick.
            if (barrageValues.Count == 0)
            {
                return;
            }
            string contentString = barrageValues[0]["barrage_content"].AsString();
			if (string.IsNullOrEmpty(contentString))
            {
               return;
            }
            
			GameObject barrageTextOb = GameObject.Instantiate(_flyingBarrageTextPrefab) as GameObject;
            // worldPositionStays false keeps the prefab's local layout under this layer.
            barrageTextOb.transform.SetParent(this.gameObject.transform, false);
            barrageTextOb.name = "text" + line.ToString();
            
            // Each line gets its own flight time, and its anchor's local position as the start
            // point. The two screen-right offsets are the same for all lines.
            barrageTextOb.GetComponent<ItemFiringText>().BarrageInfo = barrageValues[0];
            barrageTextOb.GetComponent<ItemFiringText>().LeftToScreenRightLine = _startPosBarrageLeftToScreenRight;
            barrageTextOb.GetComponent<ItemFiringText>().RightToScreenRightLine = _flyBarrageRightToScreenRight;
            barrageTextOb.GetComponent<ItemFiringText>().FlyingTime = m_textFlyingTime[line];
            barrageTextOb.GetComponent<ItemFiringText>().LocalPosOriginal = m_TextPositonList[line].transform.localPosition;

            // On reuse, the old barrage keeps flying but moves to the previous list so it can be
            // destroyed later, and the new one takes its slot. Otherwise the new barrage is
            // inserted at line, which is either Count (an append) or 0 on an empty list.
            if (needResetObjInList == true)
            {
                m_PriviouseFlyingBarrageList.Add(m_LastFlyingBarrageList[line]);
                m_LastFlyingBarrageList[line] = barrageTextOb;
            }
            else
            {
                m_LastFlyingBarrageList.Insert(line, barrageTextOb);
            }
		}

        void Update()
        {
            
        }
    }
}
