/*
 * Checks, looks up and buys one-time in-app products through the InAppBilling plugin. Successful
 * purchases are saved in the settings service under a key prefix, and CheckProduct consults that
 * record before asking the store. Each store call connects first and disconnects in a finally
 * block, and errors become false, null or Failure instead of exceptions.
 */
using System;
using System.Threading.Tasks;
using Plugin.InAppBilling.Abstractions;
using Plugin.InAppBilling;
using ReDraw.Shared.Services;
using System.Collections.Generic;
using System.Linq;
using ReDraw.Droid.Tools;

namespace ReDraw.Droid.Services
{
    public class PurchaseService : IPurchaseService
    {
        /// <summary>
        /// Sent as the developer payload with every purchase request.
        /// </summary>
        private static readonly string PAYLOAD = "redraw.payload";
        /// <summary>
        /// Cache key example: product "premium" is stored under "purchaseinfo_premium".
        /// </summary>
        private static readonly string CACHED_PRODUCT_INFO_KEY_PREFIX = "purchaseinfo_";

        private readonly IInAppBillingVerifyPurchase _inAppBillingVerifyPurchase;
        private readonly ISettingsService _settingsService;

        /// <summary>
        /// Fixed price strings, not read from the store.
        /// </summary>
        public string UnlimitedInkDefaultPrice
        {
            get { return "$0.99"; }
        }

        public string LevelLearnDefaultPrice
        {
            get { return "$0.99"; }
        }

        public string Level2DefaultPrice
        {
            get { return "$0.99"; }
        }

        public string LevelExtremeDefaultPrice
        {
            get { return "$0.99"; }
        }

        public Dictionary<string, string> DefaultPrices
        {
            get { throw new NotSupportedException(); }
        }

        public PurchaseService(IInAppBillingVerifyPurchase inAppBillingVerifyPurchase, ISettingsService settingsService)
        {
            _inAppBillingVerifyPurchase = inAppBillingVerifyPurchase;
            _settingsService = settingsService;
        }

        public async Task<bool> CheckProduct(string productKey)
        {
            // Any saved record counts as owned, whatever its State.
            var cachedProduct = await _settingsService.Get<PurchaseInformation>(CACHED_PRODUCT_INFO_KEY_PREFIX + productKey);

            if (cachedProduct != null)
            {
                return true;
            }

            var purchased = false;

            var billing = CrossInAppBilling.Current;
            try
            {
                // When ConnectAsync returns false, purchased stays false and only the disconnect
                // runs.
                if (await billing.ConnectAsync())
                {
                    var purchases = await billing.GetPurchasesAsync(ItemType.InAppPurchase);
                    // The == true comparison turns a null purchase list into false.
                    if (purchases?.Any(p => p.ProductId == productKey) == true)
                    {
                        purchased = true;
                    }
                }
            }
            catch (InAppBillingPurchaseException purchaseEx)
            {
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // Disconnect runs in finally, after a failed connect or an exception as well.
                await billing.DisconnectAsync();
            }

            return purchased;
        }

        public async Task<StoreProduct> GetProduct(string productKey)
        {
            StoreProduct product = null;

            var billing = CrossInAppBilling.Current;
            try
            {
                var productIds = new string[] { productKey };
                if (await billing.ConnectAsync())
                {
                    var productInfo = await billing.GetProductInfoAsync(ItemType.InAppPurchase, productIds);
                    // The store may return several products, so the one with the requested id is
                    // picked; if none matches, null is returned.
                    var googleProduct = productInfo?.FirstOrDefault(x => x.ProductId == productKey);
                    product = googleProduct?.ToStoreProduct();
                }
            }
            catch (InAppBillingPurchaseException purchaseEx)
            {
            }
            catch (Exception ex)
            {
            }
            finally
            {
                await billing.DisconnectAsync();
            }

            return product;
        }

        /// <summary>
        /// Starts as Failure and turns Success only once a verified purchase has been saved.
        /// </summary>
        public async Task<StoreProductPurchaseStatus> PurchaseProduct(string productKey)
        {
            var status = StoreProductPurchaseStatus.Failure;

            try
            {
                if (await CrossInAppBilling.Current.ConnectAsync())
                {
                    // The verifier is passed so the plugin checks the purchase signature before
                    // returning it.
                    var purchase = await CrossInAppBilling.Current.PurchaseAsync(productKey, ItemType.InAppPurchase, PAYLOAD, _inAppBillingVerifyPurchase);

                    if (purchase != null)
                    {
                        var purchaseInfo = new PurchaseInformation()
                        {
                            ProductKey = productKey,
                            Id = purchase.Id,
                            Token = purchase.PurchaseToken,
                            State = purchase.State.ToStorePurchaseState()
                        };

                        // Saving before reporting success lets later CheckProduct calls answer
                        // from the cache without contacting the store.
                        await _settingsService.Save(CACHED_PRODUCT_INFO_KEY_PREFIX + productKey, purchaseInfo);

                        status = StoreProductPurchaseStatus.Success;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                await CrossInAppBilling.Current.DisconnectAsync();
            }

            return status;
        }
    }
}
