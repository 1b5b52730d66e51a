/*
 * Tests how drawn strokes are scored on the first two saved levels, through LevelViewModel alone
 * and through PlayingPageViewModel. Two helpers build input from the level's own points: a close
 * trace and a zigzag beside the figure. The tests compare the two inputs and check that a pass
 * unlocks and persists the next level. They also check that a new high score, retry count and
 * thumbnail are read back by a fresh Level after Restore, that empty ink stores nothing, and that
 * overdraw raises no warning with the limit off.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ReDraw.Shared.Models;
using ReDraw.Shared.Navigation;
using ReDraw.Shared.Services;
using ReDraw.Shared.ViewModels;
using Xunit;

namespace ReDraw.Tests.Shared
{
    public class ScoringTests : SharedTestBase
    {
        /// <summary>
        /// Each call reads the level list again and sets Next, so a passing score has a level to
        /// unlock; Initialize is awaited before Load.
        /// </summary>
        private async Task<LevelViewModel> LoadLevel(int index, Level next = null)
        {
            var saved = (await new LevelService().LoadLevels())[index];
            var vm = new LevelViewModel();
            await vm.Initialize(new Level(saved, Pack.Originals) { Next = next });
            await vm.Load();
            return vm;
        }

        // The figure's corners, 3 px off: the gaps must be filled in to match the figure.
        private static List<SavedStroke> Trace(Level level) => level.Strokes.Select(s => new SavedStroke
        {
            InkPoints = s.InkPoints.Select(p => new SavedPoint { X = p.X + 3, Y = p.Y + 3 }).ToList()
        }).ToList();

        // A zigzag to the right of the figure.
        private static List<SavedStroke> Scribble(Level level)
        {
            // Every point of every stroke is gathered so the zigzag can be placed against the
            // whole figure.
            var points = level.Strokes.SelectMany(s => s.InkPoints).ToList();
            // For example, with a rightmost X of 200 and a topmost Y of 50, the twelve points
            // alternate between X 230 and 310 while Y runs 50, 65, … 215.
            double left = points.Max(p => p.X) + 30, top = points.Min(p => p.Y);
            return new List<SavedStroke> { new SavedStroke { InkPoints = Enumerable.Range(0, 12)
                .Select(i => new SavedPoint { X = left + (i % 2) * 80, Y = top + i * 15 }).ToList() } };
        }

        [Fact]
        public async Task CloseTracePassesWhereAScribbleBesideItFails()
        {
            var vm = await LoadLevel(0);

            // The scribble is scored first on the same view model, so the later trace also shows
            // that a failed attempt does not block a pass.
            var scribble = await vm.Calculate(Scribble(vm.Model));
            Assert.False(vm.CanGoToNextLevel);
            var scribbleScore = vm.ScorePercent;
            // Audio is the shared fake, which records every played effect.
            Assert.Contains(Effect.Fail, Audio.Played);

            var trace = await vm.Calculate(Trace(vm.Model));
            Assert.True(vm.ScorePercent >= 60, $"trace scored {vm.ScorePercent}%");
            Assert.True(vm.ScorePercent > scribbleScore);
            Assert.True(vm.CanGoToNextLevel);
            // Lines is read from the returned results, so each Calculate call returns its own
            // result object.
            Assert.True(trace.Lines.Count > scribble.Lines.Count);
        }

        [Fact]
        public async Task NewHighScoreIsStoredAndReadBackByANewLevel()
        {
            var saved = (await new LevelService().LoadLevels())[0];
            var page = new PlayingPageViewModel();
            // New navigation mode stands for opening the level fresh rather than returning to it.
            await page.OnNavigatedTo(new Level(saved, Pack.Originals), NavigationModeShared.New);

            // The byte array stands in for a rendered picture and must come back unchanged as the
            // stored thumbnail.
            await page.Calculate(Trace(page.Level.Model), new byte[] { 1, 2, 3 });
            await page.OnNavigatingFrom(null, NavigationModeShared.Back);

            Assert.True(page.IsShowNewHighScore);
            // A separate Level over the same saved data sees user data only after Restore reads it
            // from settings.
            var again = new Level(saved, Pack.Originals);
            await again.Restore();
            Assert.True(again.HighScore > 0);
            Assert.Equal(page.Level.Score, again.HighScore);
            Assert.Equal(page.HighScorePercent, again.HighScorePercent);
            // One scored attempt is expected to count as exactly one retry.
            Assert.Equal(1, again.Retries);
            Assert.Equal(new byte[] { 1, 2, 3 }, again.Thumbnail);
        }

        [Fact]
        public async Task PassingUnlocksAndSavesTheNextLevel()
        {
            var next = new Level((await new LevelService().LoadLevels())[1], Pack.Originals);
            Assert.False(next.IsUnLocked);
            var vm = await LoadLevel(0, next);

            await vm.Calculate(Scribble(vm.Model));
            Assert.False(next.IsUnLocked);

            await vm.Calculate(Trace(vm.Model));

            Assert.True(next.IsUnLocked);
            // Building a Level from next.SavedLevel and restoring it shows that the unlock was
            // written to settings, not just set in memory.
            var stored = new Level(next.SavedLevel, Pack.Originals);
            await stored.Restore();
            Assert.True(stored.IsUnLocked);
        }

        [Fact]
        public async Task NoInkGivesNoResultAndStoresNothing()
        {
            var vm = await LoadLevel(0);

            // A stroke with no points is the empty case: no result, and nothing written under the
            // level's SaveName.
            var result = await vm.Calculate(new List<SavedStroke> { new SavedStroke() });

            Assert.Null(result);
            Assert.Null(await Settings.Get<LevelUserData>(vm.Model.SaveName));
        }

        [Fact]
        public async Task OverdrawNeitherWarnsNorTiltsWithTheDrawingLimitOff()
        {
            var page = new PlayingPageViewModel { IsTiltEnabled = false, Level = await LoadLevel(0) };

            // Four times the level's stroke length would exceed any drawing limit, so only the
            // disabled tilt keeps the warnings hidden and the app bar shown.
            page.StrokeCurrentLength = 4 * page.Level.Model.StrokeLength;

            Assert.False(page.IsShowAlertTilt);
            Assert.False(page.IsShowTilt);
            Assert.True(page.IsShowAppBar);
        }
    }
}
