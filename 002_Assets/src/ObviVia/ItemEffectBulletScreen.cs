/*
 * Holds the eight effect buttons. At Start it walks BulletScreenLayer's effect table. It gives
 * each button its table position as Index and its required level, and locks the buttons whose
 * level is above the player's.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    public class ItemEffectBulletScreen : MonoSingleton<ItemEffectBulletScreen>
    {
        public GameObject _ItemOne;
        public GameObject _ItemTwo;
        public GameObject _ItemThree;
        public GameObject _ItemFour;
        public GameObject _ItemFive;
        public GameObject _ItemSix;
        public GameObject _ItemSeven;
        public GameObject _ItemEight;
        GameObject _objFrameSelected;
        /// <summary>
        /// Table entries are matched to these buttons by position, so the effect table may hold at
        /// most eight entries. Each position doubles as a BarrageEffectEnum value elsewhere.
        /// </summary>
        private List<GameObject> m_effectButtonList = new List<GameObject>();

        public GameObject FrameSelected
        {
            set { _objFrameSelected = value; }
            get { return _objFrameSelected; }
        }

        public override void Awake()
        {
            base.Awake();
            InitEffectButton();
        }

        protected void InitEffectButton()
        {
            m_effectButtonList.Add(_ItemOne);
            m_effectButtonList.Add(_ItemTwo);
            m_effectButtonList.Add(_ItemThree);
            m_effectButtonList.Add(_ItemFour);
            m_effectButtonList.Add(_ItemFive);
            m_effectButtonList.Add(_ItemSix);
            m_effectButtonList.Add(_ItemSeven);
            m_effectButtonList.Add(_ItemEight);
        }

        void Start()
        {
            int playerLevel = Global.g_PlayerManager().GetAccountLevelByExp();
            int index = 0;
            foreach (var value in MonoSingleton<BulletScreenLayer>.Instance.BSEffectList)
            {
                GameObject effectButton = m_effectButtonList[index];
                ItemEffectButton effectButtonScript = effectButton.GetComponent<ItemEffectButton>();
                effectButtonScript.Index = index;
                effectButtonScript.LockLevel = value.AsValueMap()["AccountLevel"].AsInt();
                // A button unlocks when the player's level is equal to or above the entry's
                // AccountLevel.
                if (playerLevel < value.AsValueMap()["AccountLevel"].AsInt())
                {
                    effectButtonScript.SetLock();
                }
                else
                {
                    effectButtonScript.SetUnLock();
                }
                index++;
            }
        }
    }
}
