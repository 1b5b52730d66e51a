using System.Collections.Generic;
using System.Threading.Tasks;
using ReDraw.Shared.Data;
using ReDraw.Shared.Models;

namespace ReDraw.Shared.Services
{
    public class LevelService : ILevelService
    {
        /// <summary>
        /// Start of a level's title key in the strings: the prefix plus the title with '_' for '-'.
        /// </summary>
        public string LevelResourcePreKey => "_Level_";

        /// <summary>
        /// Every level, in group order, read fresh from the embedded levels data.
        /// </summary>
        public Task<List<SavedLevel>> LoadLevels()
        {
            return Task.FromResult(LevelsData.Read());
        }
    }
}
