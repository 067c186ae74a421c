namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The class given to an in-app purchase event handler.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Called by event handler to finalize the purchase.
        /// </summary>
        void FinishPurchase();

        /// <summary>
        /// The product ID for requested purchase.
        /// </summary>
        string ProductId { get; }
    }
}
