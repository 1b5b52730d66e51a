/*
 * Data-free marker message; only its type is meaningful to receivers.
 */
namespace ReDraw.Shared.Messages
{
    public class StopNextLevelAnimation
    {
    }
}
