/*
 * Shows the help page. A new HelpPageViewModel is created, the base activity is initialised,
 * page_help is inflated and its bindings are applied against the VM property.
 */
using Android.App;
using Android.Content.PM;
using ReDraw.Droid.Tools;
using ReDraw.Shared.ViewModels;

namespace ReDraw.Droid.Activities
{
    [Activity(Label = "ReDraw!", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class HelpActivity
        : BaseActivity
    {
        public HelpPageViewModel VM
        {
            get
            {
                return ViewModel as HelpPageViewModel;
            }
        }

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            // Set before base.OnCreate runs; SimpleIoc's GetNewInstance builds a separate view
            // model rather than returning the cached one.
            ViewModel = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetNewInstance<HelpPageViewModel>();
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.page_help);
            BindingApplicator.ApplyBindings(this, "VM", Resource.Layout.page_help);
        }
    }
}
