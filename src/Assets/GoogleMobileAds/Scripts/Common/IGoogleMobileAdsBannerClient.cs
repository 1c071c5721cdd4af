using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Cross-platform interface for native Google Mobile Ads binding class.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Creates a banner view with the specified ad size and position.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Performs the specified ad request for the banner.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the banner.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner.
        /// </summary>
        void DestroyBannerView();
    }
}
