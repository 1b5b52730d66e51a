/*
 * One asynchronous call that may prompt the player to rate the game.
 */
using System.Threading.Tasks;

namespace ReDraw.Shared.Services
{
    public interface IRatingService
    {
        Task RateApp();
    }
}
