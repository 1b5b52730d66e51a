/*
 * Reports whether the device has a connected active network, asking the Android connectivity
 * manager again on every read.
 */
using Android.Net;
using ReDraw.Shared.Services;

namespace ReDraw.Droid.Services
{
    public class InternetConnectionService : IInternetConnectionService
    {
        public InternetConnectionService()
        {
            this.CheckInternetAccess();
        }

        public bool HasInternetAccess
        {
            get
            {
                return CheckInternetAccess();
            }
        }

        public bool CheckInternetAccess()
        {
            // Nothing is cached, so each HasInternetAccess read sees the current state, and no
            // active network (null) counts as offline.
            NetworkInfo networkInfo = (global::Android.Net.ConnectivityManager.FromContext(global::Android.App.Application.Context)).ActiveNetworkInfo;

            if (networkInfo == null)
            {
                return false;
            }

            return networkInfo.IsConnected;
        }
    }
}
