namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a callback that gets called when an custom in-app purchase
    /// event is received. This interface is for Android only.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Method called when a custom in-app purchase has been received.
        /// </summary>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
