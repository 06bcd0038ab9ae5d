// Stand-in of the Google Mobile Ads SDK (GoogleMobileAds.Api): AdSize, AdRequest and BannerView, only
// what the project's files call. It serves no ad: a banner keeps whether it was loaded and shown.
// Not Google's code. It compiles into the game beside the SDK files in src/Standard_Assets.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdRequest { }

    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }

        public bool Loaded { get; private set; }
        public bool Shown { get; private set; }

        public void LoadAd(AdRequest request) => Loaded = true;

        public void Show() => Shown = true;
    }
}
