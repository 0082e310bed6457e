/*
 * Interface whose single method receives one purchase object to process.
 */
using UnityEngine;

namespace GoogleMobileAds.Api {
    public interface ICustomInAppPurchaseProcessor {
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
