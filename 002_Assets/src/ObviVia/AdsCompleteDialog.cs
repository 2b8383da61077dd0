/*
 * Thanks the player after an ad. OpenAdsCompleteDialog creates the layer and passes the current
 * ad's reward type to SetBonusType, which builds the message that Start later puts on the label.
 * OK sends the ad-reward request, clears the current ad and destroys the layer.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia {
	/// <summary>
	/// 广告完成提示对话框
	/// </summary>
	public class AdsCompleteDialog : BaseAlertDialog {
		public GameObject Label;
		
		protected string m_TextStr;

		private pb.REWARD_TYPE mBonusType = pb.REWARD_TYPE.TOKEN;
	
		public string TextStr {
			get { return m_TextStr; }
			set	{ m_TextStr = value; }
		}

		/// <summary>
		/// 根据当前的广告类型显示对应的文字
		/// </summary>
		/// <param name="type">Type.</param>
		public void SetBonusType(pb.REWARD_TYPE type){
			mBonusType = type;
			string msg = "谢谢你的观看，\n";
			// A reward type other than the two handled here leaves only the thank-you line as the
			// message.
			switch (mBonusType){
				case pb.REWARD_TYPE.TOKEN:
					msg = msg + AdsManager.Instance.GetCurrentAdRewardNum() + "个冷笑话请您收好～";
					break;
				case pb.REWARD_TYPE.TRY_ROLE:
					msg = msg + "牛逼YY的试用机会请您收好～";
					break;
			}

			m_TextStr = msg;
		}
		
		// Use this for initialization
		void Start () {
			Label.GetComponent<Text> ().text = m_TextStr;
		}
		
		public override void okButtonPressed () {
			base.okButtonPressed ();
			ValueMap data = new ValueMap ();
			// The request carries an empty map. ClearCurrentAd runs straight after the send,
			// before any reply is read here.
			Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_GET_AD_REWARD, data);
			//清空当前的广告
			AdsManager.Instance.ClearCurrentAd();
			Destroy (this.transform.parent.gameObject);
		}

		public static void OpenAdsCompleteDialog(){
			GameObject prefab = UnityEngine.Resources.Load("Prefabs/UI/AlertDialog/AdsCompleteDialogLayer") as GameObject;
			GameObject layer = (GameObject)GameObject.Instantiate(prefab);
			layer.transform.FindChild("Canvas").GetComponent<AdsCompleteDialog>().SetBonusType(AdsManager.Instance.GetCurrentAdRewardType());
		}
	}
}
