using System;
using System.Collections.Generic;
using System.Threading;

namespace ReDraw.Shared.Tools
{
    /// <summary>
    /// Runs the action every interval, on the SynchronizationContext current when it was made (the
    /// thread pool when there was none), until disposed. Pause stops the ticks; Resume starts a
    /// full interval again.
    /// </summary>
    public class IntervalTimer : IDisposable
    {
        // Keeps running timers alive; an unreferenced System.Threading.Timer can be collected.
        private static readonly HashSet<IntervalTimer> _running = new HashSet<IntervalTimer>();

        private readonly System.Threading.Timer _timer;
        private readonly TimeSpan _interval;
        private volatile bool _disposed;
        private volatile bool _paused;

        public IntervalTimer(TimeSpan interval, Action action)
        {
            var context = SynchronizationContext.Current ?? new SynchronizationContext();
            _interval = interval;

            lock (_running)
            {
                _running.Add(this);
            }

            _timer = new System.Threading.Timer(_ => context.Post(s =>
            {
                if (!_disposed && !_paused)
                {
                    action();
                }
            }, null), null, interval, interval);
        }

        public void Pause()
        {
            _paused = true;

            if (!_disposed)
            {
                _timer.Change(Timeout.Infinite, Timeout.Infinite);
            }
        }

        public void Resume()
        {
            _paused = false;

            if (!_disposed)
            {
                _timer.Change(_interval, _interval);
            }
        }

        public void Dispose()
        {
            _disposed = true;
            _timer.Dispose();

            lock (_running)
            {
                _running.Remove(this);
            }
        }
    }
}
