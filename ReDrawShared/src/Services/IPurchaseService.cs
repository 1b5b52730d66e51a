/*
 * Store contract: fallback display prices for each paid product, a check for whether a product is
 * owned, product lookup by key, and a purchase call returning its status.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ReDraw.Shared.Services
{
    public interface IPurchaseService
    {
        string UnlimitedInkDefaultPrice { get; }
        string LevelLearnDefaultPrice { get; }
        string Level2DefaultPrice { get; }
        string LevelExtremeDefaultPrice { get; }
        Dictionary<string, string> DefaultPrices { get; }

        Task<bool> CheckProduct(string productKey);
        Task<StoreProduct> GetProduct(string productKey);
        Task<StoreProductPurchaseStatus> PurchaseProduct(string productKey);
    }
}
