using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace ReDraw.Droid.Activities
{
    /// <summary>
    /// The launcher: sets the services up, then hands over to MainActivity and leaves no history.
    /// </summary>
    [Activity(Label = "ReDraw!", Icon = "@mipmap/ic_launcher", MainLauncher = true, NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashActivity : Activity
    {
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            await AndroidApp.Instance.InitializeServices();

            // The launch extras (a notification's deep link) go on to MainActivity.
            var intent = new Intent(this, typeof(MainActivity));
            if (Intent?.Extras != null)
            {
                intent.PutExtras(Intent.Extras);
            }
            StartActivity(intent);
            Finish();
        }
    }
}
