using Android.OS;
using Android.Support.V7.App;
using Codon.UI.Data;
using GalaSoft.MvvmLight.Ioc;
using ReDraw.Shared.Mvvm;
using ReDraw.Shared.Navigation;

namespace ReDraw.Droid.Activities
{
    /// <summary>
    /// Links an activity to its view model: navigation parameter, page key and the navigation
    /// calls of the view model's lifecycle.
    /// </summary>
    public class BaseActivity : AppCompatActivity
    {
        private bool _isNavigatedReady;

        public VMBase ViewModel { get; set; }

        // Most pages hide this with their own typed VM.
        public VMBase VM => ViewModel;

        public XmlBindingApplicator BindingApplicator { get; } = new XmlBindingApplicator();

        public object NavigationParameter { get; set; }

        protected INavigationServiceEx NavigationService => SimpleIoc.Default.GetInstance<INavigationServiceEx>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Taken before base.OnCreate pushes this activity on the back stack, so clearing the
            // history finishes only the pages below it.
            var parameter = NavigationService.CurrentPageParam;
            if (parameter is ClearHistoryNavigationParameter clearHistory)
            {
                NavigationService.ClearNavigationHistory();
                parameter = clearHistory.Parameter;
            }
            NavigationParameter = parameter;
            // Already the current page while the subclass creates itself, so a launch link to it opens no second copy.
            NavigationService.CurrentPageKey = ViewModel.PageName;

            base.OnCreate(savedInstanceState);
        }

        protected override void OnStart()
        {
            base.OnStart();

            // The subclass has set its content and bindings in OnCreate by now.
            if (!_isNavigatedReady)
            {
                _isNavigatedReady = true;
                NavigatedToNew();
            }
        }

        private async void NavigatedToNew()
        {
            NavigationService.CurrentPageKey = ViewModel.PageName;
            await ViewModel.OnNavigatedTo(NavigationParameter, NavigationModeShared.New);
            OnNavigatedReady();
        }

        /// <summary>
        /// Runs once, after the view model has handled its first navigation.
        /// </summary>
        protected virtual void OnNavigatedReady()
        {
        }

        protected override async void OnResume()
        {
            base.OnResume();

            NavigationService.CurrentPageKey = ViewModel.PageName;

            // Only a page uncovered by Back is told again; the first resume is covered by OnStart.
            if (NavigationService.IsBackNavigated)
            {
                NavigationService.IsBackNavigated = false;
                await ViewModel.OnNavigatedTo(NavigationParameter, NavigationModeShared.Back);
            }
        }

        protected override void OnPause()
        {
            base.OnPause();

            ViewModel.OnNavigatingFrom(NavigationParameter, IsFinishing ? NavigationModeShared.Back : NavigationModeShared.Paused);
        }

        public override void OnBackPressed()
        {
            // The view model may keep the page, e.g. to close an overlay first.
            if (ViewModel.AllowGoBack())
            {
                NavigationService.GoBack();
            }
        }
    }
}
