// Stand-in for the ad plugin's AdSize: only named in the ad client interfaces' signatures.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }
}
