// Stand-in for the Google Mobile Ads native client (GoogleMobileAds.Common): a blank ad service. A request loads at
// once (AdLoaded comes the next frame); a shown full-screen ad opens the next frame and plays to its end
// ShowFrames frames later (a video then rewards), then closes.
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	internal class DummyClient
	{
		// how long a blank full-screen ad plays, in frames
		public const int ShowFrames = 3;

		readonly IAdListener m_listener;
		bool m_loaded;

		public DummyClient(IAdListener listener)
		{
			m_listener = listener;
		}

		public void LoadAd(AdRequest request)
		{
			m_loaded = true;
			AdFrameClock.After(1, m_listener.FireAdLoaded);
		}

		public bool IsLoaded()
		{
			return m_loaded;
		}

		public void DestroyAd()
		{
			m_loaded = false;
		}

		// a full-screen ad: once loaded, shown once
		public void ShowAd(Reward reward)
		{
			if (!m_loaded) return;
			m_loaded = false;
			AdFrameClock.After(1, m_listener.FireAdOpened);
			AdFrameClock.After(1 + ShowFrames, () => {
				if (reward != null) m_listener.FireAdRewarded(reward);
				m_listener.FireAdClosed();
			});
		}
	}
}
