/*
 * Enums for ad requests: the supported native ad kinds and the user's gender.
 */
namespace GoogleMobileAds.Api
{
	public enum NativeAdType
	{
		CustomTemplate
	}

	public enum Gender
	{
		Unknown,

		Male,

		Female
	}
}
