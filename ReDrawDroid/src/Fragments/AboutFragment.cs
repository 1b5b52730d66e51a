/*
 * Shows the about page inside a SettingsActivity, inflating its layout and binding it to that
 * activity's view model.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Content;
using Android.Widget;
using ReDraw.Droid.Activities;

namespace ReDraw.Droid.Fragments
{
    public class AboutFragment : Android.Support.V4.App.Fragment
    {
        SettingsActivity _activity;

        /// <summary>
        /// _activity is only set when the host is a SettingsActivity, so OnCreateView depends on
        /// being hosted by one.
        /// </summary>
        public override void OnAttach(Context context)
        {
            base.OnAttach(context);

            if (context is SettingsActivity)
            {
                _activity = context as SettingsActivity;
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var resource = Resource.Layout.AboutPageView;
            var view = inflater.Inflate(resource, container, false);

            // The layout resource id is passed along with the view so the binding applicator can
            // match the inflated view to its layout.
            _activity.BindingApplicator.ApplyBindings(view, _activity.VM, resource);

            return view;
        }
    }
}
