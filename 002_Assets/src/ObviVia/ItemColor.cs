/*
 * Holds the seven color buttons and the selection frame they share. At Start it walks
 * BulletScreenLayer's color table. It gives each button its table position and required level, and
 * locks the buttons whose level is above the player's.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    public class ItemColor : MonoSingleton<ItemColor>
    {
        public GameObject _objBlack;
        public GameObject _objPurple;
        public GameObject _objBlue;
        public GameObject _objGreen;
        public GameObject _objYellow;
        public GameObject _objOrange;
        public GameObject _objRed;
        /// <summary>
        /// The frame of the chosen color button. ItemColorButton hides the previous frame before
        /// showing its own, so only one frame stays visible.
        /// </summary>
        GameObject _objFrameSelected;
        /// <summary>
        /// Filled in Awake in table order. Table entries are matched to these buttons by position,
        /// so the color table may hold at most seven entries.
        /// </summary>
        private List<GameObject> m_objColorButtonList = new List<GameObject>();

        public GameObject FrameSelected
        {
            set { _objFrameSelected = value; }
            get { return _objFrameSelected; }
        }

        public override void Awake()
        {
            base.Awake();
            InitColorButton();
        }

        protected void InitColorButton()
        {
            m_objColorButtonList.Add(_objBlack);
            m_objColorButtonList.Add(_objPurple);
            m_objColorButtonList.Add(_objBlue);
            m_objColorButtonList.Add(_objGreen);
            m_objColorButtonList.Add(_objYellow);
            m_objColorButtonList.Add(_objOrange);
            m_objColorButtonList.Add(_objRed);
        }

        void Start()
        {
            int playerLevel = Global.g_PlayerManager().GetAccountLevelByExp();
            int index = 0;
            foreach (var value in MonoSingleton<BulletScreenLayer>.Instance.BSColorList)
            {
                GameObject colorButton = m_objColorButtonList[index];
                ItemColorButton colorButtonScript = colorButton.GetComponent<ItemColorButton>();
                colorButtonScript.Index = index;
                colorButtonScript.LockLevel = value.AsValueMap()["AccountLevel"].AsInt();
                if (playerLevel < value.AsValueMap()["AccountLevel"].AsInt())
                {
                    colorButtonScript.SetLock();
                }
                else
                {
                    colorButtonScript.SetUnLock();
                }
                index++;
            }
        }
    }
}
