/*
 * Internal pair of Fire methods with the same shapes as IInAppPurchaseHandler's sku check and
 * finished-purchase callback.
 */
namespace GoogleMobileAds.Common
{
	internal interface IInAppPurchaseListener
	{
		bool FireIsValidPurchase(string sku);

		void FireOnInAppPurchaseFinished(GoogleMobileAds.Api.IInAppPurchaseResult result);
	}
}
