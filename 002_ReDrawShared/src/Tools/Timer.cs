using System;
using System.Collections.Generic;
using System.Threading;

namespace ReDraw.Shared.Tools
{
    /// <summary>
    /// Runs the action once after the delay, on the SynchronizationContext current when it was
    /// made (the thread pool when there was none). Dispose cancels it.
    /// </summary>
    public class Timer : IDisposable
    {
        // Keeps pending timers alive; an unreferenced System.Threading.Timer can be collected.
        private static readonly HashSet<Timer> _pending = new HashSet<Timer>();

        private readonly System.Threading.Timer _timer;
        private volatile bool _disposed;

        public Timer(TimeSpan delay, Action action)
        {
            var context = SynchronizationContext.Current;

            lock (_pending)
            {
                _pending.Add(this);
            }

            _timer = new System.Threading.Timer(_ =>
            {
                SendOrPostCallback tick = s =>
                {
                    if (!_disposed)
                    {
                        Dispose();
                        action();
                    }
                };

                if (context != null)
                {
                    context.Post(tick, null);
                }
                else
                {
                    tick(null);
                }
            }, null, delay, Timeout.InfiniteTimeSpan);
        }

        public void Dispose()
        {
            _disposed = true;
            _timer.Dispose();

            lock (_pending)
            {
                _pending.Remove(this);
            }
        }
    }
}
