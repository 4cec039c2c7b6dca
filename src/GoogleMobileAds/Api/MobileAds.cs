using System;
using System.Reflection;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public class MobileAds
    {
        // This client instance is constructed at class load time.
        private static readonly IMobileAdsClient client = GetMobileAdsClient();

        // Workaround to construct clients via reflection because generics used
        // in the Impl components require that all class references are compilable.
        private static IMobileAdsClient GetMobileAdsClient()
        {
            // Type.GetType returns null if the factory is not in Assembly-CSharp. The class would
            // then fail at load time, and every later use of MobileAds would throw.
            Type googleMobileAdsClientFactory = Type.GetType(
                    "GoogleMobileAds.GoogleMobileAdsClientFactory,Assembly-CSharp");
            MethodInfo methodInfo = googleMobileAdsClientFactory.GetMethod("MobileAdsInstance",
                    BindingFlags.Public | BindingFlags.Static);
            // The factory method is static, so it takes no instance and no arguments.
            return (IMobileAdsClient)methodInfo.Invoke(null, null);
        }

        public MobileAds() { }

        /// <summary>
        /// Initializes the Google Mobile Ads SDK.
        /// </summary>
        public static void Initialize(string appId)
        {
            client.Initialize(appId);
        }
    }
}
