namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Ad position.
    /// </summary>
    public enum AdPosition {
        /// <summary>
        /// Ad placed at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Ad placed at the bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Ad placed at the top left of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Ad placed at the top right of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Ad placed at the bottom left of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Ad placed at the bottom right of the screen.
        /// </summary>
        BottomRight,

        /// <summary>
        /// Ad placed in the center of the screen.
        /// </summary>
        Center
    }
}
