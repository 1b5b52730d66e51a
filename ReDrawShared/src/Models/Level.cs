using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using ReDraw.Shared.Services;

namespace ReDraw.Shared.Models
{
    /// <summary>
    /// A level being played or listed: its SavedLevel, the player's data for it (stored under
    /// SaveName), its strokes while loaded, and the level after it in its pack.
    /// </summary>
    public class Level : ObservableObject
    {
        #region Private fields

        private int _HighScore;
        private int _Retries;
        private bool _IsUnLocked;
        private byte[] _Thumbnail;

        #endregion Private fields

        #region ctor

        public Level(SavedLevel savedLevel, Pack pack)
        {
            SavedLevel = savedLevel;
            Pack = pack;
            IsUnLocked = savedLevel.IsUnLocked;
        }

        #endregion ctor

        #region Public properties

        public SavedLevel SavedLevel { get; }
        public Pack Pack { get; }
        public Level Next { get; set; }
        public string Title => SavedLevel.Title;
        public string SaveName => SavedLevel.SaveName;
        public int MaxScore => SavedLevel.MaxScore;
        public List<SavedStroke> Strokes { get; private set; } = new List<SavedStroke>();
        public bool IsLoaded { get; private set; }
        public int ExactMatches { get; set; }
        public string ThumbnailPath { get; set; }

        public int HighScore
        {
            get { return _HighScore; }
            set
            {
                Set(ref _HighScore, value);
                RaisePropertyChanged(nameof(HighScorePercent));
            }
        }

        /// <summary>
        /// The high score as a whole percent of MaxScore, e.g. "75%".
        /// </summary>
        public string HighScorePercent => $"{(MaxScore == 0 ? 0 : Math.Round(HighScore / (double)MaxScore * 100, 0))}%";

        public int Retries
        {
            get { return _Retries; }
            set { Set(ref _Retries, value); }
        }

        public bool IsUnLocked
        {
            get { return _IsUnLocked; }
            set { Set(ref _IsUnLocked, value); }
        }

        /// <summary>
        /// JPEG bytes of the best drawing, null until one is saved and read.
        /// </summary>
        public byte[] Thumbnail
        {
            get { return _Thumbnail; }
            private set { Set(ref _Thumbnail, value); }
        }

        /// <summary>
        /// Length of the figure: the sum of its strokes' segments (0 while not loaded).
        /// </summary>
        public double StrokeLength
        {
            get
            {
                return Strokes.Sum(s => s.InkPoints.Zip(s.InkPoints.Skip(1), (a, b) => Math.Sqrt(Math.Pow(b.X - a.X, 2) + Math.Pow(b.Y - a.Y, 2))).Sum());
            }
        }

        #endregion Public properties

        #region Public methods

        public Task Load()
        {
            Strokes = SavedLevel.Strokes;
            IsLoaded = true;
            return Task.CompletedTask;
        }

        public void UnLoad()
        {
            Strokes = new List<SavedStroke>();
            IsLoaded = false;
        }

        /// <summary>
        /// Takes the stored user data, if any; stored unlocking adds to the level's own.
        /// </summary>
        public async Task Restore()
        {
            var data = await Settings.Get<LevelUserData>(SaveName);

            if (data == null)
            {
                return;
            }

            HighScore = data.HighScore;
            Retries = data.Retries;
            IsUnLocked = IsUnLocked || data.IsUnLocked;
            ThumbnailPath = data.ThumbnailPath;

            await ReadThumbnailAsync();
        }

        public Task Save()
        {
            return Settings.Save(SaveName, new LevelUserData
            {
                HighScore = HighScore,
                Retries = Retries,
                IsUnLocked = IsUnLocked,
                ThumbnailPath = ThumbnailPath
            });
        }

        public Task SaveThumbnail(string path, byte[] bytes)
        {
            Thumbnail = bytes;
            return Content.SaveFile(path, bytes);
        }

        public async Task ReadThumbnailAsync()
        {
            if (ThumbnailPath != null)
            {
                Thumbnail = await Content.ReadFile(ThumbnailPath);
            }
        }

        #endregion Public methods

        private static ISettingsService Settings => SimpleIoc.Default.GetInstance<ISettingsService>();
        private static IContentService Content => SimpleIoc.Default.GetInstance<IContentService>();
    }
}
