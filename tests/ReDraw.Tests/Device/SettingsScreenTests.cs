/*
 * Drives the settings screen on the device: its three tabs, the language, stroke colour and
 * switches, the about actions and credits. Most checks read the screen text Run returns; stored
 * choices are checked again after a second Start, which keeps the data folder. The colour check
 * snaps the canvas to a PNG in the data folder and reads one pixel with SkiaSharp, and the version
 * check reads the app manifest next to the test build.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Plugin.InAppBilling;
using ReDraw.Shared.Models;
using SkiaSharp;
using Xunit;

namespace ReDraw.Tests.Device
{
    public class SettingsScreenTests : DeviceTestBase
    {
        [Fact]
        public void TabsShowTheirTitlesAndPagingMovesBetweenThem()
        {
            Start();
            // The bracketed tab is the current one; the settings tab opens first.
            Assert.Contains("tabs: [Settings] | About | Credits", Run("tap SettingsButton"));
            var about = Run("page Pager 1");
            Assert.Contains("tabs: Settings | [About] | Credits", about);
            // The about tab shows its own buttons and not the settings switches.
            Assert.Contains("RateButton", about);
            Assert.DoesNotContain("MusicSwitch", about);
            Assert.Contains("tabs: Settings | About | [Credits]", Run("page Pager 2"));
            Assert.Contains("MusicSwitch", Run("page Pager 0"));
        }

        [Fact]
        public void SpanishChangesThisAndLaterScreensAndStaysForTheNextStart()
        {
            Start();
            // The activity ignores language choices in its first second (spinner set-up; its timer may tick late under test load).
            var settings = Run("tap SettingsButton", "wait 2", "select dropdown 1");
            // The language change redraws the screen already open.
            Assert.Contains("tabs: [Ajustes] | Acerca de | Créditos", settings);
            Assert.Contains("LanguageLabel \"Idioma\"", settings);
            Assert.Contains("Música", settings);
            var credits = Run("page Pager 2");
            Assert.Contains("Idea y diseño del juego", credits);
            // Both other tabs are in Spanish too.
            Assert.Contains("versión 1.0", Run("page Pager 1"));
            // The home screen shown by back is also in Spanish.
            Assert.Contains("PlayButton \"Jugar\"", Run("back"));

            // Start keeps the data folder, so the stored language is read back.
            Assert.Contains("PlayButton \"Jugar\"", Start());
            var again = Run("tap SettingsButton");
            Assert.Contains("tabs: [Ajustes] | Acerca de | Créditos", again);
            // The spinner also keeps choice 1 of its 2 entries.
            Assert.Contains("Spinner dropdown selected=1/2", again);
        }

        [Fact]
        public void ChosenStrokeColourIsStoredAndTheNextLevelIsDrawnInIt()
        {
            Start();
            Run("tap SettingsButton", "select dropdownColors 3", "back");
            // The colour choice, entry 3 of 7, is read back after closing and reopening settings.
            Assert.Contains("dropdownColors selected=3/7", Run("tap SettingsButton"));
            Run("back", "tap PlayButton", "tap OriginalPackButton", "item LevelsGrid 0", "tap PlayButton");
            var file = Path.Combine(DataHome, "stroke.png");
            // A vertical stroke from y 100 to 300 at x 100; the pixel checked below is its
            // midpoint (100, 200), on the stroke.
            Run("draw FingerPaintCanvasView 100,100 100,300", "snap FingerPaintCanvasView " + file);
            using (var bitmap = SKBitmap.Decode(file))
                Assert.Equal(new SKColor(0xFFF44336), bitmap.GetPixel(100, 200));
        }

        [Fact]
        public void SwitchesActAsOnTheHomePageAndTheDrawingLimitStaysOnUnpaid()
        {
            Start();
            var screen = Run("tap SettingsButton", "check MusicSwitch off", "check EffectsSwitch off");
            Assert.Contains("MusicSwitch \"Music\" [off]", screen);
            // The switches log analytics with the Settings action.
            Assert.Contains(Output, l => l.Contains("SwitchingMusicOff action=Settings"));
            Assert.Contains(Output, l => l.Contains("SwitchingEffectsOff action=Settings"));
            // Sound lines so far, to show the refused switch below plays none.
            var sounds = Output.Count(l => l.StartsWith("sound:"));
            screen = Run("check DrawingLimitSwitch off");
            // Without unlimited ink the switch refuses to turn off and stays on.
            Assert.Contains("DrawingLimitSwitch \"Limit the ink you may use for each picture.\" [on]", screen);
            Assert.Contains("DrawingLimitPaid \"With unlimited ink you can switch the drawing limit off.\"", screen);
            // The refusal also appears as a toast.
            Assert.Contains("toast: With unlimited ink you can switch the drawing limit off.", Output);
            Assert.Equal(sounds, Output.Count(l => l.StartsWith("sound:")));
            // Start again: both switches are read back off, and no sound plays at start-up.
            var main = Start();
            Assert.Contains("MusicSwitch \"Music\" [off]", main);
            Assert.Contains("EffectsSwitch \"Effects\" [off]", main);
            Assert.DoesNotContain(Output, l => l.StartsWith("sound:"));
        }

        [Fact]
        public void OwnedUnlimitedInkLetsTheDrawingLimitGoOffAndHidesThePaidText()
        {
            // Owning unlimited ink before Start allows the switch to go off.
            CrossInAppBilling.AddOwnedProductForTests(PackIds.IdUnlimitedInk);
            Start();
            var screen = Run("tap SettingsButton", "check DrawingLimitSwitch off");
            Assert.Contains("DrawingLimitSwitch \"Limit the ink you may use for each picture.\" [off]", screen);
            Assert.DoesNotContain("DrawingLimitPaid", screen);
            Start();
            // The off state is stored and read back after a restart.
            Assert.Contains("[off]", Run("tap SettingsButton").Split('\n').Single(l => l.Contains("DrawingLimitSwitch")));
        }

        [Fact]
        public void AboutShowsTheVersionAndItsActionsStartIntentsOrThePurchasePage()
        {
            var manifest = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Properties", "AndroidManifest.xml"));
            // versionName sits in the Android XML namespace, so the attribute is read with that
            // namespace.
            var version = manifest.Root.Attribute(XName.Get("versionName", "http://schemas.android.com/apk/res/android")).Value;
            Start();
            Assert.Contains($"AboutTitle \"ReDraw! version {version}\"", Run("tap SettingsButton", "page Pager 1"));
            Run("tap RateButton", "tap FeedbackButton", "tap OtherAppsButton", "tap LikeButton");
            var intents = Output.Where(l => l.StartsWith("intent:")).ToList();
            // Each of the four taps starts one intent, in tap order.
            Assert.Equal(4, intents.Count);
            Assert.StartsWith("intent: VIEW market://details?id=", intents[0]);
            Assert.StartsWith("intent: SENDTO mailto: to=feedback@mail.example subject=ReDraw! feedback", intents[1]);
            Assert.StartsWith("intent: VIEW market://dev?id=", intents[2]);
            Assert.Equal("intent: VIEW https://page.redrawgame.example/", intents[3]);
            // The about tab's purchase button opens the purchase page, and back returns to
            // settings.
            Assert.StartsWith("== PurchaseActivity", Run("tap PurchaseButton"));
            var credits = Run("back", "page Pager 2");
            Assert.Contains("CreditsDescription \"ReDraw! was made with the help of:\"", credits);
            Assert.Contains("Game idea and design", credits);
            Assert.Contains("CreditsThankYou \"Thank you all!\"", credits);
        }

        [Fact]
        public void HomeAboutButtonOpensTheAboutTab()
        {
            Start();
            // The home about button opens settings on its second tab.
            Assert.Contains("tabs: Settings | [About] | Credits", Run("tap AboutButton"));
            // A later settings tap starts on the first tab again, so the about tab choice is not
            // kept.
            Assert.Contains("tabs: [Settings] | About | Credits", Run("back", "tap SettingsButton"));
        }
    }
}
