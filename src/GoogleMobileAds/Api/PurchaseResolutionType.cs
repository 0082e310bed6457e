namespace GoogleMobileAds.Api {
    /// <summary>
    /// How a custom in-app purchase was resolved, as ICustomInAppPurchase.RecordResolution records it.
    /// </summary>
    public enum PurchaseResolutionType {
    }
}
