/*
 * Sounds the audio service plays; the last two of them are loops.
 */
namespace ReDraw.Shared.Services
{
    public enum Effect
    {
        Action,
        Success,
        Fail,
        HighScore,
        Tilt,
        MusicLooping,
        DrawingLooping
    }
}
