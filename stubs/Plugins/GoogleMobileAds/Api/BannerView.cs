// Stand-in for Google Mobile Ads' BannerView (GoogleMobileAds.Api): a banner ad, played by the blank ad client.
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class BannerView : IAdListener
	{
		readonly DummyClient client;

		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosed;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			client = new DummyClient(this);
			client.CreateBannerView(adUnitId, adSize, position);
		}

		public void LoadAd(AdRequest request) { client.LoadAd(request); }
		public void Show() { client.ShowBannerView(); }
		public void Hide() { client.HideBannerView(); }
		public void Destroy() { client.DestroyBannerView(); }

		void IAdListener.FireAdLoaded() { if (AdLoaded != null) AdLoaded(this, EventArgs.Empty); }
		void IAdListener.FireAdOpened() { if (AdOpened != null) AdOpened(this, EventArgs.Empty); }
		void IAdListener.FireAdRewarded(Reward reward) { }
		void IAdListener.FireAdClosed() { if (AdClosed != null) AdClosed(this, EventArgs.Empty); }
	}
}
