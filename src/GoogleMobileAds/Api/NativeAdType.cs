namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Native ad types enumeration.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Custom template ad.
        /// </summary>
        CustomTemplate
    }
}
