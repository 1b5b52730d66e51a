/*
 * Carries no data; receiving this type is the whole message.
 */
namespace ReDraw.Shared.Messages
{
    public class ClearStrokes
    {
    }
}
