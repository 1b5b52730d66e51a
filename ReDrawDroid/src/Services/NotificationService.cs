/*
 * Shows local notifications that open the app when tapped. Init creates the notification channel
 * that Android 8 and later require, and it must run before Show so notifications posted there have
 * a channel. Show builds the notification around the app's launch intent, optionally carrying a
 * launch value as an extra.
 */
using System;

using Android.Content;
using Android.App;
using Android.Support.V4.App;
using Android.Media;
using ReDraw.Shared.Services;
using ReDraw.Droid.Fragments;
using ReDraw.Shared.Navigation;
using ReDraw.Shared.ViewModels;
using Android.OS;
using ReDraw.Droid.Tools;

namespace ReDraw.Droid.Services
{
    public class NotificationService : INotificationService
    {
        /// <summary>
        /// The channel id is the package name followed by ".default", so it is unique to this app.
        /// </summary>
        public static readonly string DEFAULT_CHANNEL_ID = Application.Context.PackageName + ".default";
        public static readonly string DEFAULT_CHANNEL_NAME = "default";
        public static readonly string SCHEDULED_REMINDER_IDS = "ScheduledReminderIds";
        private readonly ISettingsService _settingsService;

        public NotificationService(ISettingsService settingsService)
        {
            _settingsService = settingsService;
        }

        public void Init()
        {
            // Channels exist only from API 26 (O), and older versions ignore the channel id set in
            // Show.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                var importance = NotificationImportance.Default;

                var channel = new NotificationChannel(DEFAULT_CHANNEL_ID, DEFAULT_CHANNEL_NAME, importance);
                channel.EnableVibration(true);
                // Public visibility shows the full notification content on the lock screen.
                channel.LockscreenVisibility = Android.App.NotificationVisibility.Public;

                NotificationManager notificationManager = (NotificationManager)Application.Context.GetSystemService(Context.NotificationService);
                notificationManager.CreateNotificationChannel(channel);
            }

        }

        public void Show(string title, string body, int id = 0, string launch = null)
        {
            var context = Application.Context;

            // The package's launch intent starts the app's entry activity, as a launcher tap
            // would.
            var intent = context.PackageManager.GetLaunchIntentForPackage(context.PackageName);
            if (launch != null)
            {
                // A null launch leaves the intent without the extra, so the app starts normally.
                intent.PutExtra(Extras.Launch, launch);
            }

            // The request code comes from the current ticks truncated to int, so successive calls
            // get distinct PendingIntents and UpdateCurrent does not overwrite an earlier
            // notification's extras.
            var pendingIntent = PendingIntent.GetActivity(context.ApplicationContext, (int)DateTime.Now.Ticks, intent, PendingIntentFlags.UpdateCurrent);

            // AutoCancel removes the notification when tapped, and the vibration pattern is 0 ms
            // delay, 100 ms on and 1000 ms off.
            var builder = new NotificationCompat.Builder(context)
                .SetContentIntent(pendingIntent)
                .SetContentTitle(title)
                .SetContentText(body)
                .SetTicker(body)
                .SetAutoCancel(true)
                .SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification))
                .SetVibrate(new long[] { 0, 100, 1000 })
                .SetChannelId(DEFAULT_CHANNEL_ID)
                .SetSmallIcon(Resource.Drawable.ic_stat_notification);

            var notificationManager = NotificationManagerCompat.From(context);
            // A notification with the same id replaces the shown one, so calls that all keep the
            // default id 0 replace each other.
            notificationManager.Notify(id, builder.Build());
        }
    }
}
