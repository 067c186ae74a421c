namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An event handler for in-app purchase events.
    /// </summary>
    public interface IInAppPurchaseHandler
    {
        /// <summary>
        /// Called when an in-app purchase completes.
        /// </summary>
        /// <param name="result">The result of the in-app purchase.</param>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Called when an ad wants to use an in-app purchase for an ad action.
        /// </summary>
        /// <returns>true if the product is valid, false otherwise.</returns>
        /// <param name="sku">The SKU of the in-app purchase requested.</param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// The Android public key used for in-app purchase verification.
        /// </summary>
        string AndroidPublicKey { get; }
    }
}
