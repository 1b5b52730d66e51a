using System.Collections.Generic;
using Android.Graphics;
using ReDraw.Shared.Models;

namespace ReDraw.Droid.Views
{
    /// <summary>
    /// One stroke on the canvas: the path drawn and, for the player's strokes, its points in
    /// canvas coordinates.
    /// </summary>
    public class FingerPaintPolyline
    {
        public Color Color { get; set; }

        public float StrokeWidth { get; set; }

        public Path Path { get; } = new Path();

        public List<SavedPoint> Points { get; } = new List<SavedPoint>();
    }
}
