/*
 * Empty message whose type alone serves as the notification.
 */
namespace ReDraw.Shared.Messages
{
    public class StopTutorialMessage
    {
    }
}
