/*
 * Checks the purchase page, owned products, the end-of-pack offers, the rating question and
 * notifications on the device. Settings and owned products are written before Start so the app
 * reads them as it starts. Play draws a trace, asks for the score, waits for the scoring analytics
 * line and moves on with Next; _scored carries how many such lines have been seen across calls, so
 * each call waits for one more. PlayLastLevelOfOriginals unlocks and plays the pack's last level,
 * optionally with other packs already finished.
 */
using System.Linq;
using GalaSoft.MvvmLight.Ioc;
using Plugin.InAppBilling;
using ReDraw.Shared.Models;
using ReDraw.Shared.Services;
using Xunit;

namespace ReDraw.Tests.Device
{
    public class PurchaseAndMessagesTests : DeviceTestBase
    {
        // Close traces of figures in Levels.json: the first three levels of Originals, and its last (ursamajor).
        static readonly string[][] Traces =
        {
            new[] { "371,112 415,152 356,163", "187,128 246,139 210,155" },
            new[] { "126,123 157,71 156,131", "390,98 430,98 440,98" },
            new[] { "383,358 356,387 328,416", "322,400 290,375 259,351" },
        };

        /// <summary>
        /// Close trace of ursamajor, the last level of Originals.
        /// </summary>
        static readonly string[] Ursamajor = { "216,266 202,229 195,210", "123,355 133,414 170,440" };

        /// <summary>
        /// Example: after two plays it is 2, so the third play waits until at least three
        /// LevelCalculating lines are printed.
        /// </summary>
        int _scored;

        // Scoring runs on the thread pool, which the device's idle wait does not see: wait for its analytics hit.
        string Play(string[] trace)
        {
            // Every stroke is drawn and the score asked for in one Run, in that order.
            Run(trace.Select(t => "draw FingerPaintCanvasView " + t).Append("tap CalculateControl").ToArray());
            // At most 100 waits of 0.05 s, ending early once a new LevelCalculating line is
            // printed.
            for (var i = 0; i < 100 && Output.Count(l => l.Contains("LevelCalculating")) <= _scored; i++) Run("wait 0.05");
            _scored++;
            return Run("tap NextButton");
        }

        // The last level of Originals unlocked and the help page seen, through the app's own settings.
        string PlayLastLevelOfOriginals(params string[] finishedPacks)
        {
            var settings = new SettingsService();
            settings.SetHasStartedGame(true).Wait();
            // A SavedLevel with only its title supplies the save name the app uses for that level.
            settings.Save(new SavedLevel { Title = "ursamajor" }.SaveName, new LevelUserData { IsUnLocked = true }).Wait();
            foreach (var id in finishedPacks) settings.SetPackFinished(id, true).Wait();
            Start();
            // Page 7 is the eighth and last group; tile 5 in it is ursamajor.
            Run("tap PlayButton", "tap OriginalPackButton", "page levels_pager 7", "item LevelsGrid 5");
            return Play(Ursamajor);
        }

        [Fact]
        public void PurchasePageListsTheProductsAndATapAsksTheStoreWhichAnswersUnpaid()
        {
            Start();
            var screen = Run("tap PurchaseButton");
            Assert.StartsWith("== PurchaseActivity", screen);
            // The purchase list holds four products, one per image and name below.
            Assert.Contains("items=4", screen);
            foreach (var image in new[] { "unlimitedink", "packlearn", "packlevel2", "packextreme" })
                Assert.Contains("ProductImage image=inappproduct_" + image + "_300x300", screen);
            foreach (var name in new[] { "Unlimited ink", "Learn pack", "Second pack", "Extreme pack" })
                Assert.Contains("ProductName \"" + name + "\"", screen);
            Assert.Contains("ProductDescription \"Practise drawing letters and numbers.\"", screen);
            // No product is owned, so all four show the price.
            Assert.Equal(4, screen.Split('\n').Count(l => l.Contains("ProductPrice \"$0.99\"")));

            Assert.StartsWith("== PurchaseActivity", Run("item ProductsList 1"));
            // The store answers the tap with an unfinished purchase, and analytics logs it as
            // failed.
            Assert.Contains("Store: purchase of levelpack_learn not completed", Output);
            Assert.Contains(Output, l => l.Contains("category=Purchasing action=failed label=levelpack_learn"));
        }

