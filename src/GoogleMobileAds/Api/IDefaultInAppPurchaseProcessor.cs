namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Callback for when an in-app purchase has been finished. This interface
    /// is for Android only.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Gets the Base-64 encoded RSA public key for Google Play In-App
        /// Billing.
        /// </summary>
        string AndroidPublicKey { get; }

        /// <summary>
        /// Method called when a publisher managed in-app purchase has finished
        /// processing.
        /// </summary>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Checks if the given purchase SKU is valid in the app's purchase
        /// catalog. For this method to be called, the purchase SKU must first
        /// be listed in the Google Mobile Ads 'Advanced Settings' section.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the purchase SKU is valid; <c>false</c> otherwise.
        /// </returns>
        bool IsValidPurchase(string sku);
    }
}
