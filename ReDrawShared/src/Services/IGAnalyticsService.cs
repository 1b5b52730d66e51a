/*
 * Sends one analytics event; label and value default to empty and zero.
 */
namespace ReDraw.Shared.Services
{
    public interface IGAnalyticsService
    {
        void SendEvent(string category, string action, string label = "", long value = 0L);
    }
}
