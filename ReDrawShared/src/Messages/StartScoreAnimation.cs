/*
 * Carries nothing; sending an instance of this type is the signal.
 */
namespace ReDraw.Shared.Messages
{
    public class StartScoreAnimation
    {
    }
}
