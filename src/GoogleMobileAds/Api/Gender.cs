namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Client gender information for targeting purposes. Supplying your users'
    /// gender information allows ads to be more relevant and may increase your
    /// per-click revenue.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Gender unknown.
        /// </summary>
        Unknown,

        /// <summary>
        /// Gender male.
        /// </summary>
        Male,

        /// <summary>
        /// Gender female.
        /// </summary>
        Female
    }
}
