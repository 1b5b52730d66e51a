/*
 * Marker message without fields; only its type carries meaning.
 */
namespace ReDraw.Shared.Messages
{
    public class LoadStrokes
    {
    }
}
