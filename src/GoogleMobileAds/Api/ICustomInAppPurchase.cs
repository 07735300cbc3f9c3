namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a Google Mobile Ads custom in-app purchase. This interface is
    /// for Android only.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the in-app purchase product id.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Sends the resolution of a purchase: success, failure, canceled, or
        /// invalid.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
