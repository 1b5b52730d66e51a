/*
 * Tests the shared level data and view models directly, without the device, using Settings and
 * Navigation from SharedTestBase. It checks the loaded levels against the string keys and their
 * own data, the pack screen's groups and locks, the Next chain across groups, the statistics
 * totals after a stored high score, and where home's play command navigates.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using ReDraw.Shared.Models;
using ReDraw.Shared.Navigation;
using ReDraw.Shared.Services;
using ReDraw.Shared.Strings;
using ReDraw.Shared.Tools;
using ReDraw.Shared.ViewModels;
using Xunit;

namespace ReDraw.Tests.Shared
{
    public class LevelsTests : SharedTestBase
    {
        private async Task<LevelsPageViewModel> OpenPack(Pack pack)
        {
            // Opens the levels page view model as navigation to the pack would.
            var vm = new LevelsPageViewModel(new FakeFlipTile());
            await vm.OnNavigatedTo(pack, NavigationModeShared.New);
            return vm;
        }

        [Fact]
        public async Task EveryNamedLevelIsInTheDataOnceInItsPacksGroups()
        {
            // Every public static string property whose name starts with "_Level_" names one
            // level.
            var keys = typeof(ReDrawStrings).GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Select(p => p.Name).Where(n => n.StartsWith("_Level_")).OrderBy(n => n);
            var levels = await new LevelService().LoadLevels();

            // Sorted lists match one-for-one, so each level title appears once: "ice-cream"
            // becomes "_Level_ice_cream".
            Assert.Equal(keys, levels.Select(l => "_Level_" + l.Title.Replace('-', '_')).OrderBy(n => n));
            // Groups run 1 to 18 in the order they first appear.
            Assert.Equal(Enumerable.Range(1, 18), levels.Select(l => l.Group).Distinct());
            // A level's maximum score is its total ink-point count.
            Assert.All(levels, l => Assert.Equal(l.MaxScore, l.Strokes.Sum(s => s.InkPoints.Count)));
            // Every stroke colour is fully opaque.
            Assert.All(levels.SelectMany(l => l.Strokes), s => Assert.Equal(255, s.Color.StringToColor().A));
            // Every ink point has X plus Y between 0 and 960.
            Assert.All(levels.SelectMany(l => l.Strokes).SelectMany(s => s.InkPoints), p => Assert.InRange(p.X + p.Y, 0, 960));
            // Exactly four levels start unlocked, in groups 1, 9, 11 and 14, in that order.
            Assert.Equal(new[] { 1, 9, 11, 14 }, levels.Where(l => l.IsUnLocked).Select(l => l.Group));
        }

        [Fact]
        public async Task OriginalsPackShowsItsGroupsWithTitlesAndOnlyTheFirstLevelOpen()
        {
            var vm = await OpenPack(Pack.Originals);

            // Originals holds groups 1 to 8.
            Assert.Equal(Enumerable.Range(1, 8), vm.Groups.Select(g => g.Id));
            Assert.Equal(ReDrawStrings.GroupNameTheBeginning, vm.Groups.First().Title);
            Assert.Equal(ReDrawStrings.GroupNameSpace, vm.Groups.Last().Title);
            Assert.Equal(ReDrawStrings.LevelPackOriginal, vm.PackName);
            var levels = vm.Groups.SelectMany(g => g.Levels).ToList();
            Assert.Equal("vertical", levels[0].Model.Title);
            Assert.Contains(levels, l => l.Model.Title == "ice-cream");
            // With nothing saved, only the first level of the pack is unlocked.
            Assert.Equal(new[] { true }.Concat(Enumerable.Repeat(false, levels.Count - 1)), levels.Select(l => l.Model.IsUnLocked));
            // The first group is selected when the pack opens.
            Assert.Same(vm.Groups.First(), vm.SelectedGroup);
        }

        [Fact]
        public async Task NextChainsAcrossAGroupBoundary()
        {
            var vm = await OpenPack(Pack.Originals);
            var first = vm.Groups.ElementAt(0).Levels.Last().Model;
            var second = vm.Groups.ElementAt(1).Levels.First().Model;

            // Next on a group's last level is the next group's first level.
            Assert.Same(second, first.Next);
            // The pack's last level has no Next.
            Assert.Null(vm.Groups.Last().Levels.Last().Model.Next);
        }

        [Fact]
        public async Task StoredHighScoreChangesOverallAndPackFigures()
        {
            var vm = new StatisticsPageViewModel();
            await vm.OnNavigatedTo(null, NavigationModeShared.New);
            // With nothing saved, totals are zero and packs show "--".
            Assert.Equal(0, vm.OverallHighScore);
            Assert.Equal("0%", vm.OverallPercent);
            Assert.Equal("--", vm.Packs.First().HighScore);

            var level = (await new LevelService().LoadLevels()).First(l => l.Group == 2);
            // A full score stored for the first level of group 2, then the page is reopened to
            // read it back.
            await Settings.Save(level.SaveName, new LevelUserData { HighScore = level.MaxScore, Retries = 2, IsUnLocked = true });
            await vm.OnNavigatedTo(null, NavigationModeShared.New);

            Assert.Equal(level.MaxScore, vm.OverallHighScore);
            Assert.NotEqual("0%", vm.OverallPercent);
            var originals = vm.Packs.First();
            // The Originals total equals that one level's max, and it is the only unlocked level
            // listed, at 100%.
            Assert.Equal(level.MaxScore.ToString(), originals.HighScore);
            Assert.Equal("100%", originals.Levels.Single(l => l.IsUnlocked).HighScorePercent);
            // The last pack has no stored scores.
            Assert.Equal("--", vm.Packs.Last().HighScore);
        }

        [Fact]
        public async Task GotoPlayingOpensItsLevel()
        {
            var vm = new MainPageViewModel(new FakeVersion());

            await vm.GotoPlaying();

            // Exactly one navigation happens, to the playing page.
            var (page, parameter) = Navigation.Navigated.Single();
            Assert.Equal(Pages.Playing, page);
            var level = Assert.IsType<Level>(parameter);
            // With nothing saved, the level opened is the one at index 17 of the loaded list, in
            // Originals.
            Assert.Equal((await new LevelService().LoadLevels())[17].Title, level.Title);
            Assert.Equal(Pack.Originals, level.Pack);
        }
    }
}
