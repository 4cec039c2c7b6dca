using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines the ad failed to load event args given to listeners when
    /// an ad fails to load.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        /// <summary>
        /// Failure text given to listeners; the setter is public, so any code can replace it.
        /// </summary>
        public String Message { get; set; }
    }
}
