using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform access to one loaded custom native template ad. Image assets come back as raw bytes
    /// and string assets as text, both looked up by key. Clicks and impressions for that ad are
    /// reported through PerformClick and RecordImpression.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Get the ID of the native ad.
        /// </summary>
        /// <returns>The template identifier.</returns>
        string GetTemplateId();

        /// <summary>
        /// Gets a byte array, representing an image asset.
        /// </summary>
        /// <returns>The byte array of the image asset.</returns>
        /// <param name="key">Key for looking up the image asset.</param>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Gets a list of available string asset names.
        /// </summary>
        /// <returns>A list of available string asset names.</returns>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Gets a string asset for the specified asset key.
        /// </summary>
        /// <returns>String asset as string value corresponding to the provided key.</returns>
        /// <param name="key">Key.</param>
        string GetText(string key);

        /// <summary>
        /// Performs a click action on the asset that corresponds to the key provided.
        /// </summary>
        /// <param name="assetName">The name of the asset.</param>
        void PerformClick(string assetName);

        /// <summary>
        /// Records an impression with the Google Mobile Ads SDK.
        /// </summary>
        void RecordImpression();
    }
}
