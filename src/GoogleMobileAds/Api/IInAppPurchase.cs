namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Handles in-app purchase requests from ads.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Called after an in-app purchase request from an Ad. Implementors should check if product
        /// is valid and call FinishPurchase if the purchase is valid.
        /// </summary>
        /// <param name="result">Wrapper class for transaction details such as product ID.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Validates if a item  is a valid in-app purchase item. Implementors can use
        /// this method to check if an in-app purchase item exists and is valid. Purchase request
        /// from ads will not be processed if this method returns false.
        /// <param name="sku"> Item sku to verify.</param>
        /// </summary>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Retrieves the base64EncodedPublicKey for in-app billing for android.
        /// <para>
        /// Please refer to the official Android guide for in-app purchases on
        /// how this is obtained. Returns empty string if base64EncodedPublicKey is not available.
        /// https://developer.android.com/google/play/billing/billing_library_overview.
        /// </para>
        /// </summary>
        string AndroidPublicKey { get; }
    }

    /// <summary>
    /// Implementors can handle in-app purchase updates from ads.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Called after a purchase update is received. Implementors may hold on to instance of
        /// purchase parameter but can no longer retrieve info from it after RecordResolution is
        /// called.
        /// </summary>
        /// <param name="purchase">Wrapper for purchase details sent from ads.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }

    /// <summary>
    /// Wrapper class for in-app purchase update sent by ads.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product Id of in-app purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// After inspecting the resolution, implementors should call this method to indicate to
        /// ads what the state of purchase is. If the purchase is successful, implementors should
        /// call RecordResolution(PurchaseResolutionType.Success). If the purchase fails, call
        /// RecordResolution(PurchaseResolutionType.Failure).
        /// </summary>
        /// <param name="resolution">Resolution.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }

    /// <summary>
    /// This is handed to IDefaultInAppPurchaseProcessor.ProcessCompletedInAppPurchase. The
    /// processor checks ProductId, for example through IsValidPurchase, and calls FinishPurchase
    /// only for a valid purchase. FinishPurchase gives the view back to the application, so until
    /// it is called the ad overlay stays up.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product identifier of the in-app purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Instructs the Google Mobile Ads SDK to dismiss its overlay and return control of the
        /// view back to the application. This method is called after an in-app purchase has been
        /// processed.
        /// </summary>
        void FinishPurchase();
    }
}
