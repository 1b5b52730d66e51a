/*
 * Line segment from a level point to its matched user point, filled by
 * LevelViewModel.CalculateCore; thickness defaults to 1.
 */
using System.Drawing;

namespace ReDraw.Shared.ViewModels
{
    public class LineViewModel
    {
        public int X1 { get; set; }
        public int X2 { get; set; }
        public int Y1 { get; set; }
        public int Y2 { get; set; }
        public Color Fill { get; set; }
        public Color Stroke { get; set; }
        public int StrokeThickness { get; set; }

        public LineViewModel()
        {
            StrokeThickness = 1;
        }
    }
}
