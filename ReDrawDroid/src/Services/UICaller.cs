using System;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using ReDraw.Shared.Services;

namespace ReDraw.Droid.Services
{
    /// <summary>
    /// Posts work to the Android main thread. Run(Action) returns before the work has run; the
    /// forms with a result wait for it.
    /// </summary>
    public class UICaller : IUICaller
    {
        public void Run(Action action)
        {
            // The handler is bound to the main looper, so the action runs on the UI thread
            // whichever thread calls this.
            using (Handler h = new Handler(Looper.MainLooper))
            {
                h.Post(() =>
                {
                    action?.Invoke();
                });
            }
        }

        public T Run<T>(Runnable<T> genericRunnable)
        {
            // On the main thread the function runs at once; another thread waits until the post has
            // run it.
            if (Looper.MyLooper() == Looper.MainLooper)
            {
                genericRunnable.Run();
                return genericRunnable.ReturnValue;
            }

            using (Handler h = new Handler(Looper.MainLooper))
            {
                h.Post(genericRunnable);
            }
            genericRunnable.Done.Wait();
            return genericRunnable.ReturnValue;
        }

        public async Task RunAsync(Action action)
        {
            Run(action);
        }

        public async Task<T> RunAsync<T>(Func<T> function)
        {
            return this.Run(new Runnable<T>
            {
                Func = function
            });
        }
    }

    /// <summary>
    /// Carries a function to the main thread; ReturnValue stays default until Run has executed
    /// there, which sets Done.
    /// </summary>
    public class Runnable<T> : Java.Lang.Object, Java.Lang.IRunnable
    {
        public T ReturnValue { get; private set; }
        public Func<T> Func { get; set; }
        internal ManualResetEventSlim Done { get; } = new ManualResetEventSlim();

        public void Run()
        {
            if (Func != null)
            {
                ReturnValue = Func();
            }
            Done.Set();
        }
    }
}
