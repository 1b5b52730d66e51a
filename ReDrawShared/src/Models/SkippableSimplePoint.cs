namespace ReDraw.Shared.Models
{
    /// <summary>
    /// An ink point; Skip marks it claimed by a level point.
    /// </summary>
    public class SkippableSimplePoint
    {
        public SimplePoint Point { get; set; }
        public bool Skip { get; set; }
    }
}
