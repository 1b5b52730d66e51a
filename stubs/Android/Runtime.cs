// Stand-in for Android.Runtime (Xamarin.Android's JNI glue): only the handle ownership the constructors take.
namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0
    }
}
