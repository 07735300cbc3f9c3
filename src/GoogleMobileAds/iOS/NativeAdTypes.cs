namespace GoogleMobileAds.iOS
{
    /// <summary>
    /// Supported formats for native ad.
    /// </summary>
    public struct NativeAdTypes
    {
        /// <summary>
        /// Indicates whether the Google AdMob "custom template ad" format is
        /// supported.
        /// </summary>
        public bool CustomTemplateAd;

        /// <summary>
        /// Indicates whether the Google AdMob "app install ad" format is supported.
        /// </summary>
        public bool AppInstallAd;

        /// <summary>
        /// Indicates whether the Google AdMob "content ad" format is supported.
        /// </summary>
        public bool ContentAd;
    }
}
