// Stand-in for Google Mobile Ads' event arguments (GoogleMobileAds.Api): an ad's reward.
using System;

namespace GoogleMobileAds.Api
{
	public class Reward : EventArgs
	{
		public string Type { get; set; }
		public double Amount { get; set; }
	}
}
