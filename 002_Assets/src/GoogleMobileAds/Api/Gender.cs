/*
 * Three gender values; Unknown comes first, so it is zero and the default.
 */
namespace GoogleMobileAds.Api
{
	public enum Gender
	{
		Unknown,
		Male,
		Female
	}
}
