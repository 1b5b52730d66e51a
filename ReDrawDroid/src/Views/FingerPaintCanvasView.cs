/*
 * Keeps three layers of polylines (the level's figure, the player's strokes and the scoring lines)
 * and paints them onto one view. A touch down starts a polyline, each move extends both its path
 * and its point list, and a lift or cancel moves it into the completed list. Undo and Redo shift
 * strokes between that list and a stack. One drawing routine paints all layers in a fixed order
 * for both OnDraw and SaveThumbnail. Setting a layer or its visibility invalidates the view, so it
 * redraws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using ReDraw.Shared.Models;

namespace ReDraw.Droid.Views
{
    /// <summary>
    /// The drawing surface: the level's figure (fixed), the player's strokes (completed, with undo
    /// and redo) and the scoring lines (result). Coordinates are the view's own.
    /// </summary>
    public class FingerPaintCanvasView : View
    {
        /// <summary>
        /// Finished strokes in the order drawn; Undo takes from the end.
        /// </summary>
        private readonly List<FingerPaintPolyline> _completedPolylines = new List<FingerPaintPolyline>();
        /// <summary>
        /// Strokes taken by Undo, the latest on top. A new stroke or ClearAll empties it.
        /// </summary>
        private readonly Stack<FingerPaintPolyline> _undonePolylines = new Stack<FingerPaintPolyline>();
        /// <summary>
        /// Shared by every polyline. DrawPolyline sets its colour and width before each path, so no
        /// stroke takes on the previous one's settings.
        /// </summary>
        private readonly Paint _paint = new Paint();
        /// <summary>
        /// Null between strokes. A move or lift arriving without a down finds null and is ignored.
        /// </summary>
        private FingerPaintPolyline _inProgressPolyline;
        private List<FingerPaintPolyline> _fixedPolyLines;
        private List<FingerPaintPolyline> _resultPolyLines;
        private bool _isShowFixedPolyLines = true;

        public FingerPaintCanvasView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            _paint.SetStyle(Paint.Style.Stroke);
            _paint.StrokeCap = Paint.Cap.Round;
            _paint.StrokeJoin = Paint.Join.Round;
        }

        public Color StrokeColor { get; set; } = Color.Red;

        public float StrokeWidth { get; set; } = 10;

        public Action DrawingStarted { get; set; }

        public Action DrawingFinished { get; set; }

        // Called with each point of a stroke, the first included.
        public Action<SavedPoint> DrawingContinued { get; set; }

        public IEnumerable<FingerPaintPolyline> CompletedPolylines => _completedPolylines;

        public List<FingerPaintPolyline> FixedPolyLines
        {
            get { return _fixedPolyLines; }
            set { _fixedPolyLines = value; Invalidate(); }
        }

        public List<FingerPaintPolyline> ResultPolyLines
        {
            get { return _resultPolyLines; }
            set { _resultPolyLines = value; Invalidate(); }
        }

        public bool IsShowFixedPolyLines
        {
            get { return _isShowFixedPolyLines; }
            set { _isShowFixedPolyLines = value; Invalidate(); }
        }

        public void Undo()
        {
            if (_completedPolylines.Count == 0)
            {
                return;
            }
            // With strokes A, B and C, Undo pushes C onto the stack and leaves A and B. Redo then
            // appends C again.
            var last = _completedPolylines[_completedPolylines.Count - 1];
            _completedPolylines.RemoveAt(_completedPolylines.Count - 1);
            _undonePolylines.Push(last);
            Invalidate();
        }

        public void Redo()
        {
            if (_undonePolylines.Count == 0)
            {
                return;
            }
            _completedPolylines.Add(_undonePolylines.Pop());
            Invalidate();
        }

        /// <summary>
        /// Clears the player's strokes and the scoring lines; the figure stays.
        /// </summary>
        public void ClearAll()
        {
            _completedPolylines.Clear();
            _undonePolylines.Clear();
            _inProgressPolyline = null;
            _resultPolyLines = null;
            Invalidate();
        }

        /// <summary>
        /// What the canvas shows, as JPEG bytes.
        /// </summary>
        public Task<byte[]> SaveThumbnail()
        {
            // The bitmap has the view's laid-out size, so the thumbnail matches what is on screen.
            using (var bitmap = Bitmap.CreateBitmap(Width, Height, Bitmap.Config.Argb8888))
            using (var stream = new MemoryStream())
            {
                var canvas = new Canvas(bitmap);
                // JPEG has no alpha: the light strokes go on the app's dark background colour.
                canvas.DrawColor(new Color(ContextCompat.GetColor(Context, Resource.Color.Primary)));
                DrawPolylines(canvas);
                // Quality 90 on the 0 to 100 scale.
                bitmap.Compress(Bitmap.CompressFormat.Jpeg, 90, stream);
                // The bytes are copied out before the using blocks dispose of the bitmap and
                // stream. The task is already complete, so the work runs on the caller's thread.
                return Task.FromResult(stream.ToArray());
            }
        }

        // What the device prints for the canvas.
        public override string ToString() =>
            $"figure={(_isShowFixedPolyLines && _fixedPolyLines?.Count > 0 ? "shown" : "hidden")} strokes={_completedPolylines.Count} results={_resultPolyLines?.Count ?? 0}";

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            DrawPolylines(canvas);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // Only the first pointer's position is read. Extra fingers' own down and up events
            // fall to no case.
            var point = new SavedPoint { X = e.GetX(), Y = e.GetY() };

            switch (e.ActionMasked)
            {
                case MotionEventActions.Down:
                    _inProgressPolyline = new FingerPaintPolyline
                    {
                        Color = StrokeColor,
                        StrokeWidth = StrokeWidth
                    };
                    // Path is what gets painted. Points is what ToSavedStrokes hands on for
                    // scoring.
                    _inProgressPolyline.Path.MoveTo(e.GetX(), e.GetY());
                    _inProgressPolyline.Points.Add(point);
                    DrawingStarted?.Invoke();
                    DrawingContinued?.Invoke(point);
                    break;

                case MotionEventActions.Move:
                    if (_inProgressPolyline == null)
                    {
                        break;
                    }
                    _inProgressPolyline.Path.LineTo(e.GetX(), e.GetY());
                    _inProgressPolyline.Points.Add(point);
                    DrawingContinued?.Invoke(point);
                    break;

                case MotionEventActions.Up:
                // A cancelled gesture keeps the stroke as if the finger had lifted.
                case MotionEventActions.Cancel:
                    if (_inProgressPolyline == null)
                    {
                        break;
                    }
                    // A new stroke ends the redo history.
                    _completedPolylines.Add(_inProgressPolyline);
                    _undonePolylines.Clear();
                    _inProgressPolyline = null;
                    DrawingFinished?.Invoke();
                    break;
            }

            // Runs on every event, so a stroke shows while it grows.
            Invalidate();
            // Returning true claims the gesture, so the move and up events keep coming to this
            // view.
            return true;
        }

        /// <summary>
        /// Later layers paint over earlier ones: the figure at the bottom, then the player's
        /// strokes, then the stroke in progress, with the result lines on top.
        /// </summary>
        private void DrawPolylines(Canvas canvas)
        {
            if (_isShowFixedPolyLines && _fixedPolyLines != null)
            {
                _fixedPolyLines.ForEach(x => DrawPolyline(canvas, x));
            }
            _completedPolylines.ForEach(x => DrawPolyline(canvas, x));
            if (_inProgressPolyline != null)
            {
                DrawPolyline(canvas, _inProgressPolyline);
            }
            _resultPolyLines?.ForEach(x => DrawPolyline(canvas, x));
        }

        private void DrawPolyline(Canvas canvas, FingerPaintPolyline polyline)
        {
            _paint.Color = polyline.Color;
            _paint.StrokeWidth = polyline.StrokeWidth;
            canvas.DrawPath(polyline.Path, _paint);
        }
    }
}
