using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines the event arguments given to listeners when the native custom ad event occurs.
    /// </summary>
    public class CustomNativeEventArgs : EventArgs
    {
        /// <summary>
        /// The custom native template ad the event refers to; any code can replace it.
        /// </summary>
        public CustomNativeTemplateAd nativeAd { get; set; }
    }
}
