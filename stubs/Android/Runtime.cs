// Stand-in for Android.Runtime (Xamarin.Android's JNI glue): only the handle ownership the constructors take.
namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2
    }
}
