/*
 * Marker message with no payload; receivers act on its type only.
 */
namespace ReDraw.Shared.Messages
{
    public class UpdateSelectedGroupMessage
    {
    }
}
