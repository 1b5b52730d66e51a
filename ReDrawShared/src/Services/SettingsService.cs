using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ReDraw.Shared.Models;
using ReDraw.Shared.Tools;

namespace ReDraw.Shared.Services
{
    /// <summary>
    /// Keeps each value as JSON in its own file, "key.json", under LocalApplicationData/ReDraw.
    /// One lock serves every instance, since levels save from the thread pool.
    /// </summary>
    public class SettingsService : ISettingsService
    {
        private static readonly object _lock = new object();

        public static string DataFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "ReDraw");

        /// <summary>
        /// The stored value, or the type's default (null) when nothing is stored.
        /// </summary>
        public Task<T> Get<T>(string key)
        {
            var path = Path.Combine(DataFolder, key + ".json");

            lock (_lock)
            {
                return Task.FromResult(File.Exists(path) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(path)) : default(T));
            }
        }

        public Task Save<T>(string key, T value)
        {
            lock (_lock)
            {
                Directory.CreateDirectory(DataFolder);
                File.WriteAllText(Path.Combine(DataFolder, key + ".json"), JsonConvert.SerializeObject(value));
            }

            return Task.CompletedTask;
        }

        public async Task<bool> GetIsMusicOn() => await Get<bool?>("IsMusicOn") ?? true;
        public Task SetIsMusicOn(bool value) => Save("IsMusicOn", value);

        public async Task<bool> GetIsEffectsOn() => await Get<bool?>("IsEffectsOn") ?? true;
        public Task SetIsEffectsOn(bool value) => Save("IsEffectsOn", value);

        public async Task<bool> GetIsTiltEnabled() => await Get<bool?>("IsTiltEnabled") ?? true;
        public Task SetIsTiltEnabled(bool value) => Save("IsTiltEnabled", value);

        public async Task<bool> GetHasStartedGame() => await Get<bool?>("HasStartedGame") ?? false;
        public Task SetHasStartedGame(bool value) => Save("HasStartedGame", value);

        public async Task<bool> GetHasDrawn() => await Get<bool?>("HasDrawn") ?? false;
        public Task SetHasDrawn(bool value) => Save("HasDrawn", value);

        public async Task<bool> GetHasCalculated() => await Get<bool?>("HasCalculated") ?? false;
        public Task SetHasCalculated(bool value) => Save("HasCalculated", value);

        public async Task<bool> GetPackFinished(string packId) => await Get<bool?>("PackFinished_" + packId) ?? false;
        public Task SetPackFinished(string packId, bool value) => Save("PackFinished_" + packId, value);

        public Task<SavedLevel> GetLastPlayedLevel() => Get<SavedLevel>("LastPlayedLevel");
        public Task SetLastPlayedLevel(SavedLevel level) => Save("LastPlayedLevel", level);

        /// <summary>
        /// Stored as "#AARRGGBB"; white until one is chosen.
        /// </summary>
        public async Task<Color> GetUserStrokeColor() => (await Get<string>("UserStrokeColor") ?? "#FFFFFFFF").StringToColor();
        public Task SetUserStrokeColor(Color color) => Save("UserStrokeColor", $"#{color.ToArgb():X8}");

        /// <summary>
        /// The stored language, else the device's when supported, else English.
        /// </summary>
        public async Task<Language> GetLanguage()
        {
            var locale = await Get<string>("Language") ?? CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            return Language.Supported.FirstOrDefault(x => x.Locale == locale) ?? Language.Supported[0];
        }

        public Task SetLanguage(Language language) => Save("Language", language.Locale);

        /// <summary>
        /// The game's one difficulty: 60% after penalties passes, so a careful trace passes and a
        /// scribble fails.
        /// </summary>
        public Task<Difficulty> GetGameDifficulty() => Task.FromResult(new Difficulty { Limit = 60, Penalty = true });
    }
}
