using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using ReDraw.Shared.Models;
using ReDraw.Shared.Navigation;
using ReDraw.Shared.Services;
using ReDraw.Shared.Strings;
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
        public async Task LanguageChangeReachesStringReadersAndPersists()
        {
            var vm = await OpenSettings();
            var english = vm.Strings.SettingsTitle;
            Assert.Equal("en", vm.SelectedLanguage.Locale);
            string changed = null;
            vm.Strings.PropertyChanged += (s, e) => changed = e.PropertyName;

            vm.SelectedLanguage = vm.SupportedLanguages.Single(l => l.Locale == "es");

            Assert.Equal(string.Empty, changed);
            Assert.NotEqual(english, vm.Strings.SettingsTitle);
            Assert.Equal(StringsBase.GetString("SettingsTitle"), vm.Strings.SettingsTitle);
            Assert.Equal("es", (await new SettingsService().GetLanguage()).Locale);
            Assert.Equal("es", (await OpenSettings()).SelectedLanguage.Locale);
        }

        [Fact]
        public async Task StrokeColourIsStoredAndReadBack()
        {
            var vm = await OpenSettings();
            var chosen = vm.StrokeColors.ElementAt(3);
            Assert.NotSame(chosen, vm.SelectedStrokeColor);

            vm.SelectedStrokeColor = chosen;

            Assert.True(chosen.IsSelected);
            Assert.Equal(chosen.Color.ToArgb(), (await new SettingsService().GetUserStrokeColor()).ToArgb());
            Assert.Equal(chosen.DisplayName, (await OpenSettings()).SelectedStrokeColor.DisplayName);
        }

        [Fact]
        public async Task DrawingLimitStaysOnUntilUnlimitedInkIsOwned()
        {
            var vm = await OpenSettings();
            Assert.True(vm.IsTiltEnabled);

            vm.IsTiltEnabled = false;

            Assert.True(vm.IsTiltEnabled);
            Assert.True(await Settings.GetIsTiltEnabled());
            Assert.Single(Popup.Notifications);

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
            Audio.Played.Clear();
            vm.FX(Effect.Action);
            vm.FX(Effect.MusicLooping);

            Assert.Equal(new[] { Effect.MusicLooping }, Audio.Played);
            Assert.False(await new SettingsService().GetIsEffectsOn());
        }
    }
}
