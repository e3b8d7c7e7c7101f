// Plain stand-in for the two types of Google's mobile ads plug-in that the ad interfaces in src/GoogleMobileAds
// name; no ad service is rebuilt.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }

    public class AdRequest
    {
    }
}
