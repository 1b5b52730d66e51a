/*
 * Builds read-only display strings for one level's statistics row from a SavedLevel and the user's
 * saved data. Everything is computed once in the constructor. Properties have private setters and
 * raise no notifications, except IsOdd, which callers set.
 */
using System;
using ReDraw.Shared.Models;
using ReDraw.Shared.Mvvm;
using ReDraw.Shared.Navigation;
using ReDraw.Shared.Services;
using ReDraw.Shared.Strings;

namespace ReDraw.Shared.ViewModels
{
    public class LevelStatisticsViewModel : VMBase
    {
        #region Private Fields

        private SavedLevel _savedLevel;

        #endregion Private Fields

        #region Public Properties

        public string Name { get; private set; }

        public int MaxScore { get; private set; }

        public string HighScore { get; private set; }

        public string HighScorePercent { get; private set; }

        public string Retries { get; private set; }
        
        public bool IsUnlocked { get; private set; }

        public bool IsOdd { get; set; }

        public LevelUserData LevelUserData {get; private set;}

        #endregion Public Properties

        #region ctor
        
        public LevelStatisticsViewModel(SavedLevel savedLevel, LevelUserData levelUserData)
        {
            _savedLevel = savedLevel;
            LevelUserData = levelUserData;

            // The resource key is the level prefix plus the title with hyphens turned into
            // underscores, for example a title "cat-1" looks up prefix + "cat_1".
            Name = StringsBase.GetString(LevelService.LevelResourcePreKey + savedLevel.Title.Replace('-', '_'));
            MaxScore = savedLevel.MaxScore;

            if (levelUserData != null)
            {
                int highScore = levelUserData.HighScore;
                HighScore = highScore.ToString();

                // A high score of 40 out of 60 gives 40 / 60 * 100 = 66.666…, rounded to one
                // decimal as 66.7 and shown as "66.7%" in the current culture's number format.
                double percent = highScore == 0 ? 0 : Math.Round((highScore / (double)MaxScore) * 100, 1);
                
                HighScorePercent = string.Format("{0}%", percent);
                Retries = levelUserData.Retries.ToString();
                IsUnlocked = levelUserData.IsUnLocked;
            }
            else
            {
                // Without user data every text shows "--" and IsUnlocked keeps its default of
                // false.
                HighScore = "--";
                HighScorePercent = "--";
                Retries = "--";
            }
        }

        #endregion ctor
    }
}
