namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface implemented by users to listen to ad events.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Called when an ad request has successfully loaded.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Called when an ad request failed to load.
        /// </summary>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Called when an ad opens an overlay that covers the screen.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Called when an ad is about to close and return to the app.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Called when an ad is done closing, and the user is back in the app.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Called when the user has left the app.
        /// </summary>
        void FireAdLeftApplication();
    }
}
