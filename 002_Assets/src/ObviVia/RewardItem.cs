/*
 * Shows one league reward tier: the rank range, the gold amount and, when present, the
 * cold-joke-coin amount. The owner fills the properties, and Start reads them once to build the
 * labels, so they must be set before the first frame after the item is created.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    /// <summary>
    /// 联赛奖励的一档: 名次范围, 金币奖励, 冷笑话币奖励
    /// </summary>
    public class RewardItem : MonoBehaviour
    {
        public GameObject _objTextRank;
        public GameObject _objIconRank1;                    //前三名的名次图标
        public GameObject _objIconRank2;
        public GameObject _objIconRank3;
        public GameObject _objTextGold;
        public GameObject _objIconJoke;
        public GameObject _objTextColdJoke;

        protected int _coldJokeReward;
        public int ColdJokeReward
        {
            get { return _coldJokeReward; }
            set { _coldJokeReward = value; }
        }

        protected int _goldReward;
        public int GoldReward
        {
            get { return _goldReward; }
            set { _goldReward = value; }
        }

        protected int _rankStart;
        public int RankStart
        {
            get { return _rankStart; }
            set { _rankStart = value; }
        }

        protected int _itemIndex;
        public int ItemIndex
        {
            get { return _itemIndex; }
            set { _itemIndex = value; }
        }

        protected int _userCount;
        public int UserCount
        {
            get { return _userCount; }
            set { _userCount = value; }
        }

        void Start()
        {
            // Only the first three tiers (ItemIndex 0, 1, 2) show a medal icon; any other index
            // shows none.
            _objIconRank1.SetActive(ItemIndex == 0);
            _objIconRank2.SetActive(ItemIndex == 1);
            _objIconRank3.SetActive(ItemIndex == 2);

            // Last rank covered by this tier; for RankStart 4 and UserCount 3 it is 6, giving
            // "第4-6名", while a UserCount of 1 or less gives a single rank.
            int rankEnd = RankStart + UserCount - 1;
            if (rankEnd <= RankStart)
            {
                _objTextRank.GetComponent<Text>().text = "第" + RankStart + "名";
            }
            else
            {
                _objTextRank.GetComponent<Text>().text = "第" + RankStart + "-" + rankEnd + "名";
            }

            _objTextGold.GetComponent<Text>().text = GoldReward.ToString();

            //没有冷笑话币奖励的一档不显示
            _objIconJoke.SetActive(ColdJokeReward > 0);
            _objTextColdJoke.SetActive(ColdJokeReward > 0);
            // The amount is written even when it is zero, but then it stays hidden along with its
            // icon.
            _objTextColdJoke.GetComponent<Text>().text = ColdJokeReward.ToString();
        }
    }
}
