/*
 * Backs the finished page with four awaitable actions: two open store pages, one composes a
 * feedback mail and one opens a web page. Each hands its work to SystemService and has no state of
 * its own beyond the page name set in the constructor.
 */
using System;
using System.Threading.Tasks;
using ReDraw.Shared.Messages;
using ReDraw.Shared.Mvvm;
using ReDraw.Shared.Navigation;
using ReDraw.Shared.Services;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;

namespace ReDraw.Shared.ViewModels
{
    public class FinishedPageViewModel
        : VMBase
    {
        #region ctor

        public FinishedPageViewModel()
        {
            PageName = Pages.Finished;
        }

        #endregion

        #region Command methods

        public async Task MyOtherApps()
        {
            await SystemService.LaunchKnown(SystemActivity.StoreOtherApps);
        }

        public async Task RateAndReview()
        {
            await SystemService.LaunchKnown(SystemActivity.StoreReviewApp);
        }

        /// <summary>
        /// Builds a mail with a fixed recipient, subject and body and passes it to
        /// SystemService.SendMail; nothing from the user is filled in here.
        /// </summary>
        public async Task SendFeedback()
        {
            var mail = new MailMessage
            {
                RecipientName = "Jordan Pell",
                RecipientAddress = "feedback@mail.example",
                Subject = "ReDraw! feedback",
                Body = "Hi Jordan, I really like your game! ;)"
            };

            await SystemService.SendMail(mail);
        }

        public async Task LikePage()
        {
            await SystemService.Launch("https://page.redrawgame.example/");
        }

        #endregion
    }
}
