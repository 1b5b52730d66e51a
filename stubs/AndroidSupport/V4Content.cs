// Stand-in for Android.Support.V4.Content and its Res namespace: colours read from the app's resources.
using Android.Content;
using Android.Content.Res;

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static int GetColor(Context context, int id) => context.Resources.GetColor(id, null);
    }
}

namespace Android.Support.V4.Content.Res
{
    public static class ResourcesCompat
    {
        public static int GetColor(Resources res, int id, Resources.Theme theme) => res.GetColor(id, theme);
    }
}
