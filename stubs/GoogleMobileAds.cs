// A plain stand-in for the Google Mobile Ads plug-in: no ad is fetched, a loaded banner is printed.
namespace GoogleMobileAds.Api;

public enum AdSize
{
    SmartBanner
}

public enum AdPosition
{
    Top
}

public class AdRequest
{
    public class Builder
    {
        public AdRequest Build() => new();
    }
}

public class BannerView(string adUnitId, AdSize size, AdPosition position)
{
    public void LoadAd(AdRequest request) => Console.WriteLine($"banner {size} {adUnitId} at {position}");
}
