namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a successful in-app purchase. This interface is for Android
    /// only.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the in-app purchase product id.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Consumes a managed in-app purchase. Only call this method after
        /// confirming that the item has been delivered to the user.
        /// </summary>
        void FinishPurchase();
    }
}
