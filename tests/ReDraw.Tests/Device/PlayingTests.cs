/*
 * Plays levels on the device: opens the Originals pack, draws strokes with "draw" commands and
 * checks the countdown, scoring, undo and redo, the ink warnings and tilt, the saved files and
 * which group the pack shows. Trace turns a level's stored strokes into one draw command per
 * stroke, Tile cuts one grid tile out of the screen text, and Score reads the shown percent.
 * OpenFirstLevel is the route most tests begin with, because the first play of the first level
 * passes through help.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ReDraw.Shared.Data;
using Xunit;

namespace ReDraw.Tests.Device
{
    public class PlayingTests : DeviceTestBase
    {
        /// <summary>
        /// One short stroke away from the figure, used as a low-scoring try.
        /// </summary>
        const string Scribble = "draw FingerPaintCanvasView 10,600 60,650";

        /// <summary>The draw commands that trace level i's figure point by point.</summary>
        static string[] Trace(int level) => LevelsData.Read()[level].Strokes
            .Select(s => "draw FingerPaintCanvasView " + string.Join(" ", s.InkPoints.Select(p => $"{p.X},{p.Y}"))).ToArray();

        /// <summary>Tile n of the shown group, up to the next tile.</summary>
        static string Tile(string screen, int n) => Regex.Match(screen, $@"item {n}:\n(.*?)(\n *item |\n *CirclePageIndicator)", RegexOptions.Singleline).Groups[1].Value;

        /// <summary>
        /// With no MainScore on the screen the match is empty and int.Parse throws, failing the
        /// test.
        /// </summary>
        static int Score(string screen) => int.Parse(Regex.Match(screen, "MainScore \"(\\d+)%\"").Groups[1].Value);

        /// <summary>Opens the first level; the first play goes through help.</summary>
        string OpenFirstLevel()
        {
            Start();
            Run("tap PlayButton", "tap OriginalPackButton");
            // The first play of a level goes to help before the playing screen.
            Assert.StartsWith("== HelpActivity", Run("item LevelsGrid 0"));
            return Run("tap PlayButton");
        }

        [Fact]
        public void PackShowsItsGroupsAndOnlyTheFirstLevelOpensThroughHelpWhereTheCountdownShowsTheFigure()
        {
            Start();
            var levels = Run("tap PlayButton", "tap OriginalPackButton");
            // Pager and indicator both report page 0 of 8 groups; the indicator's text comes from
            // its ToString.
            Assert.Contains("ViewPager levels_pager page=0/8", levels);
            Assert.Contains("GroupTitle \"The beginning\"", levels);
            Assert.Contains("CirclePageIndicator levels_indicator page=0/8", levels);
            // Only the first tile is open; the second carries the lock.
            Assert.DoesNotContain("LevelLock", Tile(levels, 0));
            Assert.Contains("LevelLock image=ic_lock", Tile(levels, 1));
            Assert.Contains("GroupTitle \"Ace of spades\"", Run("page levels_pager 1"));
            Run("page levels_pager 0");
            // Tapping the locked tile leaves the levels screen in place.
            Assert.StartsWith("== LevelsActivity", Run("item LevelsGrid 1"));

            Assert.StartsWith("== HelpActivity", Run("item LevelsGrid 0"));
            var playing = Run("tap PlayButton");
            Assert.Contains("LevelTitle \"vertical\"", playing);
            // The countdown starts at 10 with the figure shown and no app bar.
            Assert.Contains("Counter \"10\"", playing);
            Assert.Contains("figure=shown strokes=0", playing);
            Assert.DoesNotContain("AppBar", playing);

            // Waiting past the 10 seconds hides the figure and brings the app bar back.
            var ended = Run("wait 10.5");
            Assert.Contains("figure=hidden", ended);
            Assert.DoesNotContain("Counter", ended);
            Assert.Contains("AppBar", ended);
            Assert.StartsWith("== LevelsActivity", Run("back"));
        }

        [Fact]
        public void CloseTraceBeatsAScribbleStoresTheBestWithItsThumbnailAndNextOpensTheNextLevel()
        {
            OpenFirstLevel();
            // Drawing during the countdown hides the figure at once.
            Assert.Contains("figure=hidden strokes=1", Run(Scribble));
            // The scribble's score is kept as the baseline the real trace must beat.
            var scribble = Score(Run("tap CalculateControl"));
            // The stroke ended the countdown: it no longer hides the figure under the result.
            var waited = Run("wait 10.5");
            Assert.Contains("figure=shown", waited);
            Assert.DoesNotContain("AppBar", waited);

            var restarted = Run("tap RestartButton");
            // Restart clears both the strokes and the result views.
            Assert.Contains("figure=shown strokes=0 results=0", restarted);
            Assert.DoesNotContain("ResultPanel", restarted);
            Run(Trace(0));
            // The first level's trace has two strokes: undo leaves one, redo brings back two.
            Assert.Contains("strokes=1", Run("tap UndoControl"));
            Assert.Contains("strokes=2", Run("tap RedoControl"));
            var result = Run("tap CalculateControl");
            // The message argument prints the whole screen when the check fails.
            Assert.True(Score(result) >= 90 && Score(result) > scribble + 50, result);
            Assert.Contains("results=6", result);
            Assert.Contains("NewHighScore \"New high score!\"", result);
            Assert.Contains("HighScore \"100%\"", result);
            var saved = Path.Combine(DataHome, "ReDraw");
            Assert.True(File.Exists(Path.Combine(saved, "thumbnail_level_vertical.jpg")));
            // Two scores were calculated, the scribble and the trace, and the level file stores
            // Retries 2.
            Assert.Contains("\"Retries\":2", File.ReadAllText(Path.Combine(saved, "level_vertical.json")));

            Assert.DoesNotContain("ResultPanel", Run("tap ViewResultButton"));
            Assert.Contains("ResultPanel", Run("tap BackToResultButton"));
            Run("tap ViewResultButton");
            // Back from the result view returns to the result panel on the same playing screen,
            // not to the levels list.
            var back = Run("back");
            Assert.StartsWith("== PlayingActivity", back);
            Assert.Contains("ResultPanel", back);

            var next = Run("tap NextButton");
            Assert.Contains("LevelTitle \"corner\"", next);
            Assert.Contains("figure=shown strokes=0 results=0", next);
            var levels = Run("back");
            Assert.StartsWith("== LevelsActivity", levels);
            // Back in the grid, the first tile shows the saved score and thumbnail, and the second
            // is now open.
            Assert.Contains("LevelScore \"100%\"", Tile(levels, 0));
            Assert.Contains("LevelThumbnail image=bitmap", Tile(levels, 0));
            Assert.DoesNotContain("LevelLock", Tile(levels, 1));
        }

        [Fact]
        public void DrawingFarPastTheFigureWarnsThenTiltsAndRestartStartsAgain()
        {
            OpenFirstLevel();
            // The figure is about 220 long: the warning comes past twice that, the tilt past three times.
            Assert.DoesNotContain("TiltAlert", Run(Trace(0)));
            // Worked: the trace uses about 220 ink, this 250-long stroke brings it to about 470,
            // past twice the figure (about 440) but under three times (about 660), so only the
            // warning shows.
            var warned = Run("draw FingerPaintCanvasView 10,600 260,600");
            Assert.Contains("TiltAlert \"Running out of ink!\"", warned);
            Assert.DoesNotContain("TiltOverDrawn", warned);
            // Undo takes the stroke off the canvas, not off the ink drawn.
            Assert.Contains("TiltAlert", Run("tap UndoControl"));
            // Another 250 brings the total to about 720, past 660, so the level tilts.
            var tilted = Run("draw FingerPaintCanvasView 10,700 260,700");
            Assert.Contains("TiltOverDrawn", tilted);
            Assert.DoesNotContain("AppBar", tilted);
            Assert.Contains("sound: tilt", Output);

            // Tilt restart clears the strokes and the ink count.
            var again = Run("tap TiltRestartButton");
            Assert.Contains("figure=shown strokes=0", again);
            Assert.DoesNotContain("TiltAlert", again);
            // A new start counts ink from nothing: the same trace warns no more.
            Assert.DoesNotContain("TiltAlert", Run(Trace(0)));
        }

        [Fact]
        public void PlayingIntoTheNextGroupSelectsItWhenThePackOpensAgain()
        {
            OpenFirstLevel();
            // Each of the first six levels is traced to 100%; a dialog after Next is declined so
            // play goes on.
            for (var level = 0; level < 6; level++)
            {
                Run(Trace(level));
                Assert.Equal(100, Score(Run("tap CalculateControl")));
                if (Run("tap NextButton").Contains("-- dialog")) Run("button negative");
            }
            // After the six levels the playing screen shows spades, a level in the second group.
            Assert.Contains("LevelTitle \"spades\"", Phone.Screen());
            var reopened = Run("back", "back", "tap OriginalPackButton");
            // The pack reopens on the group of the last level played: page 1 of 8.
            Assert.Contains("levels_pager page=1/8", reopened);
            Assert.Contains("GroupTitle \"Ace of spades\"", reopened);
        }
    }
}
