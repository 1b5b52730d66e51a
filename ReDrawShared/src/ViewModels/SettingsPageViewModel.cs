/*
 * Backs a settings page whose bound properties mirror stored settings. OnNavigatedTo fills them
 * through their own setters on the first visit while _isInitialized is false, so loading neither
 * stores values, plays sounds nor sends analytics events. Once the flag is true, a setter change
 * is stored, mostly together with the action effect and an analytics event. Ownership of unlimited
 * ink is read again on every visit and decides whether the drawing limit may be switched off. The
 * remaining public methods play the action effect before handing off to a system service or to
 * navigation.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using ReDraw.Shared.Models;
using ReDraw.Shared.Mvvm;
using ReDraw.Shared.Navigation;
using ReDraw.Shared.Services;

namespace ReDraw.Shared.ViewModels
{
    /// <summary>
    /// Settings page with three tabs: settings (language, stroke colour, music, effects, drawing
    /// limit), about (version, rating, feedback, other apps, purchases) and credits.
    /// </summary>
    public class SettingsPageViewModel : VMBase
    {
        #region Private fields

        /// <summary>
        /// Used only to build AboutTitle.
        /// </summary>
        private readonly IVersionService _versionService;
        /// <summary>
        /// False while the stored values load, so the setters save and play only user changes.
        /// </summary>
        private bool _isInitialized;
        private Language _SelectedLanguage;
        private DisplayColor _SelectedStrokeColor;
        private bool _IsMusicOn;
        private bool _IsEffectsOn;
        private bool _IsTiltEnabled;
        private bool _IsUnlimitedInkOwned;

        #endregion Private fields

        #region ctor

        public SettingsPageViewModel(IVersionService versionService)
        {
            PageName = Pages.Settings;
            _versionService = versionService;

            // A stored colour that matches none of these seven leaves SelectedStrokeColor null
            // after OnNavigatedTo, since the lookup there uses FirstOrDefault.
            StrokeColors = new List<DisplayColor>
            {
                new DisplayColor { DisplayName = "White", Color = Color.FromArgb(unchecked((int)0xFFFFFFFF)) },
                new DisplayColor { DisplayName = "Yellow", Color = Color.FromArgb(unchecked((int)0xFFFFEB3B)) },
                new DisplayColor { DisplayName = "Orange", Color = Color.FromArgb(unchecked((int)0xFFFF9800)) },
                new DisplayColor { DisplayName = "Red", Color = Color.FromArgb(unchecked((int)0xFFF44336)) },
                new DisplayColor { DisplayName = "Pink", Color = Color.FromArgb(unchecked((int)0xFFE91E63)) },
                new DisplayColor { DisplayName = "Green", Color = Color.FromArgb(unchecked((int)0xFF8BC34A)) },
                new DisplayColor { DisplayName = "Blue", Color = Color.FromArgb(unchecked((int)0xFF03A9F4)) }
            };
        }

        #endregion ctor

        #region Properties to binding

        public IEnumerable<Language> SupportedLanguages => Language.Supported;

        /// <summary>
        /// A change is stored and switches the strings' language at once.
        /// </summary>
        public Language SelectedLanguage
        {
            get { return _SelectedLanguage; }
            set
            {
                // Side effects run only when Set returns true and loading is over. AboutTitle and
                // CreditsText are not raised here; UpdateLanguageDependentProperties does that.
                if (Set(ref _SelectedLanguage, value) && _isInitialized)
                {
                    Settings.SetLanguage(value);
                    Strings.SetLocale(value.Locale);
                    GAnalytics.SendEvent("SwitchingLanguage", value.Locale);
                }
            }
        }

        public IEnumerable<DisplayColor> StrokeColors { get; }

        /// <summary>
        /// The colour the player draws with; a change is stored.
        /// </summary>
        public DisplayColor SelectedStrokeColor
        {
            get { return _SelectedStrokeColor; }
            set
            {
                if (Set(ref _SelectedStrokeColor, value) && _isInitialized)
                {
                    Settings.SetUserStrokeColor(value.Color);
                    FX(Effect.Action);
                }
            }
        }

        public bool IsMusicOn
        {
            get { return _IsMusicOn; }
            set
            {
                // The result of Set is ignored. After loading, assigning the current value again
                // still stores it, plays or stops the music and sends an event.
                Set(ref _IsMusicOn, value);
                if (_isInitialized)
                {
                    Settings.SetIsMusicOn(_IsMusicOn);

                    if (_IsMusicOn)
                    {
                        Audio.Play(Effect.MusicLooping);
                        GAnalytics.SendEvent("SwitchingMusicOn", "Settings");
                    }
                    else
                    {
                        Audio.Stop(Effect.MusicLooping);
                        GAnalytics.SendEvent("SwitchingMusicOff", "Settings");
                    }

                    FX(Effect.Action);
                }
            }
        }

        public bool IsEffectsOn
        {
            get { return _IsEffectsOn; }
            set
            {
                // As with music, the Set result is ignored, so any assignment after loading stores
                // the value and sends an event.
                Set(ref _IsEffectsOn, value);
                if (_isInitialized)
                {
                    Settings.SetIsEffectsOn(_IsEffectsOn);

                    FX(Effect.Action);

                    GAnalytics.SendEvent(_IsEffectsOn ? "SwitchingEffectsOn" : "SwitchingEffectsOff", "Settings");
                }
            }
        }

        /// <summary>
        /// The drawing limit. Switching it off needs unlimited ink: without it the switch flips back
        /// on and the player is told why.
        /// </summary>
        public bool IsTiltEnabled
        {
            get { return _IsTiltEnabled; }
            set
            {
                // In the refused case the backing field keeps its value, and the raised change
                // makes the bound switch read the getter back, so it shows on again. While
                // loading, the stored value passes unchecked. This matters because
                // IsUnlimitedInkOwned is only read after the setters run in OnNavigatedTo.
                if (_isInitialized && !value && !IsUnlimitedInkOwned)
                {
                    RaisePropertyChanged(nameof(IsTiltEnabled));
                    DialogService.ShowNotification(Strings.SettingsDrawingLimitPaidDesc);
                    return;
                }

                Set(ref _IsTiltEnabled, value);
                if (_isInitialized)
                {
                    Settings.SetIsTiltEnabled(_IsTiltEnabled);
                    FX(Effect.Action);
                }
            }
        }

        public bool IsUnlimitedInkOwned
        {
            get { return _IsUnlimitedInkOwned; }
            // Only OnNavigatedTo sets this.
            private set { Set(ref _IsUnlimitedInkOwned, value); }
        }

        /// <summary>
        /// E.g. "ReDraw! version 1.0".
        /// </summary>
        public string AboutTitle => $"{Strings.AboutTitleAndV} {_versionService.GetAppVersion()}";

        /// <summary>
        /// Rebuilt from Strings on every read, so after a locale change it needs only a
        /// property-changed notice.
        /// </summary>
        public string CreditsText => string.Join("\n", Strings.Credits1, Strings.Credits2, Strings.Credits3, Strings.Credits4,
            Strings.Credits5, Strings.Credits6, Strings.Credits7, Strings.Credits8, Strings.Credits9, Strings.Credits10, Strings.Credits11);

        #endregion Properties to binding

        #region Event impl

        /// <summary>
        /// On the first visit the stored values pass through the setters, and ownership is read on
        /// every visit. The flag is raised last, after every await, so none of the loads counts as
        /// a user change.
        /// </summary>
        public override async Task OnNavigatedTo(object parameter, NavigationModeShared mode)
        {
            if (!_isInitialized)
            {
                SelectedLanguage = await Settings.GetLanguage();
                var strokeColor = await Settings.GetUserStrokeColor();
                // Compares ARGB integers rather than Color values, because System.Drawing.Color
                // equality also weighs name and known-colour state. No match yields null.
                SelectedStrokeColor = StrokeColors.FirstOrDefault(x => x.Color.ToArgb() == strokeColor.ToArgb());
                IsMusicOn = await Settings.GetIsMusicOn();
                IsEffectsOn = await Settings.GetIsEffectsOn();
                IsTiltEnabled = await Settings.GetIsTiltEnabled();
            }

            // Read on every navigation, so a purchase made after leaving this page, for example
            // through OpenPurchasePage, is seen when the player comes back.
            IsUnlimitedInkOwned = await Purchase.CheckProduct(PackIds.IdUnlimitedInk);

            _isInitialized = true;
        }

        #endregion Event impl

        #region Public methods

        /// <summary>
        /// Refreshes the texts this view model builds, after a language change.
        /// </summary>
        public void UpdateLanguageDependentProperties()
        {
            RaisePropertyChanged(nameof(AboutTitle));
            RaisePropertyChanged(nameof(CreditsText));
        }

        /// <summary>
        /// Each action method below plays the action effect first, then awaits the platform call.
        /// </summary>
        public async Task RateAndReview()
        {
            FX(Effect.Action);
            await SystemService.LaunchKnown(SystemActivity.StoreReviewApp);
        }

        public async Task SendFeedback()
        {
            FX(Effect.Action);
            // Opens a mail draft with the localised subject and an empty body.
            await SystemService.SendMail(new MailMessage
            {
                RecipientAddress = "feedback@mail.example",
                Subject = Strings.AboutFeedbackSubject,
                Body = string.Empty
            });
        }

        public async Task MyOtherApps()
        {
            FX(Effect.Action);
            await SystemService.LaunchKnown(SystemActivity.StoreOtherApps);
        }

        public async Task LikePage()
        {
            FX(Effect.Action);
            await SystemService.Launch("https://page.redrawgame.example/");
        }

        public void OpenPurchasePage()
        {
            FX(Effect.Action);
            NavigationService.Navigate(Pages.Purchase);
        }

        #endregion Public methods
    }
}
