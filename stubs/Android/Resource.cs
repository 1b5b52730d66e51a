// Stand-in for Android.Resource: the platform's own resource ids the app names.
namespace Android
{
    public static class Resource
    {
        public static class Attribute
        {
            public const int StateEnabled = 16842910;
            public const int StateChecked = 16842912;
            public const int StatePressed = 16842919;
        }

        public static class Id
        {
            public const int Content = 16908290;
        }
    }
}
