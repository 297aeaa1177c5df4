namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Create the ad with its unit ID before LoadAd. Loading is asynchronous, so IsLoaded tells
    /// whether ShowInterstitial has an ad to show.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Create a new interstitial ad.
        /// </summary>
        /// <param name="adUnitId">
        /// The ad unit ID.
        /// </param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Asynchronously load an interstitial ad.
        /// </summary>
        /// <param name="request">
        /// Ad request used to load an interstitial.
        /// </param>
        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        /// <summary>
        /// Returns true if the interstitial is loaded.
        /// </summary>
        /// <returns>True if an ad has been loaded, otherwise false.</returns>
        bool IsLoaded();

        /// <summary>
        /// Show the interstitial ad.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the interstitial ad.
        /// </summary>
        void DestroyInterstitial();
    }
}
