// Stands in for the Google Mobile Ads plugin's BannerView: it hands each call to the native banner
// client and raises the client's ad events. Not the plugin's code; written from what the game calls.
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A banner ad, shown at a position of the screen; its client raises the ad events.
    /// </summary>
    public class BannerView : IAdListener
    {
        private IGoogleMobileAdsBannerClient client;

        /// <summary>
        /// Raised when an ad request has successfully loaded.
        /// </summary>
        public event Action AdLoaded;

        /// <summary>
        /// Raised, with the message, when an ad request failed to load.
        /// </summary>
        public event Action<string> AdFailedToLoad;

        /// <summary>
        /// Raised when an ad opens an overlay that covers the screen.
        /// </summary>
        public event Action AdOpened;

        /// <summary>
        /// Raised when an ad is about to close and return to the app.
        /// </summary>
        public event Action AdClosing;

        /// <summary>
        /// Raised when an ad is done closing, and the user is back in the app.
        /// </summary>
        public event Action AdClosed;

        /// <summary>
        /// Raised when the user has left the app.
        /// </summary>
        public event Action AdLeftApplication;

        /// <summary>
        /// Creates a banner view with the specified ad unit id, size and position.
        /// </summary>
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            client = new NoNetworkBannerClient(this);
            client.CreateBannerView(adUnitId, adSize, position);
        }

        /// <summary>
        /// Loads an ad for the banner with the request.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        /// <summary>
        /// Shows the banner.
        /// </summary>
        public void Show()
        {
            client.ShowBannerView();
        }

        /// <summary>
        /// Hides the banner.
        /// </summary>
        public void Hide()
        {
            client.HideBannerView();
        }

        /// <summary>
        /// Destroys the banner.
        /// </summary>
        public void Destroy()
        {
            client.DestroyBannerView();
        }

        void IAdListener.FireAdLoaded()
        {
            if (AdLoaded != null) AdLoaded();
        }

        void IAdListener.FireAdFailedToLoad(string message)
        {
            if (AdFailedToLoad != null) AdFailedToLoad(message);
        }

        void IAdListener.FireAdOpened()
        {
            if (AdOpened != null) AdOpened();
        }

        void IAdListener.FireAdClosing()
        {
            if (AdClosing != null) AdClosing();
        }

        void IAdListener.FireAdClosed()
        {
            if (AdClosed != null) AdClosed();
        }

        void IAdListener.FireAdLeftApplication()
        {
            if (AdLeftApplication != null) AdLeftApplication();
        }
    }
}
