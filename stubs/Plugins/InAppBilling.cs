// Stand-in for the in-app billing plugin: a store that answers unpaid (nothing for sale, nothing bought).
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.InAppBilling.Abstractions;

namespace Plugin.InAppBilling
{
    public static class CrossInAppBilling
    {
        public static InAppBillingImplementation Current { get; } = new InAppBillingImplementation();

        // Tests only: the store reports this product as owned.
        public static void AddOwnedProductForTests(string productId)
        {
            lock (InAppBillingImplementation.Owned) InAppBillingImplementation.Owned.Add(productId);
        }

        // Tests only: the store owns nothing again.
        public static void ResetForTests()
        {
            lock (InAppBillingImplementation.Owned) InAppBillingImplementation.Owned.Clear();
        }
    }

    public class InAppBillingImplementation
    {
        internal static readonly HashSet<string> Owned = new HashSet<string>();

        public Task<bool> ConnectAsync() => Task.FromResult(true);

        public Task DisconnectAsync() => Task.CompletedTask;

        public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType)
        {
            lock (Owned)
                return Task.FromResult<IEnumerable<InAppBillingPurchase>>(Owned.Select(id => new InAppBillingPurchase
                {
                    Id = id,
                    ProductId = id,
                    State = PurchaseState.Purchased
                }).ToList());
        }

        // The store lists no products.
        public Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds)
            => Task.FromResult(Enumerable.Empty<InAppBillingProduct>());

        // Buys nothing: the purchase fails, whether or not a test added the product.
        public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string payload, IInAppBillingVerifyPurchase verifyPurchase)
        {
            bool owned;
            lock (Owned) owned = Owned.Contains(productId);
            Device.DeviceOutput.Print("Store: purchase of " + productId + (owned ? " refused: already owned" : " not completed"));
            return Task.FromException<InAppBillingPurchase>(new InAppBillingPurchaseException());
        }

        public static class InAppBillingSecurity
        {
            // Refuses every signature: there is no store key here.
            public static bool VerifyPurchase(string publicKey, string signedData, string signature) => false;

            // Hands the stored part back unchanged; nothing is decoded.
            public static string TransformString(string key, int i) => key;
        }
    }
}
