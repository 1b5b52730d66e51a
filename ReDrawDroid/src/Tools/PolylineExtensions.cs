using System.Collections.Generic;
using System.Linq;
using ReDraw.Droid.Views;
using ReDraw.Shared.Models;

namespace ReDraw.Droid.Tools
{
    public static class PolylineExtensions
    {
        /// <summary>
        /// The player's strokes as the shared model scores them: one stroke per polyline, its
        /// points in canvas coordinates.
        /// </summary>
        public static List<SavedStroke> ToSavedStrokes(this IEnumerable<FingerPaintPolyline> polylines)
        {
            return polylines.Select(x => new SavedStroke { InkPoints = x.Points.ToList() }).ToList();
        }
    }
}
