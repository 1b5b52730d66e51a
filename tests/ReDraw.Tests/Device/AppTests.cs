/*
 * Drives the whole app through the device harness: each test starts it with Start, sends text
 * commands with Run, and asserts on the returned screen text and on the lines the device printed
 * since that start. Saved state lives in the base class's DataHome folder, which a second Start in
 * the same test keeps, so values stored before or during one start show up in the next. The last
 * test skips Start and goes through the console entry point instead, feeding commands on stdin and
 * reading stdout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Device;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using ReDraw.Shared.Models;
using ReDraw.Shared.Navigation;
using ReDraw.Shared.Services;
using Xunit;

namespace ReDraw.Tests.Device
{
    public class AppTests : DeviceTestBase
    {
        [Fact]
        public void StartPrintsAppCenterAnalyticsAndMusicThenHomeWithTheOverallPercent()
        {
            // The first level gets a full high score before the app starts, so the home screen's
            // overall figure is non-zero and computable here.
            var levels = new LevelService().LoadLevels().Result;
            new SettingsService().Save(levels[0].SaveName, new LevelUserData { HighScore = levels[0].MaxScore, IsUnLocked = true }).Wait();
            // Same share the home screen should show, rounded to one decimal: with a first level
            // of 20 points and 2000 points in all, 100.0 * 20 / 2000 = 1, shown as "1%".
            var percent = Math.Round(100.0 * levels[0].MaxScore / levels.Sum(l => l.MaxScore), 1);

            var screen = Start();
            Assert.StartsWith("== MainActivity", screen);
            Assert.Contains("OverallTitle \"Overall\"", screen);
            Assert.Contains($"OverallPercent \"{percent}%\"", screen);
            // Start clears the printed lines, so index 0 is the first thing this run printed.
            Assert.Equal("App Center started: Analytics, Crashes", Output[0]);
            Assert.Contains(Output, l => l.StartsWith("Analytics: type=event category=Starting"));
            Assert.Contains("sound: music (loop)", Output);
        }

        [Fact]
        public void MusicTurnedOffStopsAndStaysOffAfterARestart()
        {
            Start();
            Run("check MusicSwitch off");
            Assert.Contains(Output, l => l.Contains("category=SwitchingMusicOff"));
            // A loop still playing is not started again: a second start shows the first was stopped.
            Run("check MusicSwitch on", "check MusicSwitch off");
            // One loop comes from start-up and one from switching music back on.
            Assert.Equal(2, Output.Count(l => l == "sound: music (loop)"));

            // The second Start keeps the data folder, so the stored off state is read back, and
            // the fresh output holds no music loop.
            Assert.Contains("MusicSwitch \"Music\" [off]", Start());
            Assert.DoesNotContain("sound: music (loop)", Output);
        }

        [Fact]
        public void HomeOpensEveryScreenAndBackReturnsHomeWhereBackClosesTheApp()
        {
            Start();
            Run("tap PlayButton");
            var levels = Run("tap OriginalPackButton");
            Assert.StartsWith("== LevelsActivity", levels);
            Assert.Contains("Title \"Originals\"", levels);
            Assert.Contains("LevelName \"vertical\"", levels);
            Assert.StartsWith("== PacksActivity", Run("back"));
            Assert.StartsWith("== MainActivity", Run("back"));

            var help = Run("tap HelpButton");
            Assert.StartsWith("== HelpActivity", help);
            Assert.DoesNotContain("PlayButton", help);
            Assert.StartsWith("== MainActivity", Run("back"));
            Assert.Contains("tabs: [Settings] | About | Credits", Run("tap SettingsButton"));
            Assert.StartsWith("== MainActivity", Run("back"));
            Assert.StartsWith("== PurchaseActivity", Run("tap PurchaseButton"));
            Assert.StartsWith("== MainActivity", Run("back"));

            // Back on the home screen ends the app; the closing message is then the last printed
            // line.
            Run("back");
            Assert.True(Phone.Closed);
            Assert.Equal("app closed", Output.Last());
        }

        [Fact]
        public void ALaunchLinkToNoKnownPageStaysOnTheOneHome()
        {
            // The "Launch" extra names no known page, so home is the only screen: one back closes
            // the app, which shows no second home was stacked.
            Assert.StartsWith("== MainActivity", Start(new Dictionary<string, string> { ["Launch"] = "nowhere" }));
            Run("back");
            Assert.True(Phone.Closed);
        }

        // The example's path: launch extras from the command line, commands on stdin, the screen and prints on stdout.
        [Fact]
        public void TheConsoleDeviceOpensTheFinishedPageByLaunchLinkWhoseActionsPrintTheirIntents()
        {
            // Start is not used here, so the container, the messenger and the page keys are reset
            // by hand, as Start does.
            SimpleIoc.Default.Reset();
            Messenger.Reset();
            Pages.PageKeys.Clear();
            // The real console is kept so the finally block can put it back even when Main throws.
            var (stdin, stdout, output) = (Console.In, Console.Out, new StringWriter());
            Console.SetIn(new StringReader("tap RateButton\ntap FeedbackButton\ntap OtherAppsButton\ntap LikeButton\nback\nquit\n"));
            Console.SetOut(output);
            // Echo is turned back off in finally, as the base constructor leaves it off for every
            // other test.
            DeviceOutput.Echo = true;
            try { ConsoleDevice.Main(typeof(ReDraw.Droid.AndroidApp).Assembly, new[] { "--extra", "Launch=Finished" }); }
            finally { Console.SetIn(stdin); Console.SetOut(stdout); DeviceOutput.Echo = false; }

            var lines = output.ToString().Split('\n');
            // The first screen header is the page named by the launch extra, not home.
            Assert.Equal("== FinishedActivity", lines.First(l => l.StartsWith("==")));
            Assert.Contains("intent: VIEW market://details?id=com.redraw.game", lines);
            Assert.Contains(lines, l => l.StartsWith("intent: SENDTO mailto: to=feedback@mail.example subject=ReDraw! feedback"));
            Assert.Contains("intent: VIEW market://dev?id=YOUR_DEVELOPER_ID", lines);
            Assert.Contains("intent: VIEW https://page.redrawgame.example/", lines);
            // Back from the launched page lands on home, so it was opened above home.
            Assert.Equal("== MainActivity", lines.Last(l => l.StartsWith("==")));
            Assert.DoesNotContain(lines, l => l.StartsWith("crash:"));
        }
    }
}
