using System;

namespace ReDraw.Shared.Tools
{
    /// <summary>
    /// Runs the action once after the delay, as the first tick of an IntervalTimer. Dispose cancels it.
    /// </summary>
    public class Timer : IDisposable
    {
        private readonly IntervalTimer _timer;

        public Timer(TimeSpan delay, Action action)
        {
            _timer = new IntervalTimer(delay, () =>
            {
                Dispose();
                action();
            });
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
