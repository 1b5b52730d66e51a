namespace ReDraw.Shared.Models
{
    /// <summary>
    /// What is stored of a level under its SaveName.
    /// </summary>
    public class LevelUserData
    {
        public int HighScore { get; set; }
        public int Retries { get; set; }
        public bool IsUnLocked { get; set; }
        public string ThumbnailPath { get; set; }
    }
}
