/*
 * Totals from one scoring pass of LevelViewModel: matched and missed level points, exact hits,
 * high-score flag and the match lines.
 */
using System.Collections.Generic;

namespace ReDraw.Shared.ViewModels
{
    public class CalculationData
    {
        private List<LineViewModel> _Lines;
        public int Score { get; set; }
        public int Penalty { get; set; }
        public int Exact { get; set; }
        public bool IsHighScore { get; set; }

        /// <summary>
        /// Created on first read, so a result that never matched a point still returns an empty
        /// list rather than null.
        /// </summary>
        public List<LineViewModel> Lines => _Lines ?? (_Lines = new List<LineViewModel>());
    }
}
