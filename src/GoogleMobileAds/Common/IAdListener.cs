namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface for ad event handlers.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Called when an ad request has successfully loaded an ad.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Called when an ad request failed to load an ad.
        /// </summary>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Called when an ad opened an overlay that covers the screen.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Called when the ad is about to close and return to the app.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Called when an ad closed an overlay that covered the screen.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Called when an ad left the application (e.g. to go to the browser).
        /// </summary>
        void FireAdLeftApplication();
    }
}
