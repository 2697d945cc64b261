namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Sex of Audience for Large Ad Network Mediation.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown Gender
        /// </summary>
        Unknown,

        /// <summary>
        /// Male Gender
        /// </summary>
        Male,

        /// <summary>
        /// Female Gender.
        /// </summary>
        Female
    }

    /// <summary>
    /// Types of native ad formats supported by the Google Mobile Ads SDK.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Native ad format with assets defined in advance.
        /// </summary>
        CustomTemplate,
    }

    /// <summary>
    /// Indicates the appropriate action in response to an <see
    /// cref="GoogleMobileAds.Api.IInAppPurchaseResult"/>.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// The declaration order fixes the underlying values: Failure is 0, Success 1, Cancelled 2
        /// and InvalidProduct 3. Reordering these changes what any int conversion of a resolution
        /// yields.
        /// </summary>
        Failure,  // Purchase processing failed? Perhaps the item couldn't be awarded or it was refunded
        Success,   // Purchase processing succeeded! The product was awarded to the user
        Cancelled,  // The user cancelled their purchase
        InvalidProduct  // The purchase failed because the user tried to purchase a product that isn't valid
    }
}
