// Stand-in for the ad plugin's AdRequest: only named in the ad client interfaces' signatures.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }
}
