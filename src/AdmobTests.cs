using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Starts the ads SDK and loads the interstitial that the game-over panel shows.
/// </summary>
public class AdmobTests : MonoBehaviour
{
    /// <summary>
    /// Must match the app and the ad unit set up for the game in AdMob.
    /// </summary>
    public string appId = "YOUR_ADMOB_APP_ID";
    public string interstitialId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
    private InterstitialAd interstitial;

    void Start()
    {
        MobileAds.Initialize(appId);
        interstitial = new InterstitialAd(interstitialId);
        interstitial.LoadAd(new AdRequest());
    }

    public void ShowInterstitial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }
}
