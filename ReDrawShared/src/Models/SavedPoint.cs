/*
 * One ink point with fractional coordinates, as read from the level data.
 */
namespace ReDraw.Shared.Models
{
    public class SavedPoint
    {
        public double X { get; set; }
        public double Y { get; set; }
    }
}
