/*
 * Sets up the app's two dependency containers, tracks the foreground activity and keeps the
 * navigation back stack in step with the activity lifecycle. OnCreate subscribes this object to
 * lifecycle callbacks, logs unhandled exceptions, starts CrossCurrentActivity and then registers
 * services, view models and converters. Each created activity except SplashActivity is pushed onto
 * NavigationServiceEx.BackStack, and its entry is popped when it is destroyed, after which the
 * current view model's CanGoBack is refreshed. InitializeServices is a separate async step that
 * resolves registered services, so it has to run after RegisterServices; a flag makes later calls
 * return at once.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Android.App;
using Android.OS;

using GalaSoft.MvvmLight.Ioc;

using Codon;
using Codon.UI.Data;

using Plugin.CurrentActivity;
using Plugin.InAppBilling.Abstractions;

using ReDraw.Droid.Converters;
using ReDraw.Droid.Navigation;
using ReDraw.Droid.Services;
using ReDraw.Droid.Tools;

using ReDraw.Shared.Navigation;
using ReDraw.Shared.Services;
using ReDraw.Shared.Strings;
using ReDraw.Shared.ViewModels;
using ReDraw.Droid.Activities;

namespace ReDraw.Droid
{
    [Application(Debuggable = false)]
    public class AndroidApp : Application, Application.IActivityLifecycleCallbacks
    {
        /// <summary>
        /// Set only at the end of InitializeServices, so a call that throws partway leaves it false
        /// and the next call repeats every step.
        /// </summary>
        private bool _servicesInitialized;

        /// <summary>
        /// Assigned on create, start and resume but never cleared, so UpdateCanGoBack, which runs
        /// right after a destroy, sees whichever activity last took one of those steps.
        /// </summary>
        public Activity CurrentActivity { get; private set; }

        /// <summary>
        /// Assigned in the constructor, so it is usable once Android builds the application object,
        /// before OnCreate runs.
        /// </summary>
        public static AndroidApp Instance { get; private set; }

        // In Xamarin.Android, all activity and application constructors must 
        // take an IntPtr and JniHandleOwnership as parameters 
        // to support the creation of Java peer objects
        public AndroidApp(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
            : base(handle, transfer)
        {
            Instance = this;
        }

        public override void OnCreate()
        {
            base.OnCreate();

            // Passing this makes Android call the IActivityLifecycleCallbacks methods below for
            // every activity in the process.
            RegisterActivityLifecycleCallbacks(this);

            AppDomain.CurrentDomain.UnhandledException += HandleUnhandledException;

            CrossCurrentActivity.Current.Init(this);

            // Runs before any activity exists, so OnActivityCreated can already resolve
            // INavigationServiceEx from the container.
            RegisterServices();
        }

        public override void OnTerminate()
        {
            base.OnTerminate();

            // Removes the subscription made in OnCreate.
            UnregisterActivityLifecycleCallbacks(this);
        }

        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
            // SplashActivity never becomes a back stack entry, so going back never returns to it.
            if (!(activity is SplashActivity))
            {
                // The cast to NavigationServiceEx reaches BackStack and depends on
                // RegisterServices mapping the interface to that class.
                var navigationService = (NavigationServiceEx)SimpleIoc.Default.GetInstance<INavigationServiceEx>();
                navigationService.BackStack.Push(activity);
            }
            // The created activity becomes current at once, before its start and resume callbacks
            // set it again.
            SetCurrentActivity(activity);
        }

        public void OnActivityDestroyed(Activity activity)
        {
            if (!(activity is SplashActivity))
            {
                var navigationService = (NavigationServiceEx)SimpleIoc.Default.GetInstance<INavigationServiceEx>();
                Stack<Activity> backStack = navigationService.BackStack;
                // Pops only the destroyed activity's own entry: a page already popped by a history
                // clear is not popped twice, and a destroy with nothing recorded is ignored.
                if (backStack.Count > 0 && backStack.Peek() == activity)
                    backStack.Pop();
            }

            // The activity has been destroyed. Update the CanGoBack state.
            UpdateCanGoBack();
        }

        public void OnActivityPaused(Activity activity)
        {

        }

        public void OnActivityResumed(Activity activity)
        {
            // When B is destroyed and A comes back, A's resume makes A current again.
            SetCurrentActivity(activity);
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {

        }

        public void OnActivityStarted(Activity activity)
        {
            SetCurrentActivity(activity);
        }

        public void OnActivityStopped(Activity activity)
        {

        }

        /// <summary>
        /// SimpleIoc only records the type mappings here; instances are created on the first
        /// GetInstance call, and the same instance is returned afterwards.
        /// </summary>
        public void RegisterServices()
        {
            // Navigation
            SimpleIoc.Default.Register<INavigationServiceEx, NavigationServiceEx>();
            SimpleIoc.Default.Register<IPageAssociation, PageAssociation>();

            // Services
            SimpleIoc.Default.Register<IInternetConnectionService, InternetConnectionService>();
            SimpleIoc.Default.Register<IGAnalyticsService, GAnalyticsService>();
            SimpleIoc.Default.Register<IPopupService, PopupService>();
            SimpleIoc.Default.Register<IInAppBillingVerifyPurchase, InAppBillingVerifyPurchaseService>();
            SimpleIoc.Default.Register<IPurchaseService, PurchaseService>();
            SimpleIoc.Default.Register<IContentService, ContentService>();
            SimpleIoc.Default.Register<IRatingService, RatingService>();
            SimpleIoc.Default.Register<ISystemService, SystemService>();
            SimpleIoc.Default.Register<IVersionService, VersionService>();
            SimpleIoc.Default.Register<IDeviceTypeService, DeviceTypeService>();
            SimpleIoc.Default.Register<IUICaller, UICaller>();
            SimpleIoc.Default.Register<IAudioService, AudioService>();
            SimpleIoc.Default.Register<INotificationService, NotificationService>();
            SimpleIoc.Default.Register<IFlipTileService, FlipTileService>();
            SimpleIoc.Default.Register<ILevelService, LevelService>();
            SimpleIoc.Default.Register<ISettingsService, SettingsService>();

            // ViewModels
            SimpleIoc.Default.Register<BindableReDrawStrings>();
            SimpleIoc.Default.Register<MainPageViewModel>();
            SimpleIoc.Default.Register<SettingsPageViewModel>();
            SimpleIoc.Default.Register<PlayingPageViewModel>();
            SimpleIoc.Default.Register<LevelsPageViewModel>();
            SimpleIoc.Default.Register<PacksPageViewModel>();
            SimpleIoc.Default.Register<PurchasePageViewModel>();
            SimpleIoc.Default.Register<HelpPageViewModel>();
            SimpleIoc.Default.Register<FinishedPageViewModel>();
            SimpleIoc.Default.Register<StatisticsPageViewModel>();

            // UI converters
            Dependency.Register<INamespaceAliasRegistry, NamespaceAliasRegistry>(true);

            // Each converter is stored under a string key in the returned registry.
            var iocStaticResourceRegistryService = Dependency.Resolve<IStaticResourceRegistry, StaticResourceRegistry>(true);

            iocStaticResourceRegistryService["BoolToVisibilityConverter"] = new BoolToVisibilityConverter();
            iocStaticResourceRegistryService["BoolToCollapsedConverter"] = new BoolToCollapsedConverter();
            iocStaticResourceRegistryService["NegateConverter"] = new NegateConverter();
            iocStaticResourceRegistryService["OpaqueIfTrueConverter"] = new OpaqueIfTrueConverter();
            iocStaticResourceRegistryService["BitmapToNativeConverter"] = new BitmapToNativeConverter();
            iocStaticResourceRegistryService["MovementMethodConverter"] = new MovementMethodConverter();
            iocStaticResourceRegistryService["StringToHtmlConverter"] = new StringToHtmlConverter();
            iocStaticResourceRegistryService["StringToResourceConverter"] = new StringToResourceConverter();
        }

        public async Task InitializeServices()
        {
            // Lets the method be called more than once without repeating analytics setup, page
            // association or string loading.
            if (_servicesInitialized)
                return;

            // The cast to the concrete class exposes Initialize, which is not called through the
            // interface.
            var analyticsService = (GAnalyticsService)SimpleIoc.Default.GetInstance<IGAnalyticsService>();
            analyticsService.Initialize();

            // Hands the page keys to the registered IPageAssociation, linking navigation keys to
            // pages.
            SimpleIoc.Default.GetInstance<IPageAssociation>().AssociatePages(Pages.PageKeys);

            var namespaceAliasRegistryService = Dependency.Resolve<INamespaceAliasRegistry>();
            // Maps the alias extrasPlatform to the two given namespaces in the registry registered
            // in RegisterServices.
            namespaceAliasRegistryService.RegisterNamespaceAlias("extrasPlatform", "Codon.UI.Elements", "Codon.Extras.Platform");

            SimpleIoc.Default.GetInstance<INotificationService>().Init();

            // initialize strings, too
            Language activeLanguage = await SimpleIoc.Default.GetInstance<ISettingsService>().GetLanguage();
            StringsBase.Initialize(activeLanguage.Locale);

            _servicesInitialized = true;
        }

        protected void HandleUnhandledException
        (object sender, UnhandledExceptionEventArgs args)
        {
            // The handler writes the exception to the console and does nothing else with it.
            var exception = (Exception)args.ExceptionObject;
            Console.WriteLine ("-- UnhandledException caught : " +
                exception);
        }

        private void UpdateCanGoBack()
        {
            // Only a BaseActivity exposes a ViewModel; for any other activity, or none, the method
            // does nothing.
            var baseActivity = CurrentActivity as BaseActivity;
            if (baseActivity != null)
            {
                var navigationService = SimpleIoc.Default.GetInstance<INavigationServiceEx>();
                baseActivity.ViewModel.CanGoBack = navigationService.CanGoBack();
            }
        }

        private void SetCurrentActivity(Activity activity)
        {
            // Keeps the plugin's activity and this class's own property pointing at the same
            // activity.
            CrossCurrentActivity.Current.Activity = activity;
            CurrentActivity = activity;
        }

    }
}
