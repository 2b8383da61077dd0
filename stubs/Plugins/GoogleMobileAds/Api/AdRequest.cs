// Stand-in for Google Mobile Ads' AdRequest and AdRequest.Builder (GoogleMobileAds.Api): what an ad is asked for with.
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";

		public List<string> TestDevices { get; private set; }
		public List<string> Keywords { get; private set; }
		public Gender? Gender { get; private set; }

		AdRequest(Builder builder)
		{
			TestDevices = new List<string>(builder.testDevices);
			Keywords = new List<string>(builder.keywords);
			Gender = builder.gender;
		}

		public class Builder
		{
			internal readonly List<string> testDevices = new List<string>();
			internal readonly List<string> keywords = new List<string>();
			internal Gender? gender;

			public Builder AddTestDevice(string deviceId)
			{
				testDevices.Add(deviceId);
				return this;
			}

			public Builder AddKeyword(string keyword)
			{
				keywords.Add(keyword);
				return this;
			}

			public Builder SetGender(Gender value)
			{
				gender = value;
				return this;
			}

			public AdRequest Build()
			{
				return new AdRequest(this);
			}
		}
	}
}
