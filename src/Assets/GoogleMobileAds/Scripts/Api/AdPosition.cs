namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies position of the banner on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Banner will appear at the top of screen.
        /// </summary>
        Top,

        /// <summary>
        /// Banner will appear at the bottom of screen.
        /// </summary>
        Bottom
    }
}
