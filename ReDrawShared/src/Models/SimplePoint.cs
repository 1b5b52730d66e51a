namespace ReDraw.Shared.Models
{
    public class SimplePoint
    {
        public int X { get; }
        public int Y { get; }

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
