/*
 * Notification contract: one setup call, and a show call with optional id and launch text.
 */
namespace ReDraw.Shared.Services
{
    public interface INotificationService
    {
        void Init();
        void Show(string title, string body, int id = 0, string launch = null);
    }
}
