// Stand-in for the Google Mobile Ads SDK: the request that LoadAd takes; it carries nothing.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }
}
