namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This enum represents multiple native ad types that could come from ad network. Custom template ad is the only native ad type that is ready for the users
    /// </summary>
    public enum NativeAdType {
        /// <summary>
        /// Custom template ad.
        /// </summary>
        CustomTemplate
    }
}
