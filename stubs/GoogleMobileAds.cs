// Stand-in for the two Google Mobile Ads types that the ad interfaces in src/Assets/Plugins/GoogleMobileAds name; ads are not rebuilt.
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Empty in this stub, unlike the real AdSize, which defines ad sizes.
    /// </summary>
    public class AdSize { }

    public class AdRequest { }
}
