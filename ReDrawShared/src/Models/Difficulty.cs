namespace ReDraw.Shared.Models
{
    public class Difficulty
    {
        /// <summary>
        /// Score percent, after the penalty, needed to pass a level.
        /// </summary>
        public int Limit { get; set; }

        /// <summary>
        /// Whether each level point left unmatched takes a point off the score.
        /// </summary>
        public bool Penalty { get; set; }
    }
}
