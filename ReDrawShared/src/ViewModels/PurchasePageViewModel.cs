/*
 * Builds the purchase page's four in-app products and asks the purchase store whether each is
 * owned, showing a store price, a default price or an owned label. Arriving after a finished pack
 * also shows a dialog that leads back to the main page on refusal. A list click maps its position
 * to a product for ProductSelected, which runs the store purchase, then opens the bought level
 * pack or runs the product's action, and reports the outcome to analytics.
 */
using System;
using GalaSoft.MvvmLight.Command;
using ReDraw.Shared.Models;
using System.Collections.Generic;
using System.Threading.Tasks;
using ReDraw.Shared.ViewModel;
using ReDraw.Shared.ViewModels;
using ReDraw.Shared.Services;
using ReDraw.Shared.Navigation;
using System.Linq;

namespace ReDraw.Shared.ViewModels
{
    public class PurchasePageViewModel : Mvvm.VMBase
    {
        readonly IDeviceTypeService _deviceTypeService;
        readonly IGAnalyticsService _gAnalytics;

        public PurchasePageViewModel(IDeviceTypeService deviceTypeService, IGAnalyticsService gAnalytics)
        {
            this.PageName = Navigation.Pages.Purchase;
            _deviceTypeService = deviceTypeService;
            _gAnalytics = gAnalytics;
        }

        IEnumerable<InAppProductViewModel> _Products;
        public IEnumerable<InAppProductViewModel> Products
        {
            get { return _Products; }
            set { Set(ref _Products, value); }
        }

        public override async Task OnNavigatedTo(object parameter, Navigation.NavigationModeShared mode)
        {
            // Products is rebuilt on every navigation, so owned state and prices are refreshed
            // each time the page is shown; the unlimited-ink entry has no TargetPack and carries a
            // Function instead.
            this.Products = new List<InAppProductViewModel>()
            {
                new InAppProductViewModel(PackIds.IdUnlimitedInk)
                {
                    Name = Strings.PurchaseUnlimitedInkTitle,
                    Description = Strings.PurchaseUnlimitedInkDesc,
                    ImageUrl = _deviceTypeService.DevicePlatform == Models.DevicePlatform.UWP ? "ms-appx:///Assets/InAppProduct_UnlimitedInk_300x300.png" : "InAppProduct_UnlimitedInk_300x300",
                    DefaultPrice = Purchase.UnlimitedInkDefaultPrice,
                    Function = async () =>
                    {
                        // Runs from ProductSelected only after a fresh Succeeded purchase of this
                        // product.
                        await Settings.SetIsTiltEnabled(false);
                    }
                },
                new InAppProductViewModel(PackIds.IdLevelLearn)
                {
                    Name = Strings.PurchaseLevelPackLearnTitle,
                    Description = Strings.PurchaseLevelPackLearnDesc,
                    ImageUrl = _deviceTypeService.DevicePlatform == Models.DevicePlatform.UWP ? "ms-appx:///Assets/InAppProduct_PackLearn_300x300.png" : "InAppProduct_PackLearn_300x300",
                    DefaultPrice = Purchase.LevelLearnDefaultPrice,
                    TargetPack = Pack.Learn
                },
                new InAppProductViewModel(PackIds.IdLevel2)
                {
                    Name = Strings.PurchaseLevelPack2Title,
                    Description = Strings.PurchaseLevelPack2Desc,
                    ImageUrl = _deviceTypeService.DevicePlatform == Models.DevicePlatform.UWP ? "ms-appx:///Assets/InAppProduct_PackLevel2_300x300.png" : "InAppProduct_PackLevel2_300x300",
                    DefaultPrice = Purchase.Level2DefaultPrice,
                    TargetPack = Pack.Second
                },
                new InAppProductViewModel(PackIds.IdLevelExtreme)
                {
                    Name = Strings.PurchaseLevelPackExtremeTitle,
                    Description = Strings.PurchaseLevelPackExtremeDesc,
                    ImageUrl = _deviceTypeService.DevicePlatform == Models.DevicePlatform.UWP ? "ms-appx:///Assets/InAppProduct_PackExtreme_300x300.png" : "InAppProduct_PackExtreme_300x300",
                    DefaultPrice = Purchase.LevelExtremeDefaultPrice,
                    TargetPack = Pack.Extreme
                }
            };

            // Products are checked one at a time, each awaiting the store before the next.
            foreach (var product in Products)
            {
                product.IsPurchased = await Purchase.CheckProduct(product.Id);

                if (!product.IsPurchased)
                {
                    try
                    {
                        // Any exception from the store lookup falls back to the built-in
                        // DefaultPrice string.
                        var storeProduct = await Purchase.GetProduct(product.Id);
                        product.Price = storeProduct.FormattedPrice;
                    }
                    catch
                    {
                        product.Price = product.DefaultPrice;
                    }
                }
                else
                {
                    // Owned products show a label instead of a price.
                    product.Price = Strings.AlreadyGotIt;
                }
            }

            // Only a FinishedPackNavigationParameter triggers the congratulations dialog; other
            // parameters just show the list.
            if (parameter != null && parameter is FinishedPackNavigationParameter)
            {
                var popupResult = await DialogService.ShowAsync(new FinishedPackViewModel(), Strings.FinishedCongratulations, Strings.Yes, Strings.NoThanks);

                // Choosing Yes (Primary) keeps the user here; any other result returns to Main
                // with history cleared.
                if (popupResult != PopupResult.Primary)
                {
                    NavigationService.Navigate(Pages.Main, new Navigation.ClearHistoryNavigationParameter());
                }
            }
        }

