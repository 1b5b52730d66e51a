using System;
using System.Threading.Tasks;

namespace ReDraw.Shared.Services
{
    public interface IUICaller
    {
        void Run(Action action);
        Task RunAsync(Action action);
        Task<T> RunAsync<T>(Func<T> function);
    }
}
