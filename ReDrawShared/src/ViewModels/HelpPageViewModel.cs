/*
 * Drives the help page, which is reached either on its own or from LevelViewModel.PlayLevel on the
 * first game start with the chosen Level as parameter. OnNavigatedTo keeps that Level and shows
 * the Play button only when one was passed. Play then moves on to the playing page. AllowGoBack
 * blocks the back action while a tutorial runs and asks, by message, for the tutorial to stop
 * instead.
 */
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Messaging;
using ReDraw.Shared.Messages;
using ReDraw.Shared.Models;
using ReDraw.Shared.Mvvm;
using ReDraw.Shared.Navigation;

namespace ReDraw.Shared.ViewModels
{
    public class HelpPageViewModel : VMBase
    {
        #region Private Fields

        private bool _IsShowPlay;
        private Level _levelToPlay;

        #endregion Private Fields

        #region Public Properties

        #region Properties to Binding

        public bool IsShowPlay
        {
            get { return _IsShowPlay; }
            set { Set(ref _IsShowPlay, value); }
        }

        #endregion Properties to Binding

        #region Properties to this class

        /// <summary>
        /// Plain property without change notification; it is set from outside this class and only
        /// read by AllowGoBack.
        /// </summary>
        public bool IsTutorialPlaying { get; set; }

        #endregion Properties to this class

        #endregion Public Properties

        #region ctor

        public HelpPageViewModel()
        {
            PageName = Pages.Help;
        }

        #endregion ctor

        #region Events Impl

        public override Task OnNavigatedTo(object parameter, NavigationModeShared mode)
        {
            // Any non-Level parameter, including null, clears the stored level so an earlier Level
            // cannot be replayed from a later visit.
            if (parameter != null && parameter is Level)
            {
                _levelToPlay = parameter as Level;
                IsShowPlay = true;
            }
            else
            {
                _levelToPlay = null;
                IsShowPlay = false;
            }

            return Task.CompletedTask;
        }

        #endregion Events Impl

        #region Public Methods

        public void Play()
        {
            if (_levelToPlay == null)
            {
                return;
            }

            // The back entry is removed after navigating, so RemoveBackEntry acts on a back stack
            // that already includes this page.
            NavigationService.Navigate(Pages.Playing, _levelToPlay);
            NavigationService.RemoveBackEntry(1);
        }

        public override bool AllowGoBack()
        {
            // The base result is ignored; only IsTutorialPlaying decides the answer.
            base.AllowGoBack();
            if (IsTutorialPlaying)
            {
                Messenger.Default.Send(new StopTutorialMessage());
                // Returning false refuses this back action; a second back press after the tutorial
                // stops is let through.
                return false;
            }
            return true;
        }

        #endregion Public Methods
    }
}
