// Stand-in for Google Mobile Ads' AdRequest and AdRequest.Builder (GoogleMobileAds.Api): what an ad is asked for with.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}
}
