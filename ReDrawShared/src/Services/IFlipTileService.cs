/*
 * Two parameterless commands to restart or stop the flipping tile.
 */
namespace ReDraw.Shared.Services
{
    public interface IFlipTileService
    {
        void ReStartFlipping();
        void StopFlipping();
    }
}
