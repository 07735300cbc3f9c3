namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents the custom native template ad client.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        /// <summary>
        /// Images come back as raw bytes keyed by asset name, and text comes back as strings
        /// through GetText.
        /// </summary>
        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}
