/*
 * Drives the level-selection page for one pack. On forward navigation it loads saved levels within
 * the pack's group range, groups them into GroupViewModels titled from a localized name table,
 * chains every Level to its successor and selects the last played group. Back navigation keeps the
 * built groups, restarts tile flipping and re-reads thumbnails. An UpdateSelectedGroupMessage,
 * registered in the constructor and unregistered when leaving by Back, re-selects the last played
 * group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using ReDraw.Shared.Messages;
using ReDraw.Shared.Models;
using ReDraw.Shared.Mvvm;
using ReDraw.Shared.Navigation;
using ReDraw.Shared.Services;
using ReDraw.Shared.Strings;
using ReDraw.Shared.Tools;

namespace ReDraw.Shared.ViewModels
{
    public class LevelsPageViewModel : VMBase
    {
        #region Private fields

        private readonly IFlipTileService _flipTileService;
        /// <summary>
        /// Built once on first navigation and reused for later packs.
        /// </summary>
        private Dictionary<int, string> _groupNames;
        private IEnumerable<GroupViewModel> _Groups;
        private GroupViewModel _SelectedGroup;
        private string _PackName;

        #endregion Private fields

        #region Public properties

        #region Properties to binding

        public IEnumerable<GroupViewModel> Groups
        {
            get { return _Groups; }
            set { Set(ref _Groups, value); }
        }

        public GroupViewModel SelectedGroup
        {
            get { return _SelectedGroup; }
            set { Set(ref _SelectedGroup, value); }
        }

        public string PackName
        {
            get { return _PackName; }
            set { Set(ref _PackName, value); }
        }

        #endregion Properties to binding

        #endregion Public properties

        #region ctor

        public LevelsPageViewModel(IFlipTileService flipTileService)
        {
            _flipTileService = flipTileService;
            PageName = Pages.Levels;

            // Registration lasts until OnNavigatingFrom sees a Back navigation.
            Messenger.Default.Register<UpdateSelectedGroupMessage>(
                this, async msg => await UpdateSelectedGroup());
        }

        #endregion ctor

        #region Event impl

        public override async Task OnNavigatedTo(object parameter, NavigationModeShared mode)
        {
            // Groups are rebuilt only on forward navigation; a parameter that is not a Pack falls
            // back to the Originals pack.
            if (mode != NavigationModeShared.Back)
            {
                Pack pack = Pack.Originals;

                if (parameter is Pack)
                {
                    pack = (Pack) parameter;
                }

                PackName = pack.GetPackName(Strings);
                InitializeGroupNames();
                Groups = await GetLevels(pack);
                SavedLevel lastPlayed = await Settings.GetLastPlayedLevel();

                // Falls back to the first group when nothing was played or the last played group
                // lies outside this pack; with no groups at all SelectedGroup becomes null.
                if (lastPlayed != null)
                {
                    GroupViewModel found = Groups.Where(x => x.Id == lastPlayed.Group).FirstOrDefault();

                    if (found != null)
                    {
                        SelectedGroup = found;
                    }
                    else
                    {
                        SelectedGroup = Groups.FirstOrDefault();
                    }
                }
                else
                {
                    SelectedGroup = Groups.FirstOrDefault();
                }
            }

            if (mode == NavigationModeShared.Back)
            {
                _flipTileService.ReStartFlipping();

                foreach (GroupViewModel group in Groups)
                {
                    foreach (LevelViewModel vm in group.Levels)
                    {
                        // Thumbnail reads are started without awaiting, so this method returns
                        // before they finish.
                        vm.Model.ReadThumbnailAsync();
                    }
                }
            }
        }

        public override async Task OnNavigatingFrom(object parameter, NavigationModeShared mode)
        {
            // Leaving by Back drops the groups and the message registration; any other departure
            // keeps both for the return trip. Flipping stops in both cases.
            if (mode == NavigationModeShared.Back)
            {
                Groups = null;
                Messenger.Default.Unregister<UpdateSelectedGroupMessage>(this);
            }

            _flipTileService.StopFlipping();
        }

        #endregion Event impl

        #region Private methods

        private void InitializeGroupNames()
        {
            // Group ids used by GetLevels must be keys here, 0 to 18, or the title lookup throws
            // KeyNotFoundException.
            if (_groupNames != null)
            {
                return;
            }

            _groupNames = new Dictionary<int, string>();
            _groupNames.Add(0, "*NO NAME*");
            _groupNames.Add(1, Strings.GroupNameTheBeginning);
            _groupNames.Add(2, Strings.GroupNameAceOfSpades);
            _groupNames.Add(3, Strings.GroupNameThreeOClock);
            _groupNames.Add(4, Strings.GroupNameFruitsVegetables);
            _groupNames.Add(5, Strings.GroupNameAnimals);
            _groupNames.Add(6, Strings.GroupNameWhereWeLive);
            _groupNames.Add(7, Strings.GroupNameStuff);
            _groupNames.Add(8, Strings.GroupNameSpace);
            _groupNames.Add(9, Strings.GroupNameLetters);
            _groupNames.Add(10, Strings.GroupNameNumbers);
            _groupNames.Add(11, Strings.GroupNameEatDrink);
            _groupNames.Add(12, Strings.GroupNameTransport);
            _groupNames.Add(13, Strings.GroupNameMonuments);
            _groupNames.Add(14, Strings.GroupNameExtreme1);
            _groupNames.Add(15, Strings.GroupNameExtreme2);
            _groupNames.Add(16, Strings.GroupNameExtreme3);
            _groupNames.Add(17, Strings.GroupNameExtreme4);
            _groupNames.Add(18, Strings.GroupNameExtreme5);
        }

        /// <summary>
        /// Returns groups in the order their first level appears in the saved list, each holding
        /// its levels in saved order.
        /// </summary>
        private async Task<IEnumerable<GroupViewModel>> GetLevels(Pack pack)
        {
            var groupVMs = new List<GroupViewModel>();

            #region Load Levels

            List<SavedLevel> savedLevels = await LevelService.LoadLevels();

            #endregion Load Levels

            #region Get Levels pack bounds

            Tuple<int, int> bounds = pack.GetPackBounds();

            // A pack without bounds gets an empty group list.
            if (bounds == null)
            {
                return groupVMs;
            }

            #endregion Get Levels pack bounds

            // Both bounds are inclusive: bounds (1, 5) keep groups 1 through 5.
            List<IGrouping<int, SavedLevel>> groups = (from x in savedLevels.Where(x => x.Group >= bounds.Item1 && x.Group <= bounds.Item2).ToList()
                                                       group x by x.Group).ToList();

            // Shared across all groups, so the last level of one group links through Next to the
            // first level of the following group.
            Level lastLevel = null;

            foreach (var savedLevelGroup in groups)
            {
                var levels = new List<LevelViewModel>();
                int group = savedLevelGroup.First().Group;

                foreach (var savedLevel in savedLevelGroup)
                {
                    Level toAdd = new Level(savedLevel, pack);

                    if (lastLevel != null)
                    {
                        lastLevel.Next = toAdd;
                    }

                    lastLevel = toAdd;

                    // Only a true flag is copied; otherwise the Level keeps whatever its
                    // constructor set.
                    if (savedLevel.IsUnLocked)
                    {
                        toAdd.IsUnLocked = savedLevel.IsUnLocked;
                    }

                    var toAddVM = new LevelViewModel();
                    // Each level is restored in turn before the next one is created, so loading
                    // time grows with the pack size.
                    await toAddVM.Initialize(toAdd);
                    levels.Add(toAddVM);
                }

                groupVMs.Add(new GroupViewModel
                {
                    Id = group,
                    Levels = levels,
                    Title = _groupNames[group]
                });
            }

            return groupVMs;
        }

        /// <summary>
        /// Unlike OnNavigatedTo, this leaves the current selection untouched when no last played
        /// level exists or its group is not shown.
        /// </summary>
        private async Task UpdateSelectedGroup()
        {
            SavedLevel lastPlayed = await Settings.GetLastPlayedLevel();

            if (lastPlayed != null)
            {
                GroupViewModel found = Groups.Where(x => x.Id == lastPlayed.Group).FirstOrDefault();

                if (found != null)
                {
                    SelectedGroup = found;
                }
            }
        }

        #endregion Private methods
    }
}
