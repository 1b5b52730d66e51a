/*
 * Computes score statistics each time the page is navigated to: it loads all saved levels, sums
 * their maximum scores and the stored high scores, groups the levels into per-pack view models by
 * group range, and publishes the totals and an overall percentage through bindable properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ReDraw.Shared.Models;
using ReDraw.Shared.Tools;
using ReDraw.Shared.Navigation;

namespace ReDraw.Shared.ViewModels
{
    public class StatisticsPageViewModel : Mvvm.VMBase
    {
        public StatisticsPageViewModel()
        {
            PageName = Navigation.Pages.Statistics;
        }

        int _OverallMaxScore;
        public int OverallMaxScore
        {
            get { return _OverallMaxScore; }
            set { Set(ref _OverallMaxScore, value); }
        }

        int _OverallHighScore;
        public int OverallHighScore
        {
            get { return _OverallHighScore; }
            set { Set(ref _OverallHighScore, value); }
        }

        string _OverallPercent;
        public string OverallPercent
        {
            get { return _OverallPercent; }
            set { Set(ref _OverallPercent, value); }
        }

        IEnumerable<PackStatisticsViewModel> _Packs;
        public IEnumerable<PackStatisticsViewModel> Packs
        {
            get { return _Packs; }
            set { Set(ref _Packs, value); }
        }

        public override async Task OnNavigatedTo(object parameter, NavigationModeShared mode)
        {
            await GetOverallScore();
        }

        async Task GetOverallScore()
        {
            int overallMaxScore = 0;
            int overallHighScore = 0;

            var savedLevels = await LevelService.LoadLevels();

            Dictionary<string, LevelUserData> levelUserDataList = new Dictionary<string, LevelUserData>();

            foreach (var level in savedLevels)
            {
                overallMaxScore += level.MaxScore;

                // When no user data is stored the null adds nothing to the high score but is still
                // put in the dictionary, so the pack lookup below finds every level.
                var levelUserData = await Settings.Get<LevelUserData>(level.SaveName);

                if (levelUserData != null)
                {
                    overallHighScore += levelUserData.HighScore;
                }

                // Add throws if two saved levels share a SaveName.
                levelUserDataList.Add(level.SaveName, levelUserData);
            }

            List<PackStatisticsViewModel> vms = new List<PackStatisticsViewModel>();

            // Packs appear in this fixed order; a pack whose GetPackBounds returns null is left
            // out.
            foreach (var pack in new Pack[] { Pack.Originals, Pack.Second, Pack.Learn, Pack.Extreme })
            {
                var bounds = pack.GetPackBounds();

                if (bounds == null)
                    continue;

                // A level belongs to a pack when its Group lies in the inclusive range Item1 to
                // Item2 of the bounds.
                var levels = savedLevels.Where(x => x.Group >= bounds.Item1 && x.Group <= bounds.Item2).Select(x => new LevelStatisticsViewModel(x, levelUserDataList[x.SaveName])).ToList();

                vms.Add(new PackStatisticsViewModel(PackIds.GetIdForPack(pack), pack, levels));
            }

            this.Packs = vms;

            this.OverallMaxScore = overallMaxScore;
            this.OverallHighScore = overallHighScore;

            // Rounded to one decimal: a high score of 45 out of 120 gives 37.5, shown as "37.5%";
            // a zero high score gives 0% without dividing.
            double percent = this.OverallHighScore == 0 ? 0 : Math.Round(((double)this.OverallHighScore / this.OverallMaxScore) * 100, 1);
            this.OverallPercent = $"{percent}%";
        }
    }
}
