/*
 * Internal banner contract covering creation from a unit id, size and position, plus ad loading,
 * showing, hiding and destruction.
 */
using GoogleMobileAds.Api;
using System.Runtime.CompilerServices;

namespace GoogleMobileAds.Common
{
	internal interface IGoogleMobileAdsBannerClient
	{
		void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

		void LoadAd(AdRequest request);

		void ShowBannerView();

		void HideBannerView();

		void DestroyBannerView();
	}
}
