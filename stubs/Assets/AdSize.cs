// Stands in for the Google Mobile Ads plugin's AdSize: a banner's width and height. Not the
// plugin's code; written from what the game calls.
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies the size of a banner ad.
    /// </summary>
    public class AdSize
    {
        /// <summary>
        /// Standard banner, 320 by 50.
        /// </summary>
        public static readonly AdSize Banner = new AdSize(320, 50);

        /// <summary>
        /// Width of the banner.
        /// </summary>
        public readonly int Width;

        /// <summary>
        /// Height of the banner.
        /// </summary>
        public readonly int Height;

        /// <summary>
        /// Creates an ad size of the given width and height.
        /// </summary>
        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }
    }
}
