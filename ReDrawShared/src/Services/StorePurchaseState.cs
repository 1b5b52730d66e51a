/*
 * Possible states of a store purchase, from purchasing through refunded to unknown.
 */
namespace ReDraw.Shared.Services
{
    public enum StorePurchaseState
    {
        Purchased,
        Canceled,
        Refunded,
        Purchasing,
        Failed,
        Restored,
        Deferred,
        Unknown
    }
}
