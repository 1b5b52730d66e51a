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
        DrawingLooping,
        // The one loop played while a stroke is drawn.
        Drawing = DrawingLooping
    }
}
