/*
 * Handles the pack selection page. The original pack opens its level list directly. Each other
 * pack first asks Purchase.CheckProduct about its product id: an owned pack opens the levels page
 * with its Pack value, otherwise the purchase page opens and an analytics event records the pack
 * id. Every handler plays the action effect first.
 */
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Ioc;
using ReDraw.Shared.Models;
using ReDraw.Shared.Mvvm;
using ReDraw.Shared.Navigation;
using ReDraw.Shared.Services;
using ReDraw.Shared.Strings;

namespace ReDraw.Shared.ViewModels
{
    public class PacksPageViewModel : VMBase
    {
        public PacksPageViewModel()
        {
            PageName = Pages.Packs;
            // Strings comes from the SimpleIoc container, so a BindableReDrawStrings registration
            // must exist before this view model is built.
            Strings = SimpleIoc.Default.GetInstance<BindableReDrawStrings>();
        }

        public void OpenOriginalPack()
        {
            FX(Effect.Action);
            NavigationService.Navigate(Pages.Levels, Pack.Originals);
        }

        public async Task OpenLettersPack()
        {
            FX(Effect.Action);
            // The effect is requested before the ownership check, so it plays whichever page opens
            // next.
            var result = await Purchase.CheckProduct(PackIds.IdLevelLearn);
            if (result)
            {
                NavigationService.Navigate(Pages.Levels, Pack.Learn);
                return;
            }

            NavigationService.Navigate(Pages.Purchase);
            GAnalytics.SendEvent("PacksPurchasing", PackIds.IdLevelLearn);
        }

        public async Task OpenLevelPack2Page()
        {
            FX(Effect.Action);
            var result = await Purchase.CheckProduct(PackIds.IdLevel2);
            if (result)
            {
                NavigationService.Navigate(Pages.Levels, Pack.Second);
                return;
            }

            NavigationService.Navigate(Pages.Purchase);
            GAnalytics.SendEvent("PacksPurchasing", PackIds.IdLevel2);
        }
        
        public async Task OpenLevelPackExtremePage()
        {
            FX(Effect.Action);
            var result = await Purchase.CheckProduct(PackIds.IdLevelExtreme);
            if (result)
            {
                NavigationService.Navigate(Pages.Levels, Pack.Extreme);
                return;
            }

            NavigationService.Navigate(Pages.Purchase);
            GAnalytics.SendEvent("PacksPurchasing", PackIds.IdLevelExtreme);
        }
        
        /// <summary>
        /// Only plays the effect; it does not navigate.
        /// </summary>
        public void OpenComingSoon()
        {
            FX(Effect.Action);
        }
    }
}
