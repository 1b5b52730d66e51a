/*
 * Summarizes one level pack for a statistics list. The constructor totals the levels' high scores,
 * retries and maximum scores into display strings and marks every second level row as odd. It also
 * starts the price lookup on a background task, which later fills IsBuyAvailable and Price. The
 * buy command sends the user to the purchase page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using ReDraw.Shared.Models;
using ReDraw.Shared.Mvvm;
using ReDraw.Shared.Navigation;
using ReDraw.Shared.Tools;

namespace ReDraw.Shared.ViewModels
{
    public class PackStatisticsViewModel : VMBase
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public int MaxScore { get; private set; }
        public string HighScore { get; private set; }
        public string HighScorePercent { get; private set; }
        public string Retries { get; private set; }
        public bool IsBuyAvailable { get; private set; }
        public string Price { get; set; }

        public List<LevelStatisticsViewModel> Levels { get; private set; }

        public PackStatisticsViewModel(string id, Pack pack, IEnumerable<LevelStatisticsViewModel> levels)
        {
            Id = id;
            Name = pack.GetPackName(Strings);
            Levels = levels.ToList();

            // Rows at odd indexes (1, 3, 5 and so on) get IsOdd, so neighbouring rows alternate.
            for (var i = 0; i < Levels.Count; i++)
            {
                if (i%2 == 1)
                {
                    Levels[i].IsOdd = true;
                }
            }
            
            var highScore = 0;
            var maxScore = 0;
            var retries = 0;
            // Levels without LevelUserData still add their MaxScore, so the percentage is measured
            // against the whole pack.
            foreach (var level in levels)
            {
                if (level.LevelUserData != null)
                {
                    highScore += level.LevelUserData.HighScore;
                    retries += level.LevelUserData.Retries;
                }
                
                maxScore += level.MaxScore;
            }

            // A total high score of 0, as in a pack never played, shows "--" for all three
            // figures. For example, a high score of 300 out of 800 shows "300", "37.5%" and the
            // summed retries.
            if (highScore > 0)
            {
                HighScore = highScore.ToString();
                var percent = highScore == 0 ? 0 : Math.Round(((double)highScore / maxScore) * 100,1);
                HighScorePercent = $"{percent}%";
                
                Retries = retries.ToString();
            }
            else
            {
                HighScore = "--";
                HighScorePercent = "--";
                Retries = "--";
            }
            
            MaxScore = maxScore;
            
            // Not awaited: the constructor returns before the price is known.
            Task.Run(GetPrice);
        }

        /// <summary>
        /// A pack becomes buyable only when CheckProduct reports false and the Id is not the
        /// original pack. If GetProduct throws, the price comes from Purchase.DefaultPrices under
        /// the same Id.
        /// </summary>
        private async Task GetPrice()
        {
            var result = await Purchase.CheckProduct(Id);
            if (!result)
            {
                if (Id != PackIds.IdLevelOriginal)
                {
                    IsBuyAvailable = true;

                    try
                    {
                        var info = await Purchase.GetProduct(Id);
                        Price = info.FormattedPrice;
                    }
                    catch
                    {
                        Price = Purchase.DefaultPrices[Id];
                    }
                }
            }
        }

        private ICommand _BuyCommand;
        public ICommand BuyCommand
        {
            get
            {
                // The command is created on first read and reused afterwards.
                return _BuyCommand ?? (_BuyCommand = new RelayCommand(() =>
                {
                    Buy();
                }));
            }
        }
        
        public void Buy()
        {
            NavigationService.Navigate(Pages.Purchase);
            GAnalytics.SendEvent("StatisticsPurchasing", Id);
        }
    }
}
