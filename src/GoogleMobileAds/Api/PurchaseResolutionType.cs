namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Signals the resolution of an in-app purchase. This enumeration is for
    /// Android only.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Signals that the in-app purchase has failed to process.
        /// </summary>
        Failure,

        /// <summary>
        /// Signals that the in-app purchase has been successfully processed.
        /// </summary>
        Success,

        /// <summary>
        /// Signals that the purchase has been cancelled.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Signals that the purchase is invalid.
        /// </summary>
        InvalidProduct
    }
}
