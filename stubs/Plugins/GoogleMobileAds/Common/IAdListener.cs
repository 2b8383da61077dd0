// Stand-in for Google Mobile Ads' ad listener (GoogleMobileAds.Common): how an ad client reports to its ad object.
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	internal interface IAdListener
	{
		void FireAdLoaded();

		void FireAdOpened();

		void FireAdRewarded(Reward reward);

		void FireAdClosed();
	}
}
