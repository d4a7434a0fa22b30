namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Provides methods and information about a custom in-app purchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        string ProductId { get; }

        /// <summary>
        /// Reports the purchase outcome as one PurchaseResolutionType value.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
