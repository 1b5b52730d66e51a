/*
 * Starts Android activities for the shared layer: the app's store page, the developer page in the
 * store, arbitrary URIs and a mail composer. Store pages open in the Play Store app when possible
 * and fall back to the web store otherwise. Every method returns a completed task because the
 * intents are fired without waiting.
 */
using System.Drawing;
using System.Threading.Tasks;

using Android.Net;
using Plugin.CurrentActivity;
using ReDraw.Shared.Services;

namespace ReDraw.Droid.Services
{
    public class SystemService : ISystemService
    {
        public Task LaunchKnown(SystemActivity activity)
        {
            string uri = null;

            switch (activity)
            {
                // Review and purchase both open the app's own store page.
                case SystemActivity.StoreReviewApp:
                    this.OpenPlayStore();
                    break;
                case SystemActivity.Purchase:
                    this.OpenPlayStore();
                    break;
                // Other apps are shown on the developer page.
                case SystemActivity.StoreOtherApps:
                    this.OpenDevelopersPage();
                    break;
            }

            if (uri != null)
            {
                this.Launch(uri);
            }

            return Task.CompletedTask;
        }

        private void OpenPlayStore()
        {
            // The market scheme is handled by the Play Store app, and the app's package name
            // identifies its listing.
            var uri = Uri.Parse("market://details?id=" + global::Android.App.Application.Context.PackageName);
            var intent = new global::Android.Content.Intent(global::Android.Content.Intent.ActionView, uri);

            // These flags keep the store activity out of the app's history, so returning to the
            // app does not land on the store page.
            intent.AddFlags(global::Android.Content.ActivityFlags.NoHistory | global::Android.Content.ActivityFlags.MultipleTask | global::Android.Content.ActivityFlags.ClearWhenTaskReset);

            try
            {
                AndroidApp.Instance.CurrentActivity.StartActivity(intent);
            }
            catch (global::Android.Content.ActivityNotFoundException ex)
            {
                // if google play is not installed, open URL in browser
                AndroidApp.Instance.CurrentActivity.StartActivity(new global::Android.Content.Intent(global::Android.Content.Intent.ActionView, Uri.Parse("http://play.google.com/store/apps/details?id=" + global::Android.App.Application.Context.PackageName)));
            }
        }

        private void OpenDevelopersPage()
        {
            // The same developer id goes into both the market address and the web fallback
            // address.
            var developerPageId = "YOUR_DEVELOPER_ID";
            var uri = Uri.Parse("market://dev?id=" + developerPageId);
            var intent = new global::Android.Content.Intent(global::Android.Content.Intent.ActionView, uri);

            intent.AddFlags(global::Android.Content.ActivityFlags.NoHistory | global::Android.Content.ActivityFlags.MultipleTask | global::Android.Content.ActivityFlags.ClearWhenTaskReset);

            try
            {
                AndroidApp.Instance.CurrentActivity.StartActivity(intent);
            }
            catch (global::Android.Content.ActivityNotFoundException ex)
            {
                // if google play is not installed, open URL in browser
                AndroidApp.Instance.CurrentActivity.StartActivity(new global::Android.Content.Intent(global::Android.Content.Intent.ActionView, Uri.Parse("https://play.google.com/store/apps/dev?id=" + developerPageId)));
            }
        }

        private void OpenSearchPage()
        {

            AndroidApp.Instance.CurrentActivity.StartActivity(new global::Android.Content.Intent(global::Android.Content.Intent.ActionView, Uri.Parse("https://play.google.com/store/search?q=galretec.galdenex&c=apps")));
        }

        public Task Launch(string uri)
        {
            // A null uri is a no-op.
            if (uri == null) { return Task.CompletedTask; }

            // Any scheme is accepted; if no app handles it, StartActivity throws, because nothing
            // here catches it.
            var intent = new global::Android.Content.Intent(global::Android.Content.Intent.ActionView, Uri.Parse(uri));

            AndroidApp.Instance.CurrentActivity.StartActivity(intent);

            return Task.CompletedTask;
        }

        public Task SendMail(MailMessage message)
        {
            // SENDTO with a bare mailto: address limits the choice to email apps.
            var emailIntent = new global::Android.Content.Intent(global::Android.Content.Intent.ActionSendto, Uri.Parse("mailto:"));

            // ExtraEmail takes an array of addresses, so the single recipient is wrapped in one.
            emailIntent.PutExtra(global::Android.Content.Intent.ExtraEmail, new string[] { message.RecipientAddress });
            emailIntent.PutExtra(global::Android.Content.Intent.ExtraSubject, message.Subject);
            emailIntent.PutExtra(global::Android.Content.Intent.ExtraText, message.Body);

            AndroidApp.Instance.CurrentActivity.StartActivity(emailIntent);

            return Task.CompletedTask;
        }

        public Color GetSystemAccentColor()
        {
            // The Secondary color resource is read as a packed ARGB int and copied channel by
            // channel, alpha included, into a System.Drawing color.
            var color = new global::Android.Graphics.Color(global::Android.Support.V4.Content.ContextCompat.GetColor(global::Android.App.Application.Context, Resource.Color.Secondary));
            return Color.FromArgb(color.A, color.R, color.G, color.B);
        }
    }
}
