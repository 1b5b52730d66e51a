using System.Collections.Generic;

namespace ReDraw.Shared.Models
{
    /// <summary>
    /// One level as the levels data holds it.
    /// </summary>
    public class SavedLevel
    {
        public string Title { get; set; }
        public int Group { get; set; }
        public int MaxScore { get; set; }
        public bool IsUnLocked { get; set; }
        public List<SavedStroke> Strokes { get; set; } = new List<SavedStroke>();

        /// <summary>
        /// Settings key of the level's user data.
        /// </summary>
        public string SaveName => "level_" + Title;
    }
}
