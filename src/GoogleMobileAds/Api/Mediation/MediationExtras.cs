using System.Collections.Generic;

namespace GoogleMobileAds.Api.Mediation
{
    /// <summary>
    /// Defines a class that can be used by mediation adapters to pass extra
    /// parameters to ad network SDKs. This is currently used by mediation adapters
    /// for Facebook and AppLovin as both do not provide a way to set test devices
    /// via their SDKs. Both mediation adapters accept a list of test devices as 
    /// a MediationExtra keyed to FacebookTestDevices for facebook and 
    /// AppLovinTestDevices. Test device ids are specified in comma-delimited format.
    /// Other key values can be supported by specific mediation adapters.
    /// 
    /// The AdManager extras dictionary can be used to enable debugging, see
    /// https://developers.google.com/ad-manager/mobile-ads-sdk/android/mediation.
    /// </summary>
    public abstract class MediationExtras
    {
        /// <summary>
        /// Only derived classes can replace the dictionary, but callers can still add or remove
        /// entries through the getter. Keys and values are plain strings that each adapter reads in
        /// its own way, so a key that no adapter recognises has no effect.
        /// </summary>
        public Dictionary<string, string> Extras { get; protected set; }

        /// <summary>
        /// Derived classes should implement this so that mediation adapters
        /// can correctly construct extras using the object.
        /// </summary>
        public abstract string AndroidMediationExtraBuilderClassName { get; }

        /// <summary>
        /// Derived classes should implement this so that mediation adapters
        /// can correctly construct extras using the object.
        /// </summary>
        public abstract string IOSMediationExtraBuilderClassName { get; }
    }
}
