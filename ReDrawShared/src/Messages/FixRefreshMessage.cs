/*
 * Empty marker message; subscribers react to its type, not to contents.
 */
namespace ReDraw.Shared.Messages
{
    public class FixRefreshMessage
    {
    }
}
