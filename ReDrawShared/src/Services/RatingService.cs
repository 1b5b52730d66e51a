using System.Threading.Tasks;
using ReDraw.Shared.Strings;

namespace ReDraw.Shared.Services
{
    /// <summary>
    /// Counts the calls (one per level moved on from) and, at the third, asks once whether the
    /// player will rate the game; yes opens the store page.
    /// </summary>
    public class RatingService : IRatingService
    {
        private const int LevelsBeforeAsking = 3;

        private readonly ISettingsService _settingsService;
        private readonly IPopupService _popupService;
        private readonly ISystemService _systemService;

        public RatingService(ISettingsService settingsService, IPopupService popupService, ISystemService systemService)
        {
            _settingsService = settingsService;
            _popupService = popupService;
            _systemService = systemService;
        }

        public async Task RateApp()
        {
            var count = (await _settingsService.Get<int?>("RatingCount") ?? 0) + 1;
            await _settingsService.Save("RatingCount", count);

            if (count != LevelsBeforeAsking)
            {
                return;
            }

            var result = await _popupService.ShowAsync(ReDrawStrings.AboutMarketplaceReview, ReDrawStrings.AboutRateAndReview, ReDrawStrings.RateNow, ReDrawStrings.NoThanks);

            if (result == PopupResult.Primary)
            {
                await _systemService.LaunchKnown(SystemActivity.StoreReviewApp);
            }
        }
    }
}
