/*
 * Marker message with no members; the type itself is the signal.
 */
namespace ReDraw.Shared.Messages
{
    public class StartNextLevelAnimation
    {
    }
}
