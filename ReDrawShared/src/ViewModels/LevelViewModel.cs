/*
 * Wraps one Level for display and scoring; Initialize must run before most members, since they
 * dereference Model. Calculate densifies the user's strokes, then on a background task pairs each
 * level point with an unused user point inside a widening square window, counting matches as score
 * and misses as penalty. TrySetNewHighScore applies the difficulty penalty, stores a better score
 * as the high score, plays sound effects and unlocks the next level once the stored high score
 * reaches the difficulty limit. The Score setter keeps ScorePercent and ScoreFraction in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using ReDraw.Shared.Messages;
using ReDraw.Shared.Models;
using ReDraw.Shared.Mvvm;
using ReDraw.Shared.Services;

namespace ReDraw.Shared.ViewModels
{
    public class LevelViewModel : VMBase
    {
        #region Private fields

        private Level _Model;
        private int _PenaltyPoints;
        private bool _CanGoToNextLevel;
        private bool _CanFlip;
        private int _Score;
        private double _ScorePercent;
        private ICommand _PlayLevelCommand;
        private double _ScoreFraction;

        #endregion Private fields

        #region Public properties

        #region Properties to binding

        public Level Model
        {
            get { return _Model; }
            private set { Set(ref _Model, value); }
        }

        public int PenaltyPoints
        {
            get { return _PenaltyPoints; }
            set { Set(ref _PenaltyPoints, value); }
        }

        public bool CanGoToNextLevel
        {
            get { return _CanGoToNextLevel; }
            set { Set(ref _CanGoToNextLevel, value); }
        }

        public bool CanFlip
        {
            // Recomputed from Model on every read, so a value passed to the setter only lasts
            // until the next read: true only for an unlocked level with a positive high score.
            get { return _CanFlip = this.Model.IsUnLocked && this.Model.HighScore > 0; }
            set { _CanFlip = value; }
        }

        public int Score
        {
            get { return _Score; }
            set
            {
                Set(ref _Score, value);
                // With MaxScore 60 and a score of 45, ScorePercent becomes 75 and ScoreFraction
                // 0.75; a MaxScore of zero yields 0 for both instead of dividing by zero.
                ScorePercent = Model.MaxScore == 0 ? 0 : Math.Round((_Score/(double) Model.MaxScore)*100, 0);
                ScoreFraction = Model.MaxScore == 0 ? 0 : _Score / (double) Model.MaxScore;
            }
        }

        public double ScorePercent
        {
            get { return _ScorePercent; }
            private set { Set(ref _ScorePercent, value); }
        }
        public double ScoreFraction
        {
            get { return _ScoreFraction; }
            set { Set(ref _ScoreFraction, value); }
        }

        public ICommand PlayLevelCommand
        {
            get
            {
                // Created once on first read and reused; it plays the action effect before
                // starting the level.
                return _PlayLevelCommand ?? (_PlayLevelCommand = new RelayCommand(async () =>
                {
                    FX(Effect.Action);
                    await PlayLevel();
                }));
            }
        }
        #endregion Properties to binding

        #endregion Public properties

        #region ctor

        public LevelViewModel()
        {

        }

        #endregion ctor

        #region Public Methods

        /// <summary>
        /// Sets Model first so the Restore call, and every later member, works on the given level.
        /// </summary>
        public async Task Initialize(Level model)
        {
            Model = model;
            await Model.Restore();
        }

        public async Task Load()
        {
            if (!Model.IsLoaded)
            {
                await Model.Load();
            }
        }

        /// <summary>
        /// The very first play goes through the help page with the level as parameter; that page's
        /// Play then continues to the playing page.
        /// </summary>
        public async Task PlayLevel()
        {
            if (!await Settings.GetHasStartedGame())
            {
                await Settings.SetHasStartedGame(true);
                NavigationService.Navigate(Navigation.Pages.Help, Model);
            }
            else
            {
                NavigationService.Navigate(Navigation.Pages.Playing, Model);
            }
        } 

        public void UnLoad()
        {
            if (this.Model.IsLoaded)
            {
                this.Model.UnLoad();
            }
        }

        /// <summary>
        /// Resets the score state, scores the strokes and updates the high score; returns null when
        /// the strokes hold no points, leaving Score and PenaltyPoints at 0.
        /// </summary>
        public async Task<CalculationData> Calculate(List<SavedStroke> userStrokes)
        {
            Score = 0;
            Model.ExactMatches = 0;
            PenaltyPoints = 0;

            // The caller's list is rewritten in place with densified strokes before points are
            // gathered, so the extra points count as ink.
            await CompleteStrokes(userStrokes);

            List<SkippableSimplePoint> inkPoints = GetUnionOfSkippableSimplePoints(userStrokes).ToList();
            List<SimplePoint> levelPoints = GetUnionOfInkPoints(Model.Strokes).ToList();

            if (inkPoints.Count == 0)
            {
                return null;
            }

            // Sent before the background scoring starts.
            Messenger.Default.Send(new FixRefreshMessage());

            CalculationData calcResult = await CalculateCore(inkPoints, levelPoints);

            Score = calcResult.Score;
            PenaltyPoints = calcResult.Penalty;
            // Score must hold the raw match count before TrySetNewHighScore, which subtracts the
            // penalty from it.
            Model.ExactMatches = calcResult.Exact;

            calcResult.IsHighScore = await TrySetNewHighScore();

            return calcResult;
        }

        #endregion Public Methods

        /// <summary>
        /// Runs the match loop on the thread pool. It flags matched ink points as Skip, so each ink
        /// point serves at most one level point, and points earlier in levelPoints get first pick.
        /// </summary>
        private async Task<CalculationData> CalculateCore(List<SkippableSimplePoint> inkPoints, List<SimplePoint> levelPoints)
        {
            return await Task.Run(() =>
            {
                var calcData = new CalculationData();

                foreach (SimplePoint point in levelPoints)
                {
                    // Searches a square of half-width 6, then 12, before giving up; see
                    // FindClosestPoint.
                    var foundPoint = FindClosestPoint(point, inkPoints, 6, 2);

                    // A missing match comes back as (-1, -1); every level point adds exactly one
                    // to either Score or Penalty.
                    if (foundPoint.X != -1 && foundPoint.Y != -1)
                    {
                        calcData.Score++;
                    }
                    else
                    {
                        calcData.Penalty++;
                    }

                    // Only a match on the identical coordinate counts as exact.
                    if (point.X == foundPoint.X && point.Y == foundPoint.Y)
                    {
                        calcData.Exact++;
                    }

                    if (foundPoint.X != -1 && foundPoint.Y != -1)
                    {
                        calcData.Lines.Add(new LineViewModel
                        {
                            X1 = point.X,
                            Y1 = point.Y,
                            X2 = foundPoint.X,
                            Y2 = foundPoint.Y
                        });
                    }
                }

                return calcData;
            });
        }

        /// <summary>
        /// Works on Score in place: subtracts the penalty when the difficulty enables it, clamps at
        /// 0, stores a higher result on the model and plays effects. The return value tells only
        /// whether the high score rose.
        /// </summary>
        private async Task<bool> TrySetNewHighScore()
        {
            bool isHighScore = false;

            int penalty = 0;
            Difficulty difficulty = await Settings.GetGameDifficulty();

            if (difficulty?.Penalty == true)
            {
                penalty = PenaltyPoints;
            }

            // Example: a raw score of 50 with 8 penalty points becomes 42 under a penalty
            // difficulty, and stays 50 otherwise.
            Score -= penalty;

            if (Score < 0)
            {
                Score = 0;
            }

            if (Score > Model.HighScore)
            {
                Model.HighScore = Score;
                isHighScore = true;
            }

            // 42 of a MaxScore of 60 gives 70; with a Limit of 70 this attempt counts as a
            // success.
            double scorePercent = Math.Round((Score / (double)Model.MaxScore) * 100, 0);
            bool successCurrent = scorePercent >= difficulty.Limit;

            if (isHighScore)
            {
                if (successCurrent)
                {
                    FX(Effect.HighScore);
                }
            }

            // check other high score if not better than current
            var otherScorePercent = Math.Round((Model.HighScore / (double)Model.MaxScore) * 100, 0);

            // Model.HighScore is at least Score at this point, so a successful attempt always
            // enters this block. A failed attempt enters it too when an earlier high score already
            // met the limit, and still unlocks the next level.
            if (otherScorePercent >= difficulty.Limit)
            {
                if (successCurrent && !isHighScore)
                {
                    FX(Effect.Success);
                }

                if (Model.Next != null)
                {
                    // The next level is the one linked by LevelsPageViewModel.GetLevels, which can
                    // lie in the following group.
                    Model.Next.IsUnLocked = true;
                    await Model.Next.Save();
                }
                CanGoToNextLevel = true;
                Messenger.Default.Send(new StartNextLevelAnimation());

            }
            // A failed attempt plays the fail effect even when the next level was unlocked above
            // by an older high score.
            if (!successCurrent)
            {
                FX(Effect.Fail);
            }

            return isHighScore;
        }

        /// <summary>
        /// Densifies each stroke: wherever two consecutive points are more than 6 units apart, the
        /// Bresenham points between them are added after the first point, so gaps drawn by fast
        /// moves still give scorable points.
        /// </summary>
        private async Task CompleteStrokes(List<SavedStroke> strokes)
        {
            List<SavedStroke> tempStrokes = new List<SavedStroke>();

            await Settings.GetUserStrokeColor();

            foreach (SavedStroke stroke in strokes)
            {
                List<SavedPoint> points = stroke.InkPoints;
                List<SavedPoint> newPoints = new List<SavedPoint>();

                #region Generate in-between points

                for (int i = 0; i < points.Count; i++)
                {
                    newPoints.Add(points[i]);

                    if (i < points.Count - 1)
                    {
                        var p1 = new SimplePoint(points[i].X, points[i].Y);
                        var p2 = new SimplePoint(points[i + 1].X, points[i + 1].Y);

                        // (0,0) to (3,4) is distance 5, and 25 ≤ 36 means no fill; (0,0) to (10,0)
                        // gives 100 > 36, so a line is rendered between them.
                        if (!IsPointInsideRadius(p1, p2, 6))
                        {
                            var generatedPoints = Calculations.Bresenham.RenderLine(p1, p2);

                            foreach (var gp in generatedPoints)
                            {
                                newPoints.Add(new SavedPoint { X = gp.X, Y = gp.Y });
                            }
                        }
                    }
                }

                #endregion Generate in-between points

                tempStrokes.Add(new SavedStroke { InkPoints = newPoints });
            }

            // Cleared and refilled rather than reassigned, so the caller's own list object
            // receives the new strokes.
            strokes.Clear();

            foreach (var stroke in tempStrokes)
            {
                strokes.Add(stroke);
            }
        }

        /// <summary>
        /// Flattens all stroke points into fresh wrappers, so the Skip flags set during one scoring
        /// pass start cleared on the next.
        /// </summary>
        private IEnumerable<SkippableSimplePoint> GetUnionOfSkippableSimplePoints(IEnumerable<SavedStroke> strokes)
        {
            var l = new List<SkippableSimplePoint>();

            foreach (var inkPoint in strokes.SelectMany(x => x.InkPoints))
            {
                l.Add(new SkippableSimplePoint
                {
                    Point = new SimplePoint(inkPoint.X, inkPoint.Y)
                });
            }

            return l;
        }

        private IEnumerable<SimplePoint> GetUnionOfInkPoints(IEnumerable<SavedStroke> strokes)
        {
            var l = new List<SimplePoint>();

            foreach (var inkPoint in strokes.SelectMany(x => x.InkPoints))
            {
                l.Add(new SimplePoint(inkPoint.X, inkPoint.Y));
            }
        
            return l;
        }

        /// <summary>
        /// Compares squared distances against the squared radius, so the circle's edge counts as
        /// inside.
        /// </summary>
        private bool IsPointInsideRadius(SimplePoint center, SimplePoint point, int radius)
        {
            return Sqr(center.X - point.X) + Sqr(center.Y - point.Y) <= Sqr(radius);
        }

        private double Sqr(double num)
        {
            return Math.Pow(num, 2);
        }

        /// <summary>
        /// Square test with inclusive edges: with a half-width of 6 around (10,10), the point
        /// (16,4) is inside even though it lies about 8.5 away diagonally.
        /// </summary>
        private bool IsInsideBox(SimplePoint center, SimplePoint point, double radius)
        {
            var equal = center.X == point.X && center.Y == point.Y;

            if (equal)
            {
                return true;
            }

            var min = center.X - radius;

            if (point.X < min)
            {
                return false;
            }

            var max = center.X + radius;

            if (point.X > max)
            {
                return false;
            }

            var minY = center.Y - radius;

            if (point.Y < minY)
            {
                return false;
            }

            var maxY = center.Y + radius;

            if (point.Y > maxY)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the first unskipped point in list order that falls inside the square, not the
        /// nearest one. Each miss doubles the half-width and uses up one try. With radius 6 and 2
        /// tries: search at 6, then at 12, and the third call with 0 tries returns (-1, -1).
        /// </summary>
        private SimplePoint FindClosestPoint(SimplePoint point, List<SkippableSimplePoint> points, double radius,
            int triesLeft)
        {
            SimplePoint foundPoint = new SimplePoint(-1, -1);

            if (triesLeft == 0)
            {
                return foundPoint;
            }

            foreach (SkippableSimplePoint item in points)
            {
                if (item.Skip)
                {
                    continue;
                }

                if (IsInsideBox(point, item.Point, radius))
                {
                    foundPoint = item.Point;
                    // Marking the point consumed keeps later level points from matching the same
                    // ink point.
                    item.Skip = true;
                    break;
                }
            }

            if (foundPoint.X == -1 && foundPoint.Y == -1)
            {
                foundPoint = FindClosestPoint(point, points, radius * 2, --triesLeft);
            }

            return foundPoint;
        }
    }
}
