/*
 * One stroke of a level: a colour and its ink points in drawing order, starting as an empty list.
 */
using System.Collections.Generic;

namespace ReDraw.Shared.Models
{
    public class SavedStroke
    {
        /// <summary>
        /// "#AARRGGBB".
        /// </summary>
        public string Color { get; set; }
        public List<SavedPoint> InkPoints { get; set; } = new List<SavedPoint>();
    }
}
