using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// IBannerClient is a client interface that provides banner ad callback events
    /// as well as banner ad control methods.
    /// </summary>
    interface IBannerClient
    {
        // Banner callback events.
        event EventHandler<EventArgs> OnAdLoaded;
        /// <summary>
        /// Only this event has its own args type. The others carry plain EventArgs.
        /// CreateBannerView must precede the calls that act on the view.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a BannerView with the specified AdSize at the specified AdPosition.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads an ad on the BannerView.
        void LoadAd(AdRequest request);

        // Shows the BannerView on the screen.
        void ShowBannerView();

        // Hides the BannerView from the screen.
        void HideBannerView();

        // Destroys the BannerView.
        void DestroyBannerView();
    }
}
