/*
 * Entry page. It starts App Center analytics and crash reporting, takes the shared
 * MainPageViewModel, and inflates and binds page_main. When the launching intent carries a deep
 * link under Extras.Launch, it then navigates straight to the page that link names.
 */
using Android.App;
using Android.Content.PM;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using ReDraw.Droid.Tools;
using ReDraw.Shared.Navigation;
using ReDraw.Shared.Tools;
using ReDraw.Shared.ViewModels;

namespace ReDraw.Droid.Activities
{
    [Activity(Label = "ReDraw!", Icon = "@mipmap/ic_launcher", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity
        : BaseActivity
    {
        public MainPageViewModel VM
        {
            get
            {
                return ViewModel as MainPageViewModel;
            }
        }

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            AppCenter.Start("APP_CENTER_SECRET", typeof(Analytics), typeof(Crashes));
            // GetInstance returns the container's cached instance, unlike the GetNewInstance calls
            // in the other activities, so this view model is shared.
            ViewModel = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstance<MainPageViewModel>();
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.page_main);
            BindingApplicator.ApplyBindings(this, "VM", Resource.Layout.page_main);

            //We are launched with a deep link. Parse it
            if(Intent != null
                && Intent.Extras != null
                && Intent.Extras.ContainsKey(Extras.Launch))
            {
                // The link's root selects the target page through Pages.GetPageFromArgument, and
                // only its first parameter is passed on to navigation.
                var deepLink = DeepLinkParser.Create(Intent.Extras.GetString(Extras.Launch));
                var root = deepLink.Root;
                var page = Pages.GetPageFromArgument(root);
                var param = deepLink.FirstParameter;

                //Navigate to the linked page
                VM.NavigationService.Navigate(page, param);
            }
        }
    }
}
