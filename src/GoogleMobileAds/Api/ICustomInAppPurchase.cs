/*
 * Interface for a purchase that exposes its product id and accepts a resolution.
 */
using UnityEngine;

namespace GoogleMobileAds.Api {
    public interface ICustomInAppPurchase {
        string ProductId { get; }

        void RecordResolution(PurchaseResolutionType resolution);
    }
}
