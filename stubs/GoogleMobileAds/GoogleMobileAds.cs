// Stand-in for the Google Mobile Ads plug-in: no ad is fetched or shown. The client keeps the app id
// it was initialised with, and an interstitial counts its showings and prints a line for each.
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Common
{
    public interface IMobileAdsClient
    {
        void Initialize(string appId);
    }
}

namespace GoogleMobileAds
{
    /// <summary>
    /// MobileAds finds this class by name in Assembly-CSharp.
    /// </summary>
    public class GoogleMobileAdsClientFactory
    {
        public static IMobileAdsClient MobileAdsInstance() => MobileAdsClient.Instance;
    }

    public class MobileAdsClient : IMobileAdsClient
    {
        public static readonly MobileAdsClient Instance = new MobileAdsClient();

        public string appId { get; private set; }

        public void Initialize(string appId)
        {
            this.appId = appId;
        }
    }
}

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class CustomNativeTemplateAd
    {
    }

    public class InterstitialAd
    {
        public static int timesShown;
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            timesShown++;
            Console.WriteLine($"[ad] interstitial {adUnitId} shown");
        }
    }
}
