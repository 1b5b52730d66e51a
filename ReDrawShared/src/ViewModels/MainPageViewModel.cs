/*
 * Backs the main menu page. On a first visit that is not a back navigation, it sends start-up
 * analytics, sets up audio and loads the stored music and effects switches. On every visit it
 * totals the level scores into an overall score, high score and percentage. The music and effects
 * setters only save the choice, play sounds and send analytics once _isInitialized is true, so the
 * values read from Settings at start-up are applied without being written back. The Goto methods
 * each play the action effect and then navigate.
 */
using System;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Command;
using ReDraw.Shared.Messages;
using ReDraw.Shared.Models;
using ReDraw.Shared.Mvvm;
using ReDraw.Shared.Navigation;
using ReDraw.Shared.Services;
using ReDraw.Shared.Tools;

namespace ReDraw.Shared.ViewModels
{
    public class MainPageViewModel : VMBase
    {
        private readonly IVersionService _versionService;
        /// <summary>
        /// Set at the end of every OnNavigatedTo, back navigations included, so the switch setters
        /// act on changes after any visit.
        /// </summary>
        private bool _isInitialized;

        public MainPageViewModel(IVersionService versionService)
        {
            PageName = Pages.Main;
            _versionService = versionService;
        }
        
        private bool _IsMusicOn;
        public bool IsMusicOn
        {
            get => _IsMusicOn;
            set
            {
                // Set runs before the initialization check, so bound views see the new value even
                // while the side effects below are skipped.
                Set(ref _IsMusicOn, value);
                if (_isInitialized)
                {
                    Settings.SetIsMusicOn(_IsMusicOn);

                    // Switching on starts the looping track and switching off stops it. The action
                    // effect plays after either branch.
                    if (_IsMusicOn)
                    {
                        Audio.Play(Effect.MusicLooping);
                        GAnalytics.SendEvent("SwitchingMusicOn", "Main");
                    }
                    else
                    {
                        Audio.Stop(Effect.MusicLooping);
                        GAnalytics.SendEvent("SwitchingMusicOff", "Main");
                    }

                    FX(Effect.Action);
                }
            }
        }

        private bool _IsEffectsOn;
        public bool IsEffectsOn
        {
            get => _IsEffectsOn;
            set
            {
                Set(ref _IsEffectsOn, value);
                if (_isInitialized)
                {
                    // The setting is saved before the action effect is requested.
                    Settings.SetIsEffectsOn(_IsEffectsOn);

                    FX(Effect.Action);

                    if (_IsEffectsOn)
                    {
                        GAnalytics.SendEvent("SwitchingEffectsOn", "Main");
                    }
                    else
                    {
                        GAnalytics.SendEvent("SwitchingEffectsOff", "Main");
                    }
                }
            }
        }

        private int _OverallScore;
        public int OverallScore
        {
            get => _OverallScore;
            set => Set(ref _OverallScore, value);
        }

        private int _OverallHighScore;
        public int OverallHighScore
        {
            get => _OverallHighScore;
            set => Set(ref _OverallHighScore, value);
        }

        private string _OverallPercent;
        public string OverallPercent
        {
            get => _OverallPercent;
            set => Set(ref _OverallPercent, value);
        }
        
        public override async Task OnNavigatedTo(object parameter, NavigationModeShared mode)
        {
            // The start-up work is skipped on back navigation and after the first completed visit,
            // so it runs at most once while _isInitialized stays true.
            if (mode != NavigationModeShared.Back && !_isInitialized)
            {
                GAnalytics.SendEvent("Starting", _versionService.GetOSVersion());
                GAnalytics.SendEvent("DeviceModel", $"{DeviceTypeService.DeviceInfo.SystemManufacturer} {DeviceTypeService.DeviceInfo.SystemProductName}");
                GAnalytics.SendEvent("DeviceType", DeviceTypeService.GetDeviceType());

                await Audio.InitSound();

                // The music loop is requested before the stored switches are read. The two
                // assignments below run while _isInitialized is still false, so they set the
                // values without saving them or toggling audio.
                FX(Effect.MusicLooping);

                IsMusicOn = await Settings.GetIsMusicOn();
                IsEffectsOn = await Settings.GetIsEffectsOn();
            }

            _isInitialized = true;

            // Recomputed on every visit, returns included, so the totals follow scores saved while
            // playing.
            await GetOverallScore();
        }

        /// <summary>
        /// Adds each level's MaxScore to the total, and the HighScore from its stored
        /// LevelUserData, looked up by SaveName. A level with no stored data adds only to the
        /// total.
        /// </summary>
        private async Task GetOverallScore()
        {
            var overallScore = 0;
            var overallHighScore = 0;
            
            var levels = await LevelService.LoadLevels();
            
            foreach (var level in levels)
            {
                overallScore += level.MaxScore;
                
                var levelUserData = await Settings.Get<LevelUserData>(level.SaveName);
                if (levelUserData != null)
                {
                    overallHighScore += levelUserData.HighScore;
                }
            }
            
            OverallScore = overallScore;
            OverallHighScore = overallHighScore;
            // For example, a high score of 450 out of 1200 gives 37.5 and is shown as "37.5%". A
            // zero high score gives 0 without dividing, which also covers an empty level list
            // where the total is 0.
            var percent = OverallHighScore == 0 ? 0 : Math.Round(((double)OverallHighScore / OverallScore) * 100,1);
            OverallPercent = $"{percent}%";

            GAnalytics.SendEvent("MainGetOverallScore", $"{OverallPercent}");
        }

        public void GotoSettings()
        {
            FX(Effect.Action);
            // Settings and About open the same page and differ only in the parameter: 0 here, 1 in
            // GotoAbout.
            NavigationService.Navigate(Pages.Settings, 0);
        }

        public void GotoAbout()
        {
            FX(Effect.Action);
            NavigationService.Navigate(Pages.Settings, 1);
        }

        public void GotoHelp()
        {
            FX(Effect.Action);
            NavigationService.Navigate(Pages.Help);
        }

        public void GotoPacks()
        {
            FX(Effect.Action);
            NavigationService.Navigate(Pages.Packs);
        }

        public void GotoPurchase()
        {
            FX(Effect.Action);
            NavigationService.Navigate(Pages.Purchase);
        }

        public void GotoStatistics()
        {
            FX(Effect.Action);
            NavigationService.Navigate(Pages.Statistics);
        }

        public void GotoFinished()
        {
            FX(Effect.Action);
            NavigationService.Navigate(Pages.Finished);
        }
        
        public async Task GotoPlaying()
        {
            // Always opens the level at index 17 of the loaded list in the Originals pack, so that
            // list must hold at least 18 levels or this throws.
            var savedLevel = (await LevelService.LoadLevels())[17];
            // The saved level is wrapped as a level of the Originals pack before it is passed to
            // the playing page.
            var level = new Level(savedLevel, Pack.Originals);
            NavigationService.Navigate(Pages.Playing, level);
        }
    }
}
