// Stand-in for the two types of the Google Mobile Ads plugin that its interfaces in src/ name.
// Empty: no job calls the ad interfaces.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdRequest
	{
	}
}
