/*
 * Dialog contract: awaits which button closed a popup, with an optional second button and closing
 * veto, plus brief notifications.
 */
using System;
using System.Threading.Tasks;

namespace ReDraw.Shared.Services
{
    public interface IPopupService
    {
        Task<PopupResult> ShowAsync(object content, string title, string primaryButtonLabel, string secondaryButtonLabel = null, Func<bool> preventClosing = null);
        void ShowNotification(string text);
    }
}
