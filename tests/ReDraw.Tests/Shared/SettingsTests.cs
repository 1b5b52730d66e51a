/*
 * Checks the two switches on the settings page against the real settings service. The drawing
 * limit (IsTiltEnabled) refuses to turn off, and shows one notification, until the unlimited ink
 * product is owned. Turning effects off silences effect sounds but still lets the looping music
 * play.
 */
using System.Threading.Tasks;
using ReDraw.Shared.Models;
using ReDraw.Shared.Navigation;
using ReDraw.Shared.Services;
using ReDraw.Shared.ViewModels;
using Xunit;

namespace ReDraw.Tests.Shared
{
    public class SettingsTests : SharedTestBase
    {
        private static async Task<SettingsPageViewModel> OpenSettings()
        {
            var vm = new SettingsPageViewModel(new FakeVersion());
            await vm.OnNavigatedTo(0, NavigationModeShared.New);
            return vm;
        }

        [Fact]
        public async Task DrawingLimitStaysOnUntilUnlimitedInkIsOwned()
        {
            var vm = await OpenSettings();
            Assert.True(vm.IsTiltEnabled);

            vm.IsTiltEnabled = false;

            // The refused change is checked three ways: the property, the stored setting and the
            // single popup notification.
            Assert.True(vm.IsTiltEnabled);
            Assert.True(await Settings.GetIsTiltEnabled());
            Assert.Single(Popup.Notifications);

            // The fake purchase service answers CheckProduct from Owned, and a new page view model
            // is opened after the id is added.
            Purchase.Owned.Add(PackIds.IdUnlimitedInk);
            vm = await OpenSettings();
            vm.IsTiltEnabled = false;

            Assert.False(await Settings.GetIsTiltEnabled());
        }

        [Fact]
        public async Task EffectsSwitchSilencesEffectsButNotMusic()
        {
            var vm = await OpenSettings();

            vm.IsEffectsOn = false;
            // Cleared so only the sounds requested after the switch is turned off are counted.
            Audio.Played.Clear();
            vm.FX(Effect.Action);
            vm.FX(Effect.MusicLooping);

            Assert.Equal(new[] { Effect.MusicLooping }, Audio.Played);
            // A new SettingsService instance reads the stored value, showing the switch was
            // persisted.
            Assert.False(await new SettingsService().GetIsEffectsOn());
        }
    }
}
