// Stand-in for Android.Content, Android.Content.PM and Android.Content.Res: Context, Intent, package info, resources.
using System;
using System.Collections.Generic;
using Android.OS;
using Device;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string NotificationService = "notification";

        public virtual string PackageName => Phone.Current.Resources.PackageName;
        public virtual PM.PackageManager PackageManager => new PM.PackageManager();
        public virtual Res.Resources Resources => Res.Resources.Instance;
        public virtual Context ApplicationContext => App.Application.Context;

        /// <summary>
        /// Only the notification service is provided, and any other name gives null; Android
        /// returns the matching system service.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name) => name == NotificationService ? new App.NotificationManager() : null;

        public virtual void StartActivity(Intent intent) => Phone.Current.StartActivity(intent);
    }

    [Flags]
    public enum ActivityFlags
    {
        NoHistory = 0x40000000,
        NewTask = 0x10000000,
        MultipleTask = 0x08000000,
        ClearWhenTaskReset = 0x00080000
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";

        Bundle _extras;

        internal Intent() { }
        public Intent(string action, Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { Component = type; }

        internal string Action { get; }
        internal Net.Uri Data { get; }
        internal Type Component { get; set; }

        public Bundle Extras => _extras == null ? null : new Bundle(_extras);

        /// <summary>
        /// Returns the intent untouched, so flags have no effect here; Android adds them to the
        /// intent.
        /// </summary>
        public Intent AddFlags(ActivityFlags flags) => this;

        Intent Put(string name, object value) { (_extras ??= new Bundle()).Values[name] = value; return this; }
        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, string[] value) => Put(name, value);
        public Intent PutExtras(Bundle extras) { foreach (var kv in extras.Values) Put(kv.Key, kv.Value); return this; }

        public string GetStringExtra(string name) => _extras?.Get(name) as string;
        public string[] GetStringArrayExtra(string name) => _extras?.Get(name) as string[];
    }

    public class ActivityNotFoundException : Exception { }

    public enum DialogButtonType
    {
        Positive = -1,
        Negative = -2
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400
    }

    public enum ScreenOrientation
    {
        Portrait = 1
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        /// <summary>
        /// The package name and flags are ignored and a package info is always returned; Android
        /// throws NameNotFoundException for a package that is not installed.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, int flags) => new PackageInfo { VersionName = Phone.Current.Resources.VersionName };

        public Intent GetLaunchIntentForPackage(string packageName) => new Intent { Component = Phone.Current.LauncherType };
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources Instance = new Resources();

        public sealed class Theme : Java.Lang.Object { }

        public Configuration Configuration { get; } = new Configuration();

        public int GetIdentifier(string name, string defType, string defPackage) => Phone.Current.Resources.GetIdentifier(name, defType);

        public int GetColor(int id, Theme theme) => Phone.Current.Resources.GetColor(id);
    }

    public class Configuration : Java.Lang.Object
    {
        // The device plays a phone: 1080 px wide at three pixels a dp.
        public int SmallestScreenWidthDp => 360;
    }

    public class ColorStateList : Java.Lang.Object
    {
        public ColorStateList(int[][] states, int[] colors) { }
    }
}
