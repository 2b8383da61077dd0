// Stand-in for Google Mobile Ads' RewardBasedVideoAd (GoogleMobileAds.Api): the one rewarded video ad; the blank ad
// client loads it at once and, once shown, opens it the next frame, plays it to its end a few frames later, then
// rewards (one unit, as no ad unit's reward is set up here) and closes it.
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class RewardBasedVideoAd : IAdListener
	{
		static RewardBasedVideoAd instance;

		readonly DummyClient client;

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<EventArgs> OnAdClosed;

		public static RewardBasedVideoAd Instance
		{
			get { return instance ?? (instance = new RewardBasedVideoAd()); }
		}

		RewardBasedVideoAd()
		{
			client = new DummyClient(this);
		}

		public void LoadAd(AdRequest request, string adUnitId)
		{
			client.LoadAd(request);
		}

		public bool IsLoaded() { return client.IsLoaded(); }
		public void Show() { client.ShowAd(new Reward { Type = string.Empty, Amount = 1 }); }

		void IAdListener.FireAdLoaded() { if (OnAdLoaded != null) OnAdLoaded(this, EventArgs.Empty); }
		void IAdListener.FireAdOpened() { if (OnAdOpening != null) OnAdOpening(this, EventArgs.Empty); }
		void IAdListener.FireAdRewarded(Reward reward) { if (OnAdRewarded != null) OnAdRewarded(this, reward); }
		void IAdListener.FireAdClosed() { if (OnAdClosed != null) OnAdClosed(this, EventArgs.Empty); }
	}
}
