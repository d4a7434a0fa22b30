namespace GoogleMobileAds.Api
{
    /// <summary>
    ///  Represents the positions used when adding a BannerView to the view hierarchy.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Passed to CreateBannerView to place the banner.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
