/*
 * Shows the finished page. OnCreate resolves a fresh FinishedPageViewModel, lets the base activity
 * initialise, inflates page_finished and binds that layout to the view model through the VM
 * property.
 */
using Android.App;
using Android.Content.PM;
using ReDraw.Droid.Tools;
using ReDraw.Shared.ViewModels;

namespace ReDraw.Droid.Activities
{
    [Activity(Label = "ReDraw!", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class FinishedActivity
        : BaseActivity
    {
        public FinishedPageViewModel VM
        {
            get
            {
                return ViewModel as FinishedPageViewModel;
            }
        }

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            // The view model is assigned before base.OnCreate, so it is already set when the base
            // class runs; GetNewInstance gives each activity its own instance.
            ViewModel = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetNewInstance<FinishedPageViewModel>();
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.page_finished);
            BindingApplicator.ApplyBindings(this, "VM", Resource.Layout.page_finished);
        }
    }
}
