/*
 * Persistence contract: a generic typed get and save by string key, plus typed accessors for
 * audio, tilt, tutorial progress, finished packs, last level, stroke colour, language and
 * difficulty. SettingsService returns the type's default from Get when nothing is stored under the
 * key, so callers ask for nullable types to tell a missing value apart.
 */
using System.Drawing;
using System.Threading.Tasks;
using ReDraw.Shared.Models;

namespace ReDraw.Shared.Services
{
    public interface ISettingsService
    {
        Task<T> Get<T>(string key);
        Task Save<T>(string key, T value);

        Task<bool> GetIsMusicOn();
        Task SetIsMusicOn(bool value);
        Task<bool> GetIsEffectsOn();
        Task SetIsEffectsOn(bool value);
        Task<bool> GetIsTiltEnabled();
        Task SetIsTiltEnabled(bool value);
        Task<bool> GetHasStartedGame();
        Task SetHasStartedGame(bool value);
        Task<bool> GetHasDrawn();
        Task SetHasDrawn(bool value);
        Task<bool> GetHasCalculated();
        Task SetHasCalculated(bool value);
        Task<bool> GetPackFinished(string packId);
        Task SetPackFinished(string packId, bool value);
        Task<SavedLevel> GetLastPlayedLevel();
        Task SetLastPlayedLevel(SavedLevel level);
        Task<Color> GetUserStrokeColor();
        Task SetUserStrokeColor(Color color);
        Task<Language> GetLanguage();
        Task SetLanguage(Language language);
        Task<Difficulty> GetGameDifficulty();
    }
}