        [Fact]
        public void AnOwnedProductShowsTheOwnedLabelAndItsPackOpens()
        {
            // Owned before Start, since the app reads owned products as it starts.
            CrossInAppBilling.AddOwnedProductForTests(PackIds.IdLevelLearn);
            Start();
            var screen = Run("tap PurchaseButton");
            Assert.Contains("ProductPrice \"Owned\"", screen);
            // The owned pack shows "Owned" and the other three keep the price.
            Assert.Equal(3, screen.Split('\n').Count(l => l.Contains("ProductPrice \"$0.99\"")));

            Run("back", "tap PlayButton");
            screen = Run("tap LearnPackButton");
            Assert.StartsWith("== LevelsActivity", screen);
            Assert.Contains("Title \"Learn\"", screen);
            // An unowned pack still leads to the purchase page.
            Assert.StartsWith("== PurchaseActivity", Run("back", "tap SecondPackButton"));
        }

        [Fact]
        public void TheLastLevelOfAPackOffersTheExtrasAndNoThanksGoesHomeWithTheHistoryCleared()
        {
            var screen = PlayLastLevelOfOriginals();
            Assert.StartsWith("== PurchaseActivity", screen);
            // Finishing the pack's last level opens the purchase page with the offer dialog on
            // top.
            Assert.Contains("-- dialog: \"Congratulations!\"", screen);

            // Declining goes home; a single back then closes the app, so the pack and level
            // screens were dropped from the history.
            Assert.StartsWith("== MainActivity", Run("button negative"));
            Run("back");
            Assert.True(Phone.Closed);
        }

        [Fact]
        public void WithEveryPackFinishedTheFinishedPageOpens()
        {
            // The three other packs marked finished lead to the finished page instead of the
            // offer.
            var screen = PlayLastLevelOfOriginals(PackIds.IdLevelLearn, PackIds.IdLevel2, PackIds.IdLevelExtreme);
            Assert.StartsWith("== FinishedActivity", screen);
            Assert.DoesNotContain("-- dialog", screen);
            Run("back");
            Assert.True(Phone.Closed);
        }

        [Fact]
        public void TheRatingQuestionComesOnceAfterAFewLevelsAndRateNowOpensTheStore()
        {
            var settings = new SettingsService();
            // With the game marked as started, the first level opens without help.
            settings.SetHasStartedGame(true).Wait();
            Start();
            Run("tap PlayButton", "tap OriginalPackButton", "item LevelsGrid 0");
            // The question stays away for the first two levels and comes after the third.
            Assert.DoesNotContain("-- dialog", Play(Traces[0]));
            Assert.DoesNotContain("-- dialog", Play(Traces[1]));
            var screen = Play(Traces[2]);
            Assert.Contains("-- dialog: \"Rate and review\"", screen);

            // Rating now closes the dialog and opens the store page.
            Assert.DoesNotContain("-- dialog", Run("button positive"));
            Assert.Contains(Output, l => l.StartsWith("intent: VIEW market://details?id="));
            // The fourth level (wavy) asks nothing.
            screen = Play(new[] { "235,132 214,145 250,162", "361,228 368,267 375,307" });
            // Next after the fourth level opens zigzag.
            Assert.Contains("LevelTitle \"zigzag\"", screen);
            Assert.DoesNotContain("-- dialog", screen);
        }

        [Fact]
        public void ANotificationWithALaunchLinkIsListedAndOpensTheLinkedPageAboveHome()
        {
            Start();
            // Shown with id 7 and a launch link to the purchase page; the device prints it and
            // "notification 7" taps it.
            SimpleIoc.Default.GetInstance<INotificationService>().Show("ReDraw!", "More levels to draw", 7, "purchase?x=1");
            Assert.Contains("notification 7: ReDraw! | More levels to draw", Output);
            Assert.StartsWith("== PurchaseActivity", Run("notification 7"));
            // Back from the linked page reaches home, so the link opened above it.
            Assert.StartsWith("== MainActivity", Run("back"));
        }
    }
}
