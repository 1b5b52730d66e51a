/*
 * Saves and reads whole files as byte arrays by file name, asynchronously.
 */
using System.Threading.Tasks;

namespace ReDraw.Shared.Services
{
    public interface IContentService
    {
        Task SaveFile(string fileName, byte[] bytes);
        Task<byte[]> ReadFile(string fileName);
    }
}
