using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface for ad in-app purchase event handlers.
    /// </summary>
    internal interface IInAppPurchaseListener
    {
        /// <summary>
        /// Called when an in-app purchase processing succeeds.
        /// </summary>
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Reports whether an ad can use an in-app purchase.
        /// </summary>
        /// <returns>true, if it is a valid purchase, false otherwise.</returns>
        /// <param name="sku">SKU to be checked if it is a valid purchase.</param>
        bool FireIsValidPurchase(string sku);
    }
}
