using ReDraw.Droid.Activities;

namespace ReDraw.Droid.Tools
{
    public static class ActivityExtensions
    {
        /// <summary>
        /// Binds the activity's layout to the activity property named dataContextPropertyName.
        /// </summary>
        public static void ApplyBindings(this BaseActivity activity, string dataContextPropertyName, int layoutResourceId)
        {
            activity.BindingApplicator.ApplyBindings(activity, dataContextPropertyName, layoutResourceId);
        }
    }
}
