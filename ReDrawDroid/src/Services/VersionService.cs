/*
 * Reports the app version from the package's version name, parsed once and cached, along with the
 * Android release string.
 */
using System;
using System.Linq;
using Android.Content.PM;
using ReDraw.Shared.Services;

namespace ReDraw.Droid.Services
{
    public class VersionService : IVersionService
    {
        private Version appVersion;

        public Version GetAppVersion()
        {
            if (appVersion != null) { return appVersion; }

            // Example: version name "2.3.1" becomes the parts 2, 3 and 1, and only 2.3 is kept; a
            // non-numeric part or fewer than two parts throws.
            var numbers = global::Android.App.Application.Context.PackageManager.GetPackageInfo(global::Android.App.Application.Context.PackageName, 0).VersionName.Split('.').Select(x => ushort.Parse(x)).ToArray();

            appVersion = new Version(numbers[0], numbers[1]);

            return appVersion;
        }

        public string GetOSVersion()
        {
            // Release is the user-visible Android version string.
            return global::Android.OS.Build.VERSION.Release;
        }
    }
}
