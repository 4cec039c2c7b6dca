namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the gender options available for demographic targeting.
    /// </summary>
    public enum Gender {
        /// <summary>
        /// Unknown gender.
        /// </summary>
        Unknown,

        /// <summary>
        /// Male gender.
        /// </summary>
        Male,

        /// <summary>
        /// Female gender.
        /// </summary>
        Female
    }
}