        public async Task ProductSelected(InAppProductViewModel product)
        {
            // A null product, as from a click position past the end of the list, is ignored.
            if (product == null)
            {
                return;
            }

            // IsBusy is true only while the store purchase is awaited.
            this.IsBusy = true;
            var purchaseResult = await Purchase.PurchaseProduct(product.Id);
            this.IsBusy = false;

            // Both statuses grant the product: a pack product opens Levels with its pack as
            // parameter, while a product without a pack runs its Function only on a fresh
            // purchase, not when already owned.
            if (purchaseResult == StoreProductPurchaseStatus.Succeeded || purchaseResult == StoreProductPurchaseStatus.AlreadyPurchased)
            {
                if (product.TargetPack != null)
                {
                    this.NavigationService.Navigate(Pages.Levels, product.TargetPack);
                }
                else if (purchaseResult == StoreProductPurchaseStatus.Succeeded)
                {
                    await product.Function?.Invoke();
                }

                // Each handled status sends one Purchasing event named by its outcome with the
                // product id; other statuses send nothing.
                if (purchaseResult == StoreProductPurchaseStatus.AlreadyPurchased)
                {
                    _gAnalytics.SendEvent("Purchasing", "alreadypurchased", product.Id);
                }
                else
                {
                    _gAnalytics.SendEvent("Purchasing", "succeeded", product.Id);
                }
            }
            else if (purchaseResult == StoreProductPurchaseStatus.NotFulfilled)
            {
                _gAnalytics.SendEvent("Purchasing", "failed", product.Id);
            }
            else if (purchaseResult == StoreProductPurchaseStatus.NotPurchased)
            {
                _gAnalytics.SendEvent("Purchasing", "cancelled", product.Id);
            }
        }

        public void HandlePurchaseItemClick(object vm, object e)
        {
            // The event args are read dynamically, so any object with an integer Position works;
            // ElementAtOrDefault yields null past the end.
            int idx = ((dynamic)e).Position;
            var product = Products.ElementAtOrDefault(idx);
            // The returned task is not awaited, so this handler returns while the purchase is
            // still running.
            ProductSelected(product);
        }
    }
}
