// Stand-in for Android.Net: Uri and the connectivity manager (the device is always online).
namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string _text;
        Uri(string text) { _text = text; }

        public static Uri Parse(string uriString) => new Uri(uriString);
        public override string ToString() => _text;
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected => true;
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        public static ConnectivityManager FromContext(Content.Context context) => new ConnectivityManager();
        public NetworkInfo ActiveNetworkInfo => new NetworkInfo();
    }
}
