/*
 * Opens the purchase page: a PurchasePageViewModel from the container becomes the activity's view
 * model, then the PurchasePage layout is shown and bound through VM.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using GalaSoft.MvvmLight.Ioc;
using ReDraw.Droid.Tools;
using ReDraw.Shared.ViewModels;

namespace ReDraw.Droid.Activities
{
    [Activity(Label = "ReDraw!", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class PurchaseActivity : BaseActivity
    {
        public new PurchasePageViewModel VM => ViewModel as PurchasePageViewModel;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Assigned before base.OnCreate runs.
            ViewModel = SimpleIoc.Default.GetNewInstance<PurchasePageViewModel>();
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.PurchasePage);
            this.ApplyBindings("VM", Resource.Layout.PurchasePage);
        }
    }
}
