/*
 * Which way a popup closed: primary button, secondary button, or cancelled.
 */
namespace ReDraw.Shared.Services
{
    public enum PopupResult
    {
        Primary,
        Secondary,
        Cancelled
    }
}
