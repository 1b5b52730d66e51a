// Stand-in for Android.App: Application, Activity and their attributes, dialogs, notifications and pending intents.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using Device;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public bool Debuggable { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
        public string Label { get; set; }
        public string Icon { get; set; }
        public bool NoHistory { get; set; }
        public Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Application : Android.Content.Context
    {
        internal readonly List<IActivityLifecycleCallbacks> Callbacks = new List<IActivityLifecycleCallbacks>();

        public Application(IntPtr javaReference, Runtime.JniHandleOwnership transfer) { }

        public static Android.Content.Context Context { get; internal set; }

        public virtual void OnCreate() { }
        public virtual void OnTerminate() { }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => Callbacks.Add(callback);
        public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => Callbacks.Remove(callback);

        internal static void Dispatch(Action<IActivityLifecycleCallbacks> call)
        {
            if (Context is Application app)
                foreach (var c in app.Callbacks.ToArray()) call(c);
        }

        public interface IActivityLifecycleCallbacks
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityDestroyed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivityStarted(Activity activity);
            void OnActivityStopped(Activity activity);
        }
    }

    public class Activity : Android.Content.Context
    {
        internal enum LifeState { New, Created, Started, Resumed, Paused, Stopped, Destroyed }
        internal LifeState State = LifeState.New;
        ViewGroup _content;

        public Intent Intent { get; set; }
        public bool IsFinishing { get; internal set; }

        public LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public IWindowManager WindowManager { get; } = new WindowManagerImpl();

        internal ViewGroup Content => _content ??= new Widget.FrameLayout(this, null) { Id = Android.Resource.Id.Content };

        protected virtual void OnCreate(Bundle savedInstanceState) => Application.Dispatch(c => c.OnActivityCreated(this, savedInstanceState));
        protected virtual void OnStart() => Application.Dispatch(c => c.OnActivityStarted(this));
        protected virtual void OnResume() => Application.Dispatch(c => c.OnActivityResumed(this));
        protected virtual void OnPause() => Application.Dispatch(c => c.OnActivityPaused(this));
        protected virtual void OnDestroy() => Application.Dispatch(c => c.OnActivityDestroyed(this));

        internal void PerformCreate() { State = LifeState.Created; OnCreate(null); }
        internal void PerformStart() { State = LifeState.Started; OnStart(); }
        internal void PerformResume() { State = LifeState.Resumed; OnResume(); }
        internal void PerformPause() { State = LifeState.Paused; OnPause(); }
        internal void PerformStop() { State = LifeState.Stopped; Application.Dispatch(c => c.OnActivityStopped(this)); }
        internal void PerformDestroy() { State = LifeState.Destroyed; OnDestroy(); }

        public virtual void OnBackPressed() => Finish();

        public virtual void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            Phone.Current.FinishActivity(this);
        }

        public void SetContentView(int layoutResID)
        {
            Content.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, Content, true);
            Phone.Current.Layout(this);
        }

        public View FindViewById(int id) => Content.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => Content.FindViewById(id) as T;

        sealed class WindowManagerImpl : Java.Lang.Object, IWindowManager
        {
            public Display DefaultDisplay { get; } = new Display();
        }
    }

    public class Dialog : Java.Lang.Object
    {
        internal readonly SortedDictionary<int, (string Text, EventHandler Handler)> Buttons = new SortedDictionary<int, (string, EventHandler)>();

        public Dialog(Android.Content.Context context) { Context = context; }

        public Android.Content.Context Context { get; }
        public bool IsShowing { get; private set; }
        internal string TitleText { get; private set; }
        internal string MessageText { get; set; }
        internal View ContentView { get; set; }

        public event EventHandler CancelEvent;

        public void SetTitle(string title) => TitleText = title;

        public void Show()
        {
            IsShowing = true;
            Phone.Current.ShowDialog(this);
        }

        public void Dismiss()
        {
            if (!IsShowing) return;
            IsShowing = false;
            Phone.Current.CloseDialog(this);
        }

        public void Cancel()
        {
            if (!IsShowing) return;
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }

        internal void Click(int which)
        {
            if (!Buttons.TryGetValue(which, out var b)) throw new InvalidOperationException("the dialog has no such button");
            b.Handler?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }
    }

    public enum NotificationImportance
    {
        Default = 3
    }

    public enum NotificationVisibility
    {
        Public = 1
    }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance) { }
        public NotificationVisibility LockscreenVisibility { get; set; }
        /// <summary>
        /// Does nothing here; Android records the vibration setting on the channel.
        /// </summary>
        public void EnableVibration(bool vibration) { }
    }

    public class Notification : Java.Lang.Object
    {
        internal string Title, Text;
        internal PendingIntent ContentIntent;
        internal bool AutoCancel;
    }

    public class NotificationManager : Java.Lang.Object
    {
        /// <summary>
        /// Registers nothing, whereas Android creates the channel so that later notifications can
        /// be posted to it.
        /// </summary>
        public void CreateNotificationChannel(NotificationChannel channel) { }
        public void Notify(int id, Notification notification) => Phone.Current.Notify(id, notification);
    }

    [Flags]
    public enum PendingIntentFlags
    {
        UpdateCurrent = 0x08000000
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        internal Intent Intent;

        /// <summary>
        /// The request code and flags are ignored, and every call returns a new wrapper. On
        /// Android, UpdateCurrent with a matching intent and request code updates the extras of the
        /// existing pending intent.
        /// </summary>
        public static PendingIntent GetActivity(Android.Content.Context context, int requestCode, Intent intent, PendingIntentFlags flags)
            => new PendingIntent { Intent = intent };
    }
}
