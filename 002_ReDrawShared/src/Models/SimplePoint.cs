namespace ReDraw.Shared.Models
{
    public class SimplePoint
    {
        public int X { get; set; }
        public int Y { get; set; }

        /// <summary>
        /// Coordinates are truncated to int.
        /// </summary>
        public SimplePoint(double x, double y)
        {
            X = (int)x;
            Y = (int)y;
        }
    }
}
