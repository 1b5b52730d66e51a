/*
 * Empty message class; its type alone tells receivers what to do.
 */
namespace ReDraw.Shared.Messages
{
    public class StartHighScoreAnimation
    {
    }
}
