// Stand-in for the ad plugin's AdSize: the banner client's interface takes it; no banner is shown here.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }
}
