/*
 * Shows the settings screen as three swipeable tabs (settings, about, credits) and wires two
 * spinners to the view model, one for the display language and one for the user's stroke colour.
 * Setup runs in OnNavigatedReady, which also reads NavigationParameter for the first tab. Picking
 * a language retitles the tabs and rebuilds both spinners, and a one-second timer window keeps the
 * selection events raised by that rebuild from running the refresh again. A background image
 * slides sideways by animating its left padding as the selected tab changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.Content.Res;
using Android.Support.V4.View;
using Android.Util;
using Android.Widget;
using GalaSoft.MvvmLight.Ioc;
using ReDraw.Droid.Adapters;
using ReDraw.Droid.Fragments;
using ReDraw.Droid.Tools;
using ReDraw.Shared.Tools;
using ReDraw.Shared.ViewModels;
using PagerAdapter = ReDraw.Droid.Adapters.PagerAdapter;
using Timer = ReDraw.Shared.Tools.Timer;

namespace ReDraw.Droid.Activities
{
    [Activity(Label = "ReDraw!", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class SettingsActivity : BaseActivity
    {
        public new SettingsPageViewModel VM => ViewModel as SettingsPageViewModel;

        private ViewPager pager;
        private PagerAdapter adapter;
        private List<TabPage> pages;
        private ImageView background;
        /// <summary>
        /// False during the first pager setup; a page selection in that time only records
        /// _initialPosition instead of animating.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// Tab at which the background has zero padding; offsets for other tabs are measured from
        /// it.
        /// </summary>
        private int _initialPosition;
        private Android.Animation.ValueAnimator _animator;
        /// <summary>
        /// Opens one second after RefreshTimer closes it; only while open does a language choice
        /// retitle tabs and rebuild spinners.
        /// </summary>
        private bool _canUpdateTitles;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ViewModel = SimpleIoc.Default.GetNewInstance<SettingsPageViewModel>();
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.SettingsPage);
            this.ApplyBindings("VM", Resource.Layout.SettingsPage);

            background = FindViewById<ImageView>(Resource.Id.Background);
        }

		protected override void OnNavigatedReady()
		{
			pages = new List<TabPage> {
				new TabPage {
					Title = VM.Strings.SettingsTitle,
					Fragment = new SettingsFragment()
				},
				new TabPage {
					Title = VM.Strings.PanoHeaderAbout,
					Fragment = new AboutFragment()
				},
				new TabPage {
					Title = VM.Strings.AboutCreditsTitle,
					Fragment = new CreditsFragment()
				}
			};

			adapter = new PagerAdapter(this, SupportFragmentManager, pages.ToArray());
			pager = FindViewById<ViewPager>(Resource.Id.Pager);
			// Subscribed before the adapter and CurrentItem are set, so a selection raised during
			// setup reaches Pager_PageSelected while _initialized is still false.
			pager.PageSelected += Pager_PageSelected;
			pager.Adapter = adapter;

			var tabLayout = FindViewById<TabLayout>(Resource.Id.Tabbar);
			tabLayout.SetupWithViewPager(pager);
			var selectedColor = ResourcesCompat.GetColor(Resources, Resource.Color.light_blue, null);
			var unselectedColor = ResourcesCompat.GetColor(Resources, Resource.Color.white, null);
			tabLayout.SetTabTextColors(unselectedColor, selectedColor);

			// Five is above the page count less one, so all three fragments stay alive while
			// swiping.
			pager.OffscreenPageLimit = 5;
			// A NavigationParameter that is null or not an int opens the first tab.
			pager.CurrentItem = NavigationParameter as int? ?? 0;

            InitLanguageSpinner();
            InitStrokeColorSpinner();
            RefreshTimer();

			_initialized = true;
		}

        private void RefreshTimer()
        {
            _canUpdateTitles = false;
            new Timer(TimeSpan.FromSeconds(1), () =>
            {
                _canUpdateTitles = true;
            });
        }

		private void InitLanguageSpinner()
		{
			if (VM.SupportedLanguages == null)
			{
				return;
			}

			var dropdown = FindViewById<Spinner>(Resource.Id.dropdown);
			// Removing before adding keeps a single handler when the spinner is rebuilt after a
			// language change.
			dropdown.ItemSelected -= Language_ItemSelected;
			dropdown.ItemSelected += Language_ItemSelected;

			var spinnerDropDownAdapter = new ArrayAdapter<string>(this, Resource.Layout.CustomSpinnerItem, VM.SupportedLanguages.Select(x => x.DisplayName).ToArray());
			spinnerDropDownAdapter.SetDropDownViewResource(Resource.Layout.CustomSpinnerDropdownItem);
			dropdown.Adapter = spinnerDropDownAdapter;
			dropdown.SetSelection(VM.SupportedLanguages.ToList().FindIndex(x => x.Locale == VM.SelectedLanguage?.Locale), true);
		}

		private void Language_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
		{
			// The view model's language is updated on every selection, including those raised by
			// setup, even while the refresh below is gated.
			VM.SelectedLanguage = VM.SupportedLanguages.ElementAt(e.Position);
			// Rebuilding the spinners selects their items again, so refreshes are gated by the
			// timer.
			if (_canUpdateTitles)
			{
				pages[0].Title = VM.Strings.SettingsTitle;
				pages[1].Title = VM.Strings.PanoHeaderAbout;
				pages[2].Title = VM.Strings.AboutCreditsTitle;
				adapter.UpdateTitles();

                // The window is closed again before the spinners are rebuilt, so the selections
                // their rebuild raises land inside it.
                RefreshTimer();
                InitLanguageSpinner();
                InitStrokeColorSpinner();

				VM.UpdateLanguageDependentProperties();
			}
		}

		private void InitStrokeColorSpinner()
		{
			if (VM.StrokeColors == null)
			{
				return;
			}

			var dropdown = FindViewById<Spinner>(Resource.Id.dropdownColors);
			dropdown.ItemSelected -= StrokeColor_ItemSelected;
			dropdown.ItemSelected += StrokeColor_ItemSelected;

			var colors = VM.StrokeColors.ToArray();
            var spinnerDropDownAdapter = new ColorDropdownAdapter(colors);
            dropdown.Adapter = spinnerDropDownAdapter;

            if (VM.SelectedStrokeColor != null)
            {
                // Matches by colour value with IsSame; IndexOf then finds that entry's position in
                // the array the adapter shows.
                var selectedColor = colors.FirstOrDefault(x => x.Color.IsSame(VM.SelectedStrokeColor.Color));
                var index = Array.IndexOf(colors, selectedColor);
                dropdown.SetSelection(index, true);
            }
		}

		private void StrokeColor_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
		{
			VM.SelectedStrokeColor = VM.StrokeColors.ElementAt(e.Position);
		}

        private void Pager_PageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            if (_initialized)
            {
                AnimatePadding(e.Position);
                return;
            }

            _initialPosition = e.Position;
        }

        private void AnimatePadding(int position)
        {
            var finalPadding = 0;
            // Integer division gives each tab's share of the image width, e.g. width 1080 over
            // three tabs gives 360, and moving from initial tab 0 to tab 2 targets padding -720.
            var widthPerTab = background.Width / pages.Count;
            finalPadding = -(position - _initialPosition) * widthPerTab;

            // Starts from the current padding, so a tab change mid-slide continues from where the
            // image is.
            var initialPadding = background.PaddingLeft;
            // An animator still running is cancelled, so its end detaches its own handlers.
            _animator?.Cancel();
            _animator = Android.Animation.ValueAnimator.OfInt(initialPadding, finalPadding);
            _animator.SetDuration(200);
            _animator.SetInterpolator(new Android.Views.Animations.DecelerateInterpolator());
            _animator.Update += Animator_Update;
            _animator.AnimationEnd += Animator_AnimationEnd;
            _animator.Start();
        }

        private void Animator_Update(object sender, Android.Animation.ValueAnimator.AnimatorUpdateEventArgs e)
        {
            var left = (int)e.Animation.AnimatedValue;
            background.SetPadding(left, 0, 0, 0);
        }

        private void Animator_AnimationEnd(object sender, EventArgs e)
        {
            // When Cancel in AnimatePadding raises this, _animator still names the ending
            // animator, so the handlers come off that one and not the new one.
            _animator.Update -= Animator_Update;
            _animator.AnimationEnd -= Animator_AnimationEnd;
        }
    }
}
