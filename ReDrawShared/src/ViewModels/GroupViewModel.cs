/*
 * Holds one titled group of level view models for a list. A tapped item is resolved by its
 * position in Levels and played only when its Level is unlocked, so locked entries ignore taps.
 */
using System.Linq;
using System.Collections.Generic;
using ReDraw.Shared.Models;
using ReDraw.Shared.Mvvm;
using ReDraw.Shared.Services;

namespace ReDraw.Shared.ViewModels
{
    public class GroupViewModel : VMBase
    {
        private string _Title;
        private IEnumerable<LevelViewModel> _Levels;

        public string Title
        {
            get { return _Title; }
            set { Set(ref _Title, value); }
        }

        public int Id { get; set; }

        public IEnumerable<LevelViewModel> Levels
        {
            get { return _Levels; }
            set { Set(ref _Levels, value); }
        }

        public void HandleLevelItemClick(object vm, object e)
        {
            // The event args are read through dynamic, so whatever type arrives must expose
            // Position at run time or binding fails there.
            int index = ((dynamic) e).Position;
            LevelViewModel selectedLevel = Levels.ElementAtOrDefault(index);
            if (selectedLevel.Model.IsUnLocked)
            {
                // PlayLevel returns a Task that is not awaited here, so this handler returns
                // before navigation finishes.
                selectedLevel.PlayLevel();
            }
        }
    }
}
