/*
 * Shows the packs page. OnCreate builds a new PacksPageViewModel, runs the base setup, inflates
 * page_packs and binds the layout to the view model exposed as VM.
 */
using Android.App;
using Android.Content.PM;
using ReDraw.Droid.Tools;
using ReDraw.Shared.ViewModels;

namespace ReDraw.Droid.Activities
{
    [Activity(Label = "ReDraw!", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class PacksActivity
        : BaseActivity
    {
        public PacksPageViewModel VM
        {
            get
            {
                return ViewModel as PacksPageViewModel;
            }
        }

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            // Set ahead of base.OnCreate; GetNewInstance means every PacksActivity gets its own
            // view model.
            ViewModel = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetNewInstance<PacksPageViewModel>();
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.page_packs);
            BindingApplicator.ApplyBindings(this, "VM", Resource.Layout.page_packs);
        }
    }
}
