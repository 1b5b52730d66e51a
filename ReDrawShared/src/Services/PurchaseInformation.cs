/*
 * Record of one purchase: product key, purchase id, token and store state.
 */
namespace ReDraw.Shared.Services
{
    public class PurchaseInformation
    {
        public string ProductKey { get; set; }
        public string Id { get; set; }
        public string Token { get; set; }
        public StorePurchaseState State { get; set; }
    }
}
