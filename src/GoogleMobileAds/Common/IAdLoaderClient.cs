/*
 * Ad loader contract: LoadAd starts a request, and outcomes come back through the failure or
 * custom-template-loaded events.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
    using System;

    public interface IAdLoaderClient {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}
