/*
 * Drives one play session of a level. OnNavigatedTo loads the Level passed as the navigation
 * parameter, Start shows the target figure with a countdown and counts a retry, and Calculate
 * scores the user's strokes and shows the result. Other views are coordinated through Messenger
 * messages that load, clear and draw strokes, start or stop animations and show or hide the
 * figure. StrokeCurrentLength, compared with the figure's stroke length, drives the tilt warning
 * and tilt state. GoToNextLevel either loads the following level in place or, at the end of a
 * pack, marks it finished and leaves for the finished or purchase page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using ReDraw.Shared.Messages;
using ReDraw.Shared.Models;
using ReDraw.Shared.Mvvm;
using ReDraw.Shared.Navigation;
using ReDraw.Shared.Services;
using ReDraw.Shared.Tools;

namespace ReDraw.Shared.ViewModels
{
    public class PlayingPageViewModel : VMBase
    {
        /// <summary>
        /// Ratios of drawn length to the figure's stroke length. With tilt enabled, above 2 the warning
        /// shows; above 3 the app bar is hidden and the tilt effect plays.
        /// </summary>
        public static readonly double ThresholdAlertTilt = 2;
        public static readonly double ThresholdTilt = 3;
        
        /// <summary>
        /// The countdown's start value. The timer ticks once per second, so the figure shows for
        /// about 10 seconds.
        /// </summary>
        private const int TIME_TO_SHOW_STANDARD = 10;
        /// <summary>
        /// Kept false while OnNavigatedTo loads the stored switches, so the music and effects
        /// setters skip saving and sounds.
        /// </summary>
        private bool _isInitialized;

        /// <summary>
        /// Replaced by each Start and disposed and nulled by StopTimer. PauseTimer and ResumeTimer
        /// do nothing while it is null.
        /// </summary>
        private IntervalTimer _timer;
        
        /// <summary>
        /// The sequence passed to the last Calculate. _userStrokes below is its list copy, which
        /// RecalculateUserStrokesLength measures and ClearUserStrokes empties in place.
        /// </summary>
        private IEnumerable<SavedStroke> _originalUserStrokes;
        private List<SavedStroke> _userStrokes;
        
        public PlayingPageViewModel()
        {
            PageName = Pages.Playing;
        }
        
        LevelViewModel _Level;
        public LevelViewModel Level
        {
            get => _Level;
            set => Set(ref _Level, value);
        }

        private double _StrokeCurrentLength;
        public double StrokeCurrentLength
        {
            get => _StrokeCurrentLength;
            set
            {
                Set(ref _StrokeCurrentLength, value);
                // Without a level there is no figure length to compare against, so only the value
                // is stored.
                if (Level == null)
                {
                    return;
                }

                // For example, 300 drawn over a figure stroke length of 120 gives 2.5: the warning
                // shows, but the tilt state does not.
                var tilt = _StrokeCurrentLength / Level.Model.StrokeLength;

                if (IsTiltEnabled && tilt > ThresholdAlertTilt)
                {
                    IsShowAlertTilt = true;   
                }
                else
                {
                    IsShowAlertTilt = false;
                }
                
                if (IsTiltEnabled && tilt > ThresholdTilt)
                {
                    IsShowAppBar = false;
                    IsShowTilt = true;   
                    
                    // The tilt sound is requested on every assignment that stays above the
                    // threshold, not only when the threshold is first crossed.
                    FX(Effect.Tilt);
                }
                else
                {                    
                    // Any assignment at or under the tilt threshold, or with tilt disabled, shows
                    // the app bar. Callers that want it hidden therefore set IsShowAppBar after
                    // resetting this length.
                    IsShowAppBar = true; 
                    IsShowTilt = false;
                }
            }
        }

        private bool _IsShowAlertTilt;
        public bool IsShowAlertTilt 
        { 
            get => _IsShowAlertTilt;
            set
            {
                Set(ref _IsShowAlertTilt, value);
            }
        }
        
        private bool _IsShowTilt;
        public bool IsShowTilt 
        { 
            get => _IsShowTilt;
            set
            {
                Set(ref _IsShowTilt, value);
            }
        }

        public bool IsTiltEnabled { get; set; }

        private bool _IsShowAppBar;
        public bool IsShowAppBar
        {
            get => _IsShowAppBar;
            set => Set(ref _IsShowAppBar, value);
        }

        private bool _IsShowStandard;
        public bool IsShowStandard
        {
            get => _IsShowStandard;
            set
            {
                Set(ref _IsShowStandard, value);
            
                // The message is sent on every assignment, even when the value is unchanged.
                Messenger.Default.Send(new ShowHideStandardMessage(_IsShowStandard));
            }
        }
        
        private bool _IsShowCounter;
        public bool IsShowCounter 
        {
            get => _IsShowCounter;
            set => Set(ref _IsShowCounter, value);
        }

        private bool _IsHideTemporarilyResult;
        public bool IsHideTemporarilyResult
        {
            get => _IsHideTemporarilyResult;
            set => Set(ref _IsHideTemporarilyResult, value);
        }
        
        private bool _IsShowLevelSaveData;
        public bool IsShowLevelSaveData
        {
            get => _IsShowLevelSaveData;
            set => Set(ref _IsShowLevelSaveData, value);
        }
        
        private int _TimeLeft;
        public int TimeLeft
        {
            get => _TimeLeft;
            set => Set(ref _TimeLeft, value);
        }

        private bool _IsShowNewHighScore;
        public bool IsShowNewHighScore 
        {
            get => _IsShowNewHighScore;
            set => Set(ref _IsShowNewHighScore, value);
        }
        
        private bool _IsShowResult;
        public bool IsShowResult 
        {
            get => _IsShowResult;
            set => Set(ref _IsShowResult, value);
        }

        private bool _IsMusicOn;
        public bool IsMusicOn
        {
            get => _IsMusicOn;
            set
            {
                // Same rules as on the main page, with "Playing" as the analytics label.
                Set(ref _IsMusicOn, value);
                if (_isInitialized)
                {
                    Settings.SetIsMusicOn(_IsMusicOn);
                    
                    if (_IsMusicOn)
                    {
                        Audio.Play(Effect.MusicLooping);
                        GAnalytics.SendEvent("SwitchingMusicOn", "Playing");
                    }
                    else
                    {
                        Audio.Stop(Effect.MusicLooping);
                        GAnalytics.SendEvent("SwitchingMusicOff", "Playing");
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
                    Settings.SetIsEffectsOn(_IsEffectsOn);
                
                    FX(Effect.Action);

                    // Turning effects off also stops the drawing loop.
                    if (!_IsEffectsOn)
                    {
                        Audio.Stop(Effect.DrawingLooping);
                    }
                    
                    if (_IsEffectsOn)
                    {
                        GAnalytics.SendEvent("SwitchingEffectsOn", "Playing");
                    }
                    else
                    {
                        GAnalytics.SendEvent("SwitchingEffectsOff", "Playing");
                    }
                }
            }
        }
        
        private bool _IsShowHelpText;
        public bool IsShowHelpText
        {
            get => _IsShowHelpText;
            set => Set(ref _IsShowHelpText, value);
        }
        
        private string _HighScorePercent;
        public string HighScorePercent 
        {
            get => _HighScorePercent;
            set => Set(ref _HighScorePercent, value);
        }
        
        private ICommand _ResetCommand;
        public ICommand ResetCommand
        {
            get
            {
                return _ResetCommand ?? (_ResetCommand = new RelayCommand(() =>
                {
                    Reset();
                }));
            }
        }
        
        private ICommand _GoHomeCommand;
        public ICommand GoHomeCommand
        {
            get
            {
                return _GoHomeCommand ?? (_GoHomeCommand = new RelayCommand(() =>
                {
                    GoHome();
                }));
            }
        }

        private ICommand _GoToNextLevelCommand;
        public ICommand GoToNextLevelCommand
        {
            get
            {
                return _GoToNextLevelCommand ?? (_GoToNextLevelCommand = new RelayCommand(async() =>
                {
                    await GoToNextLevel();
                }));
            }
        }
        
        private ICommand _HideShowTemporarilyResultCommand;
        public ICommand HideShowTemporarilyResultCommand
        {
            get
            {
                return _HideShowTemporarilyResultCommand ?? (_HideShowTemporarilyResultCommand = new RelayCommand(() =>
                {
                    HideShowTemporarilyResult();
                }));
            }
        }
        
        private ICommand _HideShowLevelSaveDataCommand;
        public ICommand HideShowLevelSaveDataCommand
        {
            get
            {
                return _HideShowLevelSaveDataCommand ?? (_HideShowLevelSaveDataCommand = new RelayCommand(() =>
                {
                    HideShowLevelSaveData();
                }));
            }
        }

        public override async Task OnNavigatedTo(object parameter, NavigationModeShared mode)
        {
            // A parameter that is not a Level becomes null, and InitializeLevel then returns
            // without touching the current Level or timer.
            var level = parameter as Level;
            // Read before the level starts, so the first length checks use the stored preference.
            IsTiltEnabled = await Settings.GetIsTiltEnabled();
            await InitializeLevel(level);

            // Assigned while _isInitialized is false, so loading the stored values does not save
            // them or play sounds, on later visits too.
            _isInitialized = false;
            IsMusicOn = await Settings.GetIsMusicOn();
            IsEffectsOn = await Settings.GetIsEffectsOn();

            _isInitialized = true;
        }

        /// <summary>
        /// A null level leaves everything as it is. Otherwise a new LevelViewModel is initialized
        /// and loaded before LoadStrokes is sent and Start runs, because Start uses Level.Model to
        /// count the retry and save.
        /// </summary>
        private async Task InitializeLevel(Level level)
        {
            if (level == null)
            {
                return;
            }
            
            Level = new LevelViewModel();
            await Level.Initialize(level);
            
            await Level.Load();
            HighScorePercent = Level.Model.HighScorePercent;

            Messenger.Default.Send(new LoadStrokes());

            Start();
            
            // Stores this level as the last one played, after the countdown has already begun.
            await Settings.SetLastPlayedLevel(level.SavedLevel);
            
            GAnalytics.SendEvent("LevelStarting", Level.Model.SaveName);
        }

        public override Task OnNavigatingFrom(object parameter, NavigationModeShared mode)
        {
            // A pause keeps the timer so that ResumeTimer can continue the countdown. Any other
            // way of leaving disposes the timer, unloads the level and stops the drawing loop.
            if (mode == NavigationModeShared.Paused)
            {
                PauseTimer();
            }
            else
            {
                StopTimer();

                if (Level != null)
                {
                    Level.UnLoad();
                }

                Audio.Stop(Effect.DrawingLooping);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Begins a fresh attempt: the figure is shown, the panels reset, the strokes cleared and
        /// the counter shown. It reads Level.Model, so it needs a loaded level. Each call counts
        /// one retry and saves the model on a background task that is not awaited.
        /// </summary>
        public void Start()
        {
            ResetPanels();

            ClearUserStrokes();
            
            IsShowCounter = true;

            // The previous timer is disposed first, so only one countdown ticks at a time.
            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
            }

            _timer = new IntervalTimer(TimeSpan.FromSeconds(1), () =>
            {
                // Each tick takes one second off while the figure is visible. At zero the figure
                // and counter hide and the app bar appears. Once the figure is hidden by other
                // means, a tick that still comes stops the timer.
                if (IsShowStandard)
                {
                    TimeLeft--;
                    if (TimeLeft < 1)
                    {
                        IsShowStandard = false;
                        IsShowCounter = false;
                        IsShowAppBar = true;
                    }
                }
                else
                {
                    StopTimer();
                }
            });

            Level.Model.Retries++;

            Task.Run(() => Level.Model.Save());
        }

        private void PauseTimer()
        {
            _timer?.Pause();
        }

        public void ResumeTimer()
        {
            _timer?.Resume();
        }

        private void StopTimer()
        {
            if (_timer == null)
            {
                return;
            }
            
            _timer.Dispose();
            _timer = null;
        }
        
        /// <summary>
        /// Empties the list in place. Before the first Calculate the list is null and nothing
        /// happens.
        /// </summary>
        private void ClearUserStrokes()
        {
            _userStrokes?.Clear();
        }
        
        /// <summary>
        /// IsShowStandard is set before the other panel flags, and its setter sends
        /// ShowHideStandardMessage.
        /// </summary>
        private void ResetPanels()
        {
            IsShowStandard = true;
            ResetPanelsWithoutStart();
        }

        /// <summary>
        /// Puts the countdown back to TIME_TO_SHOW_STANDARD and hides the result, the
        /// new-high-score marker, the app bar and the help text. It leaves IsShowStandard and the
        /// timer alone.
        /// </summary>
        private void ResetPanelsWithoutStart()
        {
            TimeLeft = TIME_TO_SHOW_STANDARD;
            IsShowResult = false;
            IsHideTemporarilyResult = true;
            IsShowNewHighScore = false;
            IsShowAppBar = false;
            IsShowHelpText = false;
        }

        /// <summary>
        /// Tells the drawing views to clear strokes and stop the score and next-level animations,
        /// then resets state and starts a new attempt, which counts another retry.
        /// </summary>
        public void Reset()
        {
            FX(Effect.Action);

            Messenger.Default.Send(new ClearStrokes());
            Messenger.Default.Send(new ClearScoreAnimation());
            Messenger.Default.Send(new StopNextLevelAnimation());

            ResetLevelWithoutStart();
            Start();

            GAnalytics.SendEvent("LevelRestarting", Level.Model.SaveName);
        }

        private void ResetLevelWithoutStart()
        {
            // With tilt below the threshold, setting 0 shows the app bar, and
            // ResetPanelsWithoutStart then hides it again, so this order must stay.
            StrokeCurrentLength = 0;
            
            ClearUserStrokes();
            ResetPanelsWithoutStart();
        }
        
        public void HideShowTemporarilyResult()
        {
            FX(Effect.Action);

            IsHideTemporarilyResult = !IsHideTemporarilyResult;
            
            GAnalytics.SendEvent("LevelViewDrawing", Level.Model.SaveName);
        }

        private void HideShowLevelSaveData()
        {
            FX(Effect.Action);

            IsShowLevelSaveData = !IsShowLevelSaveData;
        }

        /// <summary>
        /// Scores a finished drawing, with IsBusy set for the whole calculation. The strokes are
        /// copied into _userStrokes for later length checks. The bytes are used only when the
        /// attempt sets a new high score: they are saved as thumbnail_&lt;SaveName&gt;.jpg, and the
        /// model is then saved with that path.
        /// </summary>
        public async Task Calculate(IEnumerable<SavedStroke> userStrokes, byte[] bytes)
        {
            IsBusy = true;

            FX(Effect.Action);
            
            _originalUserStrokes = userStrokes;
            _userStrokes = _originalUserStrokes.ToList();

            IsShowResult = true;

            // Reset before IsShowAppBar is set to false, so the app bar this setter may show is
            // hidden again.
            StrokeCurrentLength = 0;

            IsShowStandard = true;
            IsShowAppBar = false;

            // If Level.Calculate returns null, no result lines are drawn and no high score is
            // checked, but the score animation below still starts and IsBusy is cleared.
            var calculationData = await Level.Calculate(_userStrokes);
            if (calculationData != null)
            {
                Messenger.Default.Send(new DrawResultsMessage(calculationData.Lines));
                
                if (calculationData.IsHighScore)
                {
                    IsShowNewHighScore = true;
                    HighScorePercent = Level.Model.HighScorePercent;
                    
                    Messenger.Default.Send(new StartHighScoreAnimation());
                    
                    var thumbnailPath = $"thumbnail_{Level.Model.SaveName}.jpg";
                    await Level.Model.SaveThumbnail(thumbnailPath, bytes);
                        
                    Level.Model.ThumbnailPath = thumbnailPath;
                    await Level.Model.Save();
                }

                // The help text appears only when the result does not unlock the next level.
                IsShowHelpText = !Level.CanGoToNextLevel;
                
                GAnalytics.SendEvent("LevelCalculating", Level.Model.SaveName, "", calculationData.Score);
            }

            Messenger.Default.Send(new StartScoreAnimation());
            
            IsBusy = false;
        }
        
        public async Task GoToNextLevel()
        {
            FX(Effect.Action);

            // A level not yet passed shows a notification and stays on this page.
            if (!Level.CanGoToNextLevel)
            {
                DialogService.ShowNotification(Strings.HelpText3);
                return;
            }
            
            // The rating prompt is awaited before the current level is torn down.
            await Rating.RateApp();
            
            ResetLevelWithoutStart();
            // The old level is reset and unloaded before the next level replaces Level.
            Level.UnLoad();
            
            Messenger.Default.Send(new ClearStrokes());
            Messenger.Default.Send(new StopNextLevelAnimation());

            // If there is a following level, it is announced through
            // ChangeNavigationParameterMessage and then loaded in this same view model, which
            // starts a new timer and counts its first retry.
            if (Level.Model.Next != null)
            {
                GAnalytics.SendEvent("LevelGotoNext", Level.Model.SaveName);
                
                Messenger.Default.Send(new ChangeNavigationParameterMessage(Level.Model.Next));
                await InitializeLevel(Level.Model.Next);
                
                Messenger.Default.Send(new UpdateSelectedGroupMessage());
            }
            else
            {
                // Last level of the pack: the pack is marked finished, then the finished flag of
                // every pack id is read. The finished page opens only when all packs are finished;
                // otherwise the purchase page opens. Both navigations clear the history.
                IsBusy = true;
                var id = PackIds.GetIdForPack(Level.Model.Pack);
                
                await Settings.SetPackFinished(id, true);
                
                var packFinishedFlags = new List<bool>();
                var packIds = PackIds.GetAllPackIds();
                
                foreach (var packId in packIds)
                {
                    var isFinished = await Settings.GetPackFinished(packId);
                    packFinishedFlags.Add(isFinished);
                }

                IsBusy = false;
                
                if (packFinishedFlags.All(x => x))
                {
                    NavigationService.Navigate(Pages.Finished, new ClearHistoryNavigationParameter());
                    
                    GAnalytics.SendEvent("LevelGotoNextFinishing", Level.Model.SaveName);
                }
                else
                {
                    NavigationService.Navigate(Pages.Purchase, new ClearHistoryNavigationParameter{Parameter = new FinishedPackNavigationParameter()});
                    
                    GAnalytics.SendEvent("LevelGotoNextPurchasing", Level.Model.SaveName);
                }
            }
        }

        /// <summary>
        /// Skips the rest of the countdown and stops the timer.
        /// </summary>
        public void StartImmediately()
        {
            // The timer is stopped first, so no tick can arrive after the figure is hidden.
            StopTimer();
            IsShowStandard = false;
            IsShowCounter = false;
            IsShowAppBar = true;
        }
        
        /// <summary>
        /// Plays the effect and hides the app bar; it does not navigate.
        /// </summary>
        private void GoHome()
        {
            FX(Effect.Action);

            IsShowAppBar = false;
        }

        /// <summary>
        /// Undo and Redo each play the effect and recompute the length from _userStrokes.
        /// </summary>
        public void Undo()
        {
            FX(Effect.Action);

            RecalculateUserStrokesLength();
        }

        public void Redo()
        {
            FX(Effect.Action);

            RecalculateUserStrokesLength();
        }
        
        public void OpenSettingsPage()
        {
            NavigationService.Navigate(Pages.Settings);
        }

        /// <summary>
        /// Adds up the straight-line distances between consecutive ink points of each stroke in
        /// _userStrokes, so the tilt checks run against the total. A null or empty list leaves the
        /// length at 0, and a stroke with fewer than two points adds nothing.
        /// </summary>
        private void RecalculateUserStrokesLength()
        {
            StrokeCurrentLength = 0;

            if (_userStrokes == null)
            {
                return;
            }
            
            foreach (var userStroke in _userStrokes)
            {
                var inkPoints = userStroke.InkPoints;

                for (var j = 0; j < inkPoints.Count; j++)
                {
                    if (j != 0)
                    {
                        var currentPoint = inkPoints[j];
                        var previousPoint = inkPoints[j - 1];

                        // For example, the points (0,0), (3,4) and (3,10) add 5 and then 6, for
                        // 11.
                        var distance = Math.Sqrt(Math.Pow(currentPoint.X - previousPoint.X, 2) + Math.Pow(currentPoint.Y - previousPoint.Y, 2));
                        StrokeCurrentLength += distance;
                    }
                }
            }
        }

        public override bool AllowGoBack()
        {
            base.AllowGoBack();
            
            // When IsHideTemporarilyResult is false, the first back press only sets it to true and
            // blocks navigation; the next press goes back. The base class result is not used.
            if (!IsHideTemporarilyResult)
            {
                IsHideTemporarilyResult = true;
                return false;
            }

            return true;
        }
    }
}
