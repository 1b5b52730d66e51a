/*
 * Runs the drawing screen of a level. A view model from the container drives the screen through
 * MvvmLight messages, and the activity answers by loading the level's reference strokes onto a
 * finger-paint canvas, drawing result lines, counting up the score and running hint animations.
 * _canvas is only assigned in ConfigCanvas, which LoadStrokes awaits, so the LoadStrokes message
 * has to come before the handlers and buttons that use _canvas without a null check. Canvas
 * callbacks stop and schedule two delayed hints, a hand tracing the first stroke and a pulsing
 * calculate button, and add up stroke length while tilt is on. OnDestroy removes the message
 * registrations and stops the hints.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Animation;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Com.Airbnb.Lottie;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using ReDraw.Droid.Tools;
using ReDraw.Droid.Views;
using ReDraw.Shared.Messages;
using ReDraw.Shared.Models;
using ReDraw.Shared.Services;
using ReDraw.Shared.Tools;
using ReDraw.Shared.ViewModels;
using Splat;
using Timer = ReDraw.Shared.Tools.Timer;

namespace ReDraw.Droid.Activities
{
    [Activity(Label = "ReDraw!", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class PlayingActivity : BaseActivity
    {
        /// <summary>
        /// Typed view of the base ViewModel; it is null if the base holds another type, which
        /// OnResume guards against with ?.
        /// </summary>
        public new PlayingPageViewModel VM => ViewModel as PlayingPageViewModel;

        private FingerPaintCanvasView _canvas;
        private List<FingerPaintPolyline> _fixedPolyLines;
        private List<FingerPaintPolyline> _resultPolyLines;
        private TextView _score;
        private ImageView _nextButtonImage;
        private ImageView _calculateButtonImage;
        private ImageView _handImage;
        /// <summary>
        /// Last point seen in the current stroke, used to add up stroke length; cleared at each
        /// stroke start so a new stroke is not joined to the end of the previous one.
        /// </summary>
        private SavedPoint _previousPoint;
        private ObjectAnimator _nextLevelAnimator;
        private ScaleAnimation _calculateAnimation;
        /// <summary>
        /// True once the user has calculated; it is loaded from settings in ConfigCanvas and set by
        /// the calculate button, and while true a finished stroke no longer schedules the pulsing
        /// calculate hint.
        /// </summary>
        private bool _hasCalculated;
        private Timer _timerCalculate;
        private Timer _timerDraw;
        /// <summary>
        /// Marks a pending or running calculate hint so that each finished stroke does not restart
        /// its two-second wait; only StopCalculateAnimationTimer clears it.
        /// </summary>
        private bool _hasTimerStarted;

        private Path _path;
        private float[] _lastPoint;
        private ValueAnimator _pathAnimator;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Set before base.OnCreate is called, so the view model is already in place while the
            // base activity's OnCreate runs.
            ViewModel = SimpleIoc.Default.GetNewInstance<PlayingPageViewModel>();
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.PlayingPage);
            this.ApplyBindings("VM", Resource.Layout.PlayingPage);

            // Each registration is keyed to this activity as recipient, which is what the matching
            // Unregister calls in OnDestroy remove.
            Messenger.Default.Register<ShowHideStandardMessage>(this, (msg) => ShowHideStandard(msg.IsShow));
            Messenger.Default.Register<LoadStrokes>(this, async (msg) => await LoadStrokes());
            Messenger.Default.Register<ClearStrokes>(this, (msg) => ClearUserStrokes());
            Messenger.Default.Register<DrawResultsMessage>(this, (msg) => DrawResults(msg));
            Messenger.Default.Register<StartScoreAnimation>(this, (msg) => AnimateScore(msg));
            Messenger.Default.Register<ClearScoreAnimation>(this, (msg) => ClearScore(msg));
            Messenger.Default.Register<StartHighScoreAnimation>(this, (msg) => StartHighScoreAnimation(msg));
            Messenger.Default.Register<StartNextLevelAnimation>(this, (msg) => StartNextLevelAnimation(msg));
            Messenger.Default.Register<StopNextLevelAnimation>(this, (msg) => StopNextLevelAnimation(msg));
            Messenger.Default.Register<ChangeNavigationParameterMessage>(this, (msg) => NavigationParameter = msg.Parameter);

            FindViewById<LinearLayout>(Resource.Id.CalculateControl).Click += CalculateButton_Click;
            FindViewById<LinearLayout>(Resource.Id.UndoControl).Click += UndoButton_Click;
            FindViewById<LinearLayout>(Resource.Id.RedoControl).Click += RedoButton_Click;
            FindViewById<LinearLayout>(Resource.Id.ResetControl).Click += ResetButton_Click;
            _score = FindViewById<TextView>(Resource.Id.MainScore);
            _nextButtonImage = FindViewById<ImageView>(Resource.Id.NextButtonImage);
            _calculateButtonImage = FindViewById<ImageView>(Resource.Id.CalculateImage);
            _handImage = FindViewById<ImageView>(Resource.Id.HandImage);
        }

        private void StopNextLevelAnimation(StopNextLevelAnimation msg)
        {
            // Pause leaves the view where it stopped, so translation is put back to 0 by hand; the
            // field is dropped in every case, so the next start builds a new animator.
            if (_nextLevelAnimator != null && _nextLevelAnimator.IsRunning)
            {
                _nextLevelAnimator.Pause();
                _nextButtonImage.TranslationX = 0f;
            }
            _nextLevelAnimator = null;
        }

        private void StartNextLevelAnimation(StartNextLevelAnimation msg)
        {
            // Moves translationX from its current value to 40 and back, 400 ms each way, with no
            // end until StopNextLevelAnimation or OnDestroy.
            _nextLevelAnimator = ObjectAnimator.OfFloat(_nextButtonImage, "translationX", 40f);
            _nextLevelAnimator.SetDuration(400);
            _nextLevelAnimator.SetInterpolator(new AccelerateDecelerateInterpolator());
            _nextLevelAnimator.RepeatMode = ValueAnimatorRepeatMode.Reverse;
            _nextLevelAnimator.RepeatCount = ValueAnimator.Infinite;

            _nextLevelAnimator.Start();
        }

        private void StartCalculateAnimation()
        {
            // Grows the image from 1x to 1.3x around its own centre (0.5, 0.5 relative to itself)
            // and back, forever, 400 ms per direction.
            _calculateAnimation = new ScaleAnimation(
                    1f, 1.3f,
                    1f, 1.3f,
                    Dimension.RelativeToSelf, 0.5f,
                    Dimension.RelativeToSelf, 0.5f
            );
            _calculateAnimation.Duration = 400;
            _calculateAnimation.RepeatMode = RepeatMode.Reverse;
            _calculateAnimation.RepeatCount = Animation.Infinite;
            _calculateAnimation.Interpolator = new AccelerateDecelerateInterpolator();

            _calculateButtonImage.StartAnimation(_calculateAnimation);
        }

        private void StopCalculateAnimation()
        {
            // ClearAnimation ends the scale animation, and ScaleX and ScaleY are set back to 1 so
            // the image returns to its normal size.
            _calculateButtonImage.ClearAnimation();
            _calculateButtonImage.ScaleX = 1f;
            _calculateButtonImage.ScaleY = 1f;
            _calculateAnimation = null;
        }

        private void StartDrawAnimation()
        {
            // ObjectAnimator.OfFloat with a Path needs API level 21, so older devices get no hand
            // hint.
            if ((int)global::Android.OS.Build.VERSION.SdkInt < 21)
            {
                return;
            }

            Android.Graphics.Point size = new Android.Graphics.Point();
            WindowManager.DefaultDisplay.GetSize(size);
            // Divided as floats: a 1080-wide screen over a 1000-wide canvas gives 1.08, not 1.
            var scaleX = (float)size.X / _canvas.Width;
            var scaleY = (float)size.Y / _canvas.Height;

            int[] screenPosition = new int[2];
            _canvas.GetLocationOnScreen(screenPosition);

            // Levels without strokes show no hand.
            if (VM.Level.Model.Strokes.Count == 0)
            {
                return;
            }

            _handImage.Visibility = ViewStates.Visible;

            // Only the level's first stroke is traced; each ink point is scaled, then shifted by
            // the canvas's screen position, e.g. x 100 with scaleX 1.08 and the canvas at screen x
            // 0 lands at 108.
            var stroke = VM.Level.Model.Strokes.First();
            _path = new Path();
            _lastPoint = new float[2];
            for (var i = 0; i < stroke.InkPoints.Count; i++)
            {
                var x = ((float)stroke.InkPoints[i].X) * scaleX + screenPosition[0];
                var y = ((float)stroke.InkPoints[i].Y) * scaleY + screenPosition[1];
                if (i == 0)
                {
                    _path.MoveTo(x, y);
                }
                else
                {
                    _path.LineTo(x, y);
                }

                _lastPoint[0] = x;
                _lastPoint[1] = y;
            }

            // Drives the hand's x and y along the mapped path over 2000 ms; the end handler hides
            // the hand again.
            _pathAnimator = ObjectAnimator.OfFloat(_handImage, "x", "y", _path);
            _pathAnimator.SetDuration(2000);
            _pathAnimator.AnimationEnd += PathAnimator_AnimationEnd;
            _pathAnimator.Start();
        }

        private void StopDrawAnimation()
        {
            // Cancelling a started Android animator also raises AnimationEnd, so the hand is
            // hidden through PathAnimator_AnimationEnd.
            _pathAnimator?.Cancel();
        }

        private void PathAnimator_AnimationEnd(object sender, EventArgs e)
        {
            _handImage.Visibility = ViewStates.Gone;
            // Detaches from the animator now in the field, which the next StartDrawAnimation
            // replaces with a new one.
            _pathAnimator.AnimationEnd -= PathAnimator_AnimationEnd;
        }

        private void StartHighScoreAnimation(StartHighScoreAnimation msg)
        {
            var lav = FindViewById<LottieAnimationView>(Resource.Id.HighScoreLottie);
            lav.PlayAnimation();
        }

        protected override void OnDestroy()
        {
			Messenger.Default.Unregister<ShowHideStandardMessage>(this);
			Messenger.Default.Unregister<LoadStrokes>(this);
			Messenger.Default.Unregister<ClearStrokes>(this);
			Messenger.Default.Unregister<DrawResultsMessage>(this);
			Messenger.Default.Unregister<StartScoreAnimation>(this);
			Messenger.Default.Unregister<ClearScoreAnimation>(this);
			Messenger.Default.Unregister<StartHighScoreAnimation>(this);
			Messenger.Default.Unregister<StartNextLevelAnimation>(this);
			Messenger.Default.Unregister<StopNextLevelAnimation>(this);
			Messenger.Default.Unregister<ChangeNavigationParameterMessage>(this);
			// Pending hint timers and the endless next-level animation would call into the
			// destroyed views.
			StopDrawAnimationTimer();
			StopCalculateAnimationTimer();
			_nextLevelAnimator?.Cancel();
			base.OnDestroy();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // ResumeTimer runs on every OnResume, which Android also calls right after the first
            // OnCreate and OnStart.
            VM?.ResumeTimer();
        }

        private void ResetButton_Click(object sender, EventArgs e)
        {
            VM.Reset();
        }

        private void RedoButton_Click(object sender, EventArgs e)
        {
            _canvas.Redo();
        }

        private void UndoButton_Click(object sender, EventArgs e)
        {
            _canvas.Undo();
        }

        private async void CalculateButton_Click(object sender, EventArgs e)
        {
            // Set before the awaits so that a stroke finished while they run no longer schedules
            // the calculate hint.
            _hasCalculated = true;
            await VM.Settings.SetHasCalculated(true);
            var thumbnail = await _canvas.SaveThumbnail();

            // The completed polylines are turned into saved strokes and passed to the view model
            // together with the canvas thumbnail.
            await VM.Calculate(_canvas.CompletedPolylines.ToSavedStrokes(), thumbnail);
        }

        private void ShowHideStandard(bool isShow)
        {
            _canvas.IsShowFixedPolyLines = isShow;
        }

        private void ClearScore(object msg)
        {
            // Clears both the stored score and the shown text.
            VM.Level.Score = 0;
            _score.Text = string.Empty;
        }

        private void AnimateScore(StartScoreAnimation msg)
        {
            // Counts from 0 up to ScorePercent in 800 ms, slowing toward the end; the cast
            // truncates, so 87.6 ends on 87%.
            var scoreAnimator = ValueAnimator.OfInt(0, (int)VM.Level.ScorePercent);
            scoreAnimator.SetDuration(800);
            scoreAnimator.SetInterpolator(new DecelerateInterpolator());
            scoreAnimator.Update += (sender, e) =>
            {
                _score.Text = e.Animation.AnimatedValue.ToString() + "%";
            };
            scoreAnimator.Start();
        }

        private void DrawResults(DrawResultsMessage msg)
        {
			// A new list replaces the previous results; each result line becomes a width-2 segment
			// from (X1, Y1) to (X2, Y2) in white at alpha 154 of 255.
			_resultPolyLines = new List<FingerPaintPolyline>();
			foreach (var line in msg.Lines)
			{
				var polyLine = new FingerPaintPolyline()
				{
					Color = System.Drawing.Color.FromArgb(154, System.Drawing.Color.White).ToNative(),
					StrokeWidth = 2
				};
				polyLine.Path.MoveTo((float)line.X1, (float)line.Y1);
				polyLine.Path.LineTo((float)line.X2, (float)line.Y2);
				_resultPolyLines.Add(polyLine);
			}
			_canvas.ResultPolyLines = _resultPolyLines;
        }

        private void ClearUserStrokes()
		{
            // The ?. lets this run before ConfigCanvas has assigned _canvas; a pending or showing
            // calculate hint is stopped as well.
            _canvas?.ClearAll();
            StopCalculateAnimationTimer();
        }

        private async Task LoadStrokes()
        {
            // ConfigCanvas assigns _canvas and its callbacks, so it must finish before the loop
            // below reads _canvas.StrokeWidth.
            await ConfigCanvas();

            var strokes = VM.Level.Model.Strokes;
            _fixedPolyLines = new List<FingerPaintPolyline>();
            // Each reference stroke becomes one polyline in its own colour at the canvas's stroke
            // width: the first ink point starts the path and each later one adds a straight
            // segment, so a stroke with no points gives an empty path.
            foreach (var stroke in strokes)
            {
                var polyLine = new FingerPaintPolyline()
                {
                    Color = stroke.Color.StringToColor().ToNative(),
                    StrokeWidth = _canvas.StrokeWidth
                };
                for (var i = 0; i < stroke.InkPoints.Count; i++)
                {
                    if (i == 0)
                    {
                        polyLine.Path.MoveTo((float)stroke.InkPoints[i].X, (float)stroke.InkPoints[i].Y);
                    }
                    else
                    {
                        polyLine.Path.LineTo((float)stroke.InkPoints[i].X, (float)stroke.InkPoints[i].Y);
                    }
                }
                _fixedPolyLines.Add(polyLine);
            }
            _canvas.FixedPolyLines = _fixedPolyLines;

            // The hand hint is scheduled only while the user has never drawn; DrawingFinished
            // stores that flag.
            var hasDrawn = await VM.Settings.GetHasDrawn();

            if (!hasDrawn)
            {
                StartDrawAnimationTimer();
            }
        }

        private async Task ConfigCanvas()
        {
            var frameLayout = FindViewById<FrameLayout>(Resource.Id.CanvasDesign);
            _canvas = FindViewById<FingerPaintCanvasView>(Resource.Id.FingerPaintCanvasView);
            // Fits the canvas inside the frame with one uniform scale, the smaller of the two
            // ratios, e.g. a 900x1200 frame over a 1000x1000 canvas gives 0.9 and 1.2, so 0.9.
            var ratioY = (float)frameLayout.Height / (float)_canvas.Height;
            var ratioX = (float)frameLayout.Width / (float)_canvas.Width;

            var scaleFactor = System.Math.Min(ratioY, ratioX);

            _canvas.ScaleX = scaleFactor;
            _canvas.ScaleY = scaleFactor;

            var color = await VM.Settings.GetUserStrokeColor();
            _canvas.StrokeColor = color.ToNative();

            // Read back from settings so a calculate done earlier also keeps the hint off here.
            _hasCalculated = await VM.Settings.GetHasCalculated();

            // At the start of each stroke: forget the previous point, stop both hints, start the
            // level through the view model and start the looping drawing sound.
            _canvas.DrawingStarted = () =>
            {
                _previousPoint = null;
                StopDrawAnimationTimer();
                StopCalculateAnimationTimer();
                VM.StartImmediately();
                VM.Audio.Play(Effect.DrawingLooping);
            };

            // Stops the looping sound, schedules the calculate hint unless the user has calculated
            // or one is already pending, then records that the user has drawn.
            _canvas.DrawingFinished = () =>
            {
                VM.Audio.Stop(Effect.DrawingLooping);
                if (!_hasCalculated && !_hasTimerStarted)
                {
                    StartCalculateAnimationTimer();
                }
                VM.Settings.SetHasDrawn(true);
            };

            // Accumulates stroke length only when tilt is enabled; the first point of a stroke
            // just seeds _previousPoint.
            _canvas.DrawingContinued = (point) =>
            {
                if (!VM.IsTiltEnabled)
                {
                    return;
                }

                if (_previousPoint == null)
                {
                    _previousPoint = point;
                    return;
                }

                // Adds the straight-line distance between consecutive points, e.g. (0,0) to (3,4)
                // adds 5.
                var distance = System.Math.Sqrt(
                    System.Math.Pow((point.X - _previousPoint.X), 2) +
                    System.Math.Pow((point.Y - _previousPoint.Y), 2)
                );

                VM.StrokeCurrentLength += distance;

                _previousPoint = point;
            };
        }

        private void StartCalculateAnimationTimer()
        {
            // Stopping first disposes any earlier timer and resets the button scale, so at most
            // one calculate timer exists.
            StopCalculateAnimationTimer();

            _hasTimerStarted = true;
            // StartCalculateAnimation runs when the two-second span given to the Timer elapses.
            _timerCalculate = new Timer(TimeSpan.FromSeconds(2), () => StartCalculateAnimation());
        }

        private void StopCalculateAnimationTimer()
        {
            if (_timerCalculate != null)
            {
                _timerCalculate.Dispose();
                _timerCalculate = null;
            }

            // The flag and the pulse are reset even when no timer was pending, so this also ends a
            // pulse that is already showing.
            _hasTimerStarted = false;
            StopCalculateAnimation();
        }

        private void StartDrawAnimationTimer()
        {
            // Same pattern as the calculate timer: any earlier draw timer is disposed and a
            // running hand animation cancelled before a new two-second wait.
            StopDrawAnimationTimer();

            _timerDraw = new Timer(TimeSpan.FromSeconds(2), () => StartDrawAnimation());
        }

        private void StopDrawAnimationTimer()
        {
            if (_timerDraw != null)
            {
                _timerDraw.Dispose();
                _timerDraw = null;
            }

            // Cancels the hand animation too, so starting a stroke hides a hint already on screen.
            StopDrawAnimation();
        }
    }
}
