// Stand-in for the CurrentActivity plugin: holds the application and the activity in front.
using Android.App;

namespace Plugin.CurrentActivity
{
    public class CurrentActivityImplementation
    {
        public Activity Activity { get; set; }

        // The app sets Activity itself from its lifecycle callbacks.
        public void Init(Application application)
        {
        }
    }

    public static class CrossCurrentActivity
    {
        public static CurrentActivityImplementation Current { get; } = new CurrentActivityImplementation();
    }
}
