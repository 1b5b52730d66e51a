/*
 * Each test instance gets its own temporary data folder through XDG_DATA_HOME, a cleared SimpleIoc
 * container and messenger, and English strings. Fakes record what they receive in public
 * collections: played effects, notifications, navigations and owned products. Tests set and read
 * those collections directly. Parallel test runs are turned off for the assembly because the
 * environment variable, culture, static strings and default container are all process-wide.
 * Dispose resets the strings and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using ReDraw.Shared.Navigation;
using ReDraw.Shared.Services;
using ReDraw.Shared.Strings;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ReDraw.Tests.Shared
{
    /// <summary>
    /// Real settings, content and level services on a fresh data folder (XDG_DATA_HOME); small
    /// doubles only for the platform services.
    /// </summary>
    public abstract class SharedTestBase : IDisposable
    {
        /// <summary>
        /// The Guid in "N" form adds 32 hex digits without hyphens, so no two test instances share
        /// a folder.
        /// </summary>
        protected readonly string DataHome = Path.Combine(Path.GetTempPath(), "redraw-shared-" + Guid.NewGuid().ToString("N"));
        protected readonly FakeAudio Audio = new FakeAudio();
        protected readonly FakeNavigation Navigation = new FakeNavigation();
        protected readonly FakePopup Popup = new FakePopup();
        protected readonly FakePurchase Purchase = new FakePurchase();

        protected SharedTestBase()
        {
            // The variable is process-wide, so it is set again for each test instance to point at
            // that instance's own folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataHome);
            CultureInfo.CurrentUICulture = new CultureInfo("en-US");
            StringsBase.Initialize("en");
            // Reset drops registrations and cached instances left by a previous test, so
            // registration below starts from an empty container and every service is new.
            SimpleIoc.Default.Reset();
            Messenger.Reset();
            SimpleIoc.Default.Register<ISettingsService, SettingsService>();
            SimpleIoc.Default.Register<IContentService, ContentService>();
            SimpleIoc.Default.Register<ILevelService, LevelService>();
            SimpleIoc.Default.Register<BindableReDrawStrings>();
            // Factories return this instance's fakes, so the object a view model resolves is the
            // same one the test inspects.
            SimpleIoc.Default.Register<IAudioService>(() => Audio);
            SimpleIoc.Default.Register<INavigationServiceEx>(() => Navigation);
            SimpleIoc.Default.Register<IPopupService>(() => Popup);
            SimpleIoc.Default.Register<IPurchaseService>(() => Purchase);
            SimpleIoc.Default.Register<IGAnalyticsService>(() => new FakeAnalytics());
        }

        /// <summary>
        /// Resolved on each access; SimpleIoc keeps one default instance per registration, so
        /// repeated reads give the same service.
        /// </summary>
        protected ISettingsService Settings => SimpleIoc.Default.GetInstance<ISettingsService>();

        /// <summary>
        /// xUnit creates a new class instance per test and disposes it afterwards, so the folder
        /// lives for exactly one test.
        /// </summary>
        public void Dispose()
        {
            StringsBase.Initialize("en");
            // Recursive delete removes everything the services wrote; the check covers tests that
            // never touched storage.
            if (Directory.Exists(DataHome)) Directory.Delete(DataHome, true);
        }
    }

    public class FakeAudio : IAudioService
    {
        public readonly List<Effect> Played = new List<Effect>();
        public Task InitSound() => Task.CompletedTask;
        /// <summary>
        /// Locked because the list is public and a callback may play a sound from another thread.
        /// </summary>
        public void Play(Effect effect) { lock (Played) Played.Add(effect); }
        public void Stop(Effect effect) { }
    }

    public class FakeAnalytics : IGAnalyticsService
    {
        public void SendEvent(string category, string action, string label = "", long value = 0L) { }
    }

    public class FakeFlipTile : IFlipTileService
    {
        public void ReStartFlipping() { }
        public void StopFlipping() { }
    }

    public class FakeVersion : IVersionService
    {
        public Version GetAppVersion() => new Version(1, 2);
        public string GetOSVersion() => "test";
    }

    public class FakePopup : IPopupService
    {
        public readonly List<string> Notifications = new List<string>();
        /// <summary>
        /// Every dialog answers with the secondary button at once, so no test waits on a popup.
        /// </summary>
        public Task<PopupResult> ShowAsync(object content, string title, string primaryButtonLabel, string secondaryButtonLabel = null, Func<bool> preventClosing = null) => Task.FromResult(PopupResult.Secondary);
        public void ShowNotification(string text) => Notifications.Add(text);
    }

    public class FakePurchase : IPurchaseService
    {
        public readonly HashSet<string> Owned = new HashSet<string>();
        public string UnlimitedInkDefaultPrice => "$1";
        public string LevelLearnDefaultPrice => "$1";
        public string Level2DefaultPrice => "$1";
        public string LevelExtremeDefaultPrice => "$1";
        public Dictionary<string, string> DefaultPrices => null;
        /// <summary>
        /// Ownership comes only from Owned; PurchaseProduct below always reports NotPurchased, so
        /// buying through the fake changes nothing.
        /// </summary>
        public Task<bool> CheckProduct(string productKey) => Task.FromResult(Owned.Contains(productKey));
        public Task<StoreProduct> GetProduct(string productKey) => Task.FromResult(new StoreProduct { Id = productKey, FormattedPrice = "$1" });
        public Task<StoreProductPurchaseStatus> PurchaseProduct(string productKey) => Task.FromResult(StoreProductPurchaseStatus.NotPurchased);
    }

    public class FakeNavigation : INavigationServiceEx
    {
        public readonly List<Tuple<string, object>> Navigated = new List<Tuple<string, object>>();
        public object CurrentPageParam { get; set; }
        public string CurrentPageKey { get; set; }
        public bool IsBackNavigated { get; set; }
        public bool CanGoBack() => false;
        public void ClearNavigationHistory() { }
        public void GoBack() { }
        /// <summary>
        /// Only the page key and parameter are recorded; the current page properties are left to
        /// the test to set.
        /// </summary>
        public void Navigate(string pageKey, object parameter = null) => Navigated.Add(Tuple.Create(pageKey, parameter));
        public void RemoveBackEntry(int entries) { }
    }
}
