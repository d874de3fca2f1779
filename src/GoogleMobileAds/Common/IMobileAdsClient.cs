namespace GoogleMobileAds.Common
{
    /// <summary>
    /// The MobileAd interface can be implemented for each platform that has access to the static
    /// MobileAd methods to set user settings.
    /// </summary>
    public interface IMobileAdsClient
    {
        /// <summary>
        /// Sets the app ID.
        /// </summary>
        /// <param name="appId">App identifier.</param>
        void Initialize(string appId);

        /// <summary>
        /// Sets the application volume from 0 to 1.
        /// </summary>
        /// <param name="volume">Volume.</param>
        void SetApplicationVolume(float volume);

        /// <summary>
        /// Sets the application's mute state.
        /// </summary>
        /// <param name="muted">If set to <c>true</c> muted.</param>
        void SetApplicationMuted(bool muted);

        /// <summary>
        /// Sets whether the app pauses on background when showing a Google overlay ad.
        /// Only used on iOS.
        /// </summary>
        /// <param name="pause">If set to <c>true</c> pause.</param>
        void SetiOSAppPauseOnBackground(bool pause);
    }
}
