/*
 * Base class for page view models. It resolves each service from the SimpleIoc container on every
 * access and offers navigation hooks that do nothing by default. Strings is resolved lazily once
 * and then cached. FX reads the music or effects setting before asking the audio service to play.
 */
using System.Threading.Tasks;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using ReDraw.Shared.Navigation;
using ReDraw.Shared.Services;
using ReDraw.Shared.Strings;

namespace ReDraw.Shared.Mvvm
{
    /// <summary>
    /// Base of the page view models: page name, busy and back state, the services from SimpleIoc,
    /// and the navigation hooks the activities call.
    /// </summary>
    public class VMBase : ViewModelBase
    {
        private BindableReDrawStrings _Strings;

        /// <summary>
        /// These are plain auto-properties; unlike Strings, they raise no change notification.
        /// </summary>
        public string PageName { get; set; }
        public bool IsBusy { get; set; }
        public bool CanGoBack { get; set; }

        public BindableReDrawStrings Strings
        {
            // Resolved on first read and cached afterwards; the setter raises change notification,
            // so bindings update when the strings object is swapped.
            get { return _Strings ?? (_Strings = SimpleIoc.Default.GetInstance<BindableReDrawStrings>()); }
            set { Set(ref _Strings, value); }
        }

        public ISettingsService Settings => SimpleIoc.Default.GetInstance<ISettingsService>();
        public IAudioService Audio => SimpleIoc.Default.GetInstance<IAudioService>();
        public IGAnalyticsService GAnalytics => SimpleIoc.Default.GetInstance<IGAnalyticsService>();
        public INavigationServiceEx NavigationService => SimpleIoc.Default.GetInstance<INavigationServiceEx>();
        public IPopupService DialogService => SimpleIoc.Default.GetInstance<IPopupService>();
        public ILevelService LevelService => SimpleIoc.Default.GetInstance<ILevelService>();
        public IDeviceTypeService DeviceTypeService => SimpleIoc.Default.GetInstance<IDeviceTypeService>();
        public ISystemService SystemService => SimpleIoc.Default.GetInstance<ISystemService>();
        public IPurchaseService Purchase => SimpleIoc.Default.GetInstance<IPurchaseService>();
        public IRatingService Rating => SimpleIoc.Default.GetInstance<IRatingService>();

        /// <summary>
        /// Plays the music loop only while music is on, any other effect only while effects are on.
        /// </summary>
        public async void FX(Effect effect)
        {
            // Only MusicLooping depends on the music setting; every other effect, DrawingLooping
            // included, depends on the effects setting. Being async void, FX returns to its caller
            // before the setting is read, so the sound may start later.
            var isOn = effect == Effect.MusicLooping ? await Settings.GetIsMusicOn() : await Settings.GetIsEffectsOn();

            if (isOn)
            {
                Audio.Play(effect);
            }
        }

        /// <summary>
        /// Overrides run their page setup here; the base does nothing and completes at once.
        /// </summary>
        public virtual Task OnNavigatedTo(object parameter, NavigationModeShared mode)
        {
            return Task.CompletedTask;
        }

        public virtual Task OnNavigatingFrom(object parameter, NavigationModeShared mode)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Overrides can return false to veto going back; the default allows it.
        /// </summary>
        public virtual bool AllowGoBack()
        {
            return true;
        }
    }
}
