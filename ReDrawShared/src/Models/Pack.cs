/*
 * The four level packs; PackExtensions and PackIds map each one to names and ids.
 */
namespace ReDraw.Shared.Models
{
    public enum Pack
    {
        Originals,
        Learn,
        Second,
        Extreme
    }
}
