// Stand-in for Google Mobile Ads' AdSize (GoogleMobileAds.Api): a banner's size, as the plug-in's banner client
// interface names it (no banner is shown here).
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}
}
