// Stand-in for the ad plugin's AdRequest: no targeting is sent anywhere.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }
}
