using System.IO;
using System.Threading.Tasks;

namespace ReDraw.Shared.Services
{
    /// <summary>
    /// The app's files (thumbnails), in the settings' data folder.
    /// </summary>
    public class ContentService : IContentService
    {
        public Task SaveFile(string fileName, byte[] bytes)
        {
            Directory.CreateDirectory(SettingsService.DataFolder);
            File.WriteAllBytes(Path.Combine(SettingsService.DataFolder, fileName), bytes);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Null when the file is missing.
        /// </summary>
        public Task<byte[]> ReadFile(string fileName)
        {
            var path = Path.Combine(SettingsService.DataFolder, fileName);
            return Task.FromResult(File.Exists(path) ? File.ReadAllBytes(path) : null);
        }
    }
}
