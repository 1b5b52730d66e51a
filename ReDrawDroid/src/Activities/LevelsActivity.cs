/*
 * Presents level groups as swipeable pages with a circle indicator and a background image that
 * slides as pages change. Once navigation is ready, each group in the view model becomes a
 * LevelGroupFragment page, and the pager opens on the selected group. Each page change writes the
 * chosen group back to VM.SelectedGroup. Later selections animate the background's left padding
 * relative to the page recorded at setup, so that page keeps zero offset.
 */
using Android.App;
using Android.Content.PM;
using Android.Views.Animations;
using Android.Widget;
using ReDraw.Droid.Adapters;
using ReDraw.Droid.Fragments;
using ReDraw.Droid.Tools;
using ReDraw.Shared.ViewModels;
using System;
using System.Collections.Generic;

namespace ReDraw.Droid.Activities
{
    [Activity(Label = "ReDraw!", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class LevelsActivity
        : BaseActivity
    {
        public LevelsPageViewModel VM
        {
            get
            {
                return ViewModel as LevelsPageViewModel;
            }
        }

        private global::Android.Support.V4.View.ViewPager pager;
        private PagerAdapter adapter;
        private List<TabPage> pages;

        private ImageView background;

        /// <summary>
        /// False until the pager is built; selections seen before that only record _initialPosition
        /// instead of animating.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// Page index whose background offset is zero; it stays 0 when no selection is raised
        /// during setup.
        /// </summary>
        private int _initialPosition;

        /// <summary>
        /// The running padding animation, kept so a newer selection can cancel it.
        /// </summary>
        private global::Android.Animation.ValueAnimator _animator;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            ViewModel = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetNewInstance<LevelsPageViewModel>();
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.page_levels);
            BindingApplicator.ApplyBindings(this, "VM", Resource.Layout.page_levels);

            background = FindViewById<ImageView>(Resource.Id.levels_backgroundview);
        }

        protected override void OnNavigatedReady()
        {
            pages = new List<TabPage>();
            int position = 0;
            int currentIndex = 0;
            foreach(var group in VM.Groups)
            {
                pages.Add(new TabPage
                {
                    Title = group.Title,
                    Fragment = new LevelGroupFragment(group)
                });
                // Picks the index of the group matching VM.SelectedGroup by Id; with no selection
                // or no match, the pager starts at 0.
                if(VM.SelectedGroup != null && group.Id == VM.SelectedGroup.Id)
                {
                    position = currentIndex;
                }
                currentIndex++;
            }
            adapter = new PagerAdapter(this, SupportFragmentManager, pages.ToArray());
            pager = FindViewById<global::Android.Support.V4.View.ViewPager>(Resource.Id.levels_pager);
            // Subscribed before CurrentItem is set below, so a selection raised by that assignment
            // is seen while _initialized is still false.
            pager.PageSelected += Pager_PageSelected;
            pager.Adapter = adapter;

            //Setup up the indicator:
            var indicator = FindViewById<global::Com.Viewpagerindicator.CirclePageIndicator>(Resource.Id.levels_indicator);
            indicator.SetViewPager(pager);

            pager.CurrentItem = position;

            _initialized = true; //Animations (only initialized after we have set up)
        }

        private void Pager_PageSelected(object sender, Android.Support.V4.View.ViewPager.PageSelectedEventArgs e)
        {
            var fragment = pages[e.Position].Fragment as LevelGroupFragment;
            // Each selection stores its fragment's group as the view model's selected group.
            VM.SelectedGroup = fragment.Group;

            if (_initialized)
            {
                AnimatePadding(e.Position);
            }
            else
            {
                _initialPosition = e.Position;
            }
        }

        private void AnimatePadding(int position)
        {
            int padding = 0;

            // Integer share of the background width per page; for example, width 900 over 3 pages
            // gives 300.
            int widthPerPage = background.Width / pages.Count;

            // Offsets left by one share per page past the starting page: starting at 1 and
            // selecting 2 gives -(1 × 300) = -300, and returning to 1 gives 0.
            padding = -((position - _initialPosition) * widthPerPage);
            
            int currentPadding = background.PaddingLeft;

            // Starting from the current padding lets a swipe during a running animation continue
            // smoothly. The older animator is cancelled first, so its end detaches its own handlers.
            _animator?.Cancel();
            _animator = global::Android.Animation.ValueAnimator.OfInt(currentPadding, padding);
            _animator.SetDuration(200);
            _animator.SetInterpolator(new DecelerateInterpolator());

            _animator.Update += Animator_Update;
            _animator.AnimationEnd += Animator_AnimationEnd;
            _animator.Start();
        }

        private void Animator_Update(object sender, global::Android.Animation.ValueAnimator.AnimatorUpdateEventArgs e)
        {
            // OfInt animates ints, so the boxed animated value casts to int; only the left padding
            // changes, which shifts the image horizontally.
            var value = (int)e.Animation.AnimatedValue;
            background.SetPadding(value, 0, 0, 0);
        }

        /// <summary>
        /// The handlers are detached from _animator, the one that finished: an older animator is
        /// cancelled before a newer one takes its place.
        /// </summary>
        private void Animator_AnimationEnd(object sender, EventArgs e)
        {
            _animator.Update -= Animator_Update; //Remove event handlers:

            _animator.AnimationEnd -= Animator_AnimationEnd;
        }
    }
}
