using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Google mobile ads interstitial client interface.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Creates an interstitial ad.
        /// </summary>
        /// <param name="adUnitId">The ad unit ID of the interstitial ad.</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads an interstitial ad with the given ad request.
        /// </summary>
        /// <param name="request">The request.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Checks if an interstitial ad is available to be displayed.
        /// </summary>
        /// <returns>true if an interstitial is available to be displayed.</returns>
        bool IsLoaded();

        /// <summary>
        /// Shows an interstitial ad on top of the screen.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys an interstitial ad, removing it from view and freeing up memory.
        /// </summary>
        void DestroyInterstitial();

        /// <summary>
        /// Set the in app purchase listener.
        /// </summary>
        /// <param name="listener">Listener object that handles in-app purchase events.</param>
        /// <param name="androidPublicKey">The Android public key.</param>
        void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
    }
}
