/*
 * Announces a stage's first three-star reward: the result layer instantiates the prefab and calls
 * SetBonusType to pick the icon and amount.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    public class PVEResultLayerFirstThreeStar : BaseAlertDialog
	{
		public GameObject _gold;
		public GameObject _barrage;
		public GameObject _coldJoke;
		public Text _rewardNum;

		protected pb.REWARD_TYPE mBonusType;
		public pb.REWARD_TYPE MBonusType
		{
			get{ return mBonusType;}
			set{mBonusType =  value;}
		}
		
		/// <summary>
		/// GOLD, BARRAGE and TOKEN each show one icon; any other type leaves the icons unchanged,
		/// but the amount is still written.
		/// </summary>
		public void SetBonusType(pb.REWARD_TYPE type,int rewardNum)
		{
			mBonusType = type;
			switch (mBonusType) {
			case pb.REWARD_TYPE.GOLD:
				_gold.SetActive(true);
				_barrage.SetActive(false);
				_coldJoke.SetActive(false);
				break;
			case pb.REWARD_TYPE.BARRAGE:
				_gold.SetActive(false);
				_barrage.SetActive(true);
				_coldJoke.SetActive(false);
				break;
			case pb.REWARD_TYPE.TOKEN:
				_gold.SetActive(false);
				_barrage.SetActive(false);
				_coldJoke.SetActive(true);
				break;
			}
			_rewardNum.text = rewardNum + "个";
		}
		
		/// <summary>
		/// The parent is the prefab root, since the result layer finds this script on its Canvas
		/// child.
		/// </summary>
		public override void okButtonPressed(){
			base.okButtonPressed();
			Destroy(transform.parent.gameObject);
		}
	}
}
