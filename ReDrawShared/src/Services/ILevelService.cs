/*
 * Supplies the key prefix for level title strings and loads all stored levels asynchronously.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ReDraw.Shared.Models;

namespace ReDraw.Shared.Services
{
    public interface ILevelService
    {
        string LevelResourcePreKey { get; }

        Task<List<SavedLevel>> LoadLevels();
    }
}
