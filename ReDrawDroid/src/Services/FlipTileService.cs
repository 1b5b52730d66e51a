using ReDraw.Shared.Services;

namespace ReDraw.Droid.Services
{
    // Android has no live tiles to flip, so both calls do nothing.
    public class FlipTileService : IFlipTileService
    {
        public void ReStartFlipping()
        {
        }

        public void StopFlipping()
        {
        }
    }
}
