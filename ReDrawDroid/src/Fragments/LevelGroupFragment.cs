/*
 * Shows one group of levels inside a LevelsActivity. The layout is bound to the GroupViewModel the
 * fragment was given, not to the activity's view model, while the activity supplies the binding
 * applicator.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Content;
using Android.Widget;
using Codon.UI.Data;
using ReDraw.Shared.ViewModels;
using ReDraw.Shared.Navigation;
using ReDraw.Shared.Data;
using ReDraw.Droid.Activities;
using GalaSoft.MvvmLight.Ioc;

namespace ReDraw.Droid.Fragments
{
    public class LevelGroupFragment : Android.Support.V4.App.Fragment
    {
        private LevelsActivity _activity;

        /// <summary>
        /// Group is kept only in this property, so the parameterless constructor leaves it null
        /// until it is assigned.
        /// </summary>
        public GroupViewModel Group { get; set; }

        /// <summary>
        /// The system needs this constructor to recreate the fragment with its activity.
        /// </summary>
        public LevelGroupFragment()
        {
        }

        public LevelGroupFragment(GroupViewModel group)
        {
            Group = group;
        }

        /// <summary>
        /// _activity is only set when the host is a LevelsActivity, and OnCreateView needs it for
        /// the binding applicator.
        /// </summary>
        public override void OnAttach(Context context)
        {
            base.OnAttach(context);

            if (context is LevelsActivity)
            {
                _activity = context as LevelsActivity;
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var resource = Resource.Layout.GroupLevelListView;
            var view = inflater.Inflate(resource, container, false);

            // Each fragment binds the same layout to its own Group, so one layout serves every
            // level group.
            _activity.BindingApplicator.ApplyBindings(view, Group, resource);

            return view;
        }
    }
}
