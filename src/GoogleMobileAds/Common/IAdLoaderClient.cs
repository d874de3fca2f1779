using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform client behind an ad loader. Each LoadAd request ends in either a load failure event
    /// or a loaded custom native template ad.
    /// </summary>
    public interface IAdLoaderClient
    {
        /// <summary>
        /// The callback for when an ad failed on load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Callback for when the ad loader has received a custom native ad.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Creates a new request to load an ad.
        /// </summary>
        /// <param name="request">Request.</param>
        void LoadAd(AdRequest request);
    }
}
