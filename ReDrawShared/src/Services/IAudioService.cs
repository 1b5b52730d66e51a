/*
 * Audio contract with an asynchronous sound setup, and play and stop per Effect.
 */
using System.Threading.Tasks;

namespace ReDraw.Shared.Services
{
    public interface IAudioService
    {
        Task InitSound();
        void Play(Effect effect);
        void Stop(Effect effect);
    }
}
