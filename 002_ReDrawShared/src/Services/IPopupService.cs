using System;
using System.Threading.Tasks;

namespace ReDraw.Shared.Services
{
    public interface IPopupService
    {
        bool IsNotificationHtmlCapable { get; }

        Task<PopupResult> ShowAsync(object content, string title, string primaryButtonLabel, string secondaryButtonLabel = null, Func<bool> preventClosing = null);
        void Hide();
        void ShowNotification(string text);
    }
}
