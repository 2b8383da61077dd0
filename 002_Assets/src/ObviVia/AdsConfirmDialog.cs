/*
 * A confirm dialog whose OK plays a rewarded video ad and then closes. Cancel keeps the
 * BaseAlertDialog behaviour.
 */
using UnityEngine;

namespace ObviVia {
	/// <summary>
	/// 观看广告确认对话框, 确认后播放奖励视频广告
	/// </summary>
	public class AdsConfirmDialog : BaseAlertDialog {

		/// <summary>
		/// 播放广告, 看完后由AdsManager弹出广告完成对话框领取奖励
		/// </summary>
		public override void okButtonPressed () {
			base.okButtonPressed ();
			AdsManager.Instance.ShowAd(AdsManager.AD_TYPE_VIDEO, null);
			// Destroys the whole dialog layer from the root, not just this component's object.
			Destroy (this.transform.root.gameObject);
		}

		public static void OpenAdsConfirmDialog(){
			UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/AlertDialog/AdsConfirmDialog"));
		}
	}
}
