/*
 * Marker message with no data; its type alone is the signal.
 */
namespace ReDraw.Shared.Messages
{
    public class ClearScoreAnimation
    {
    }
}
