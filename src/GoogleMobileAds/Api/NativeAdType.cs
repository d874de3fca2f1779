namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Native ad formats. These are used when creating an {@link AdLoader} in order to specify
    /// which ad types to request.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Ad is a custom template format ad.
        /// </summary>
        CustomTemplate,
    }
}
