// Stand-in for Google Mobile Ads' event arguments (GoogleMobileAds.Api): a failed load's message, and an ad's reward.
using System;

namespace GoogleMobileAds.Api
{
	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class Reward : EventArgs
	{
		public string Type { get; set; }
		public double Amount { get; set; }
	}
}
