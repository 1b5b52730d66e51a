// Stand-in for Android.Support.V4.App: fragments, the fragment manager, the state pager adapter, compat notifications.
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Device;

namespace Android.Support.V4.App
{
    public class Fragment : Java.Lang.Object
    {
        bool _attached;

        public virtual void OnAttach(Context context) { }
        public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        /// <summary>Attaches (once) and makes the fragment's view for a container.</summary>
        internal Android.Views.View CreateView(Android.App.Activity activity, ViewGroup container)
        {
            if (!_attached)
            {
                _attached = true;
                OnAttach(activity);
            }
            // Only OnAttach and OnCreateView run here, and the saved state is always null, while
            // Android's fragment manager also runs the other lifecycle callbacks.
            return OnCreateView(LayoutInflater.From(activity), container, null);
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal FragmentManager(Android.App.Activity activity) { Activity = activity; }
        internal Android.App.Activity Activity { get; }
    }

    public abstract class FragmentStatePagerAdapter : V4.View.PagerAdapter
    {
        protected FragmentStatePagerAdapter(FragmentManager fm) { FragmentManager = fm; }
        internal FragmentManager FragmentManager { get; }

        public abstract Fragment GetItem(int position);

        internal override Java.Lang.Object ItemAt(int position) => GetItem(position);
        internal override Android.Views.View InstantiateView(V4.View.ViewPager pager, int position) => GetItem(position)?.CreateView(FragmentManager.Activity, pager);
    }

    public class NotificationCompat
    {
        public class Builder : Java.Lang.Object
        {
            readonly Notification _notification = new Notification();

            public Builder(Context context) { }

            public Builder SetContentIntent(PendingIntent intent) { _notification.ContentIntent = intent; return this; }
            public Builder SetContentTitle(string title) { _notification.Title = title; return this; }
            public Builder SetContentText(string text) { _notification.Text = text; return this; }
            /// <summary>
            /// Ticker, sound, vibration, channel and icon are dropped by these setters in this
            /// stub.
            /// </summary>
            public Builder SetTicker(string tickerText) => this;
            public Builder SetAutoCancel(bool autoCancel) { _notification.AutoCancel = autoCancel; return this; }
            public Builder SetSound(Android.Net.Uri sound) => this;
            public Builder SetVibrate(long[] pattern) => this;
            public Builder SetChannelId(string channelId) => this;
            public Builder SetSmallIcon(int icon) => this;
            public Notification Build() => _notification;
        }
    }

    public class NotificationManagerCompat : Java.Lang.Object
    {
        public static NotificationManagerCompat From(Context context) => new NotificationManagerCompat();
        public void Notify(int id, Notification notification) => Phone.Current.Notify(id, notification);
    }
}
