namespace GoogleMobileAds.Common
{
    /// <summary>
    /// CreateBannerView must run first with the ad unit ID, size and screen position. LoadAd then
    /// fetches the ad asynchronously. Show and Hide only toggle visibility, and DestroyBannerView
    /// ends the view's use.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Create the banner view.
        /// </summary>
        /// <param name="adUnitId">
        /// The ad unit ID.
        /// </param>
        /// <param name="adSize">
        /// The size of the banner.
        /// </param>
        /// <param name="position">
        /// Position of ad on the screen.
        /// </param>
        void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize,
                              GoogleMobileAds.Api.AdPosition position);

        /// <summary>
        /// Load the banner ad asynchronously.
        /// </summary>
        /// <param name="request">
        /// Ad request used to load a banner.
        /// </param>
        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        /// <summary>
        /// Show the banner view.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hide the banner view.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner view.
        /// </summary>
        void DestroyBannerView();
    }
}
