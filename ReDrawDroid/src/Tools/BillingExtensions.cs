/*
 * Converts the billing plugin's product and purchase-state types into the shared store types.
 * ToStoreProduct copies only the product id and the localized price text. ToStorePurchaseState
 * folds the plugin's states into fewer shared ones.
 */
using Plugin.InAppBilling.Abstractions;
using ReDraw.Shared.Services;

namespace ReDraw.Droid.Tools
{
    /// <summary>
    /// Billing plugin types to the shared store types.
    /// </summary>
    public static class BillingExtensions
    {
        public static StoreProduct ToStoreProduct(this InAppBillingProduct product)
        {
            return new StoreProduct
            {
                Id = product.ProductId,
                FormattedPrice = product.LocalizedPrice
            };
        }

        public static StorePurchaseState ToStorePurchaseState(this PurchaseState state)
        {
            switch (state)
            {
                // A free trial maps to Purchased, the same as a completed purchase.
                case PurchaseState.Purchased:
                case PurchaseState.FreeTrial:
                    return StorePurchaseState.Purchased;
                case PurchaseState.Canceled:
                    return StorePurchaseState.Canceled;
                case PurchaseState.Refunded:
                    return StorePurchaseState.Refunded;
                case PurchaseState.Purchasing:
                    return StorePurchaseState.Purchasing;
                case PurchaseState.Failed:
                    return StorePurchaseState.Failed;
                case PurchaseState.Restored:
                    return StorePurchaseState.Restored;
                case PurchaseState.Deferred:
                // A pending payment is grouped with deferred ones: started but not yet bought.
                case PurchaseState.PaymentPending:
                    return StorePurchaseState.Deferred;
                // Any plugin state not listed above gives Unknown instead of an exception.
                default:
                    return StorePurchaseState.Unknown;
            }
        }
    }
}
