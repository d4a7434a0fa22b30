namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A listener that processes an purchase as it is validated.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Determines if purchase is valid.  This method is only intended for testing.  It
        /// should not be used to validate purchases for production clients.  If the purchase is
        /// deemed valid, the method MUST call FinishPurchase on IInAppPurchaseResult.
        /// </summary>
        /// <param name="sku">The sku (i.e product-id) of item purchased.</param>
        /// <returns>If the purchase is valid.</returns>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Process a completed in-app purchase.
        /// </summary>
        /// <param name="result">The in-app purchase result.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Gets the android public key for Google Play billing to use for signature verification
        /// of non-consumable in-app purchases.
        /// </summary>
        string AndroidPublicKey { get; }

    }
}
