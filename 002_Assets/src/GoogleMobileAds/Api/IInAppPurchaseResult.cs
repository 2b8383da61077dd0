/*
 * The purchase outcome passed to OnInAppPurchaseFinished, exposing ProductId and a FinishPurchase
 * call.
 */
namespace GoogleMobileAds.Api
{
	public interface IInAppPurchaseResult
	{
		string ProductId
		{
			get;
		}

		void FinishPurchase();
	}
}
