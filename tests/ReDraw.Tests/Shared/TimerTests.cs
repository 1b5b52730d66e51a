/*
 * Checks that IntervalTimer and the one-shot Timer deliver callbacks through the
 * SynchronizationContext current when each timer is made. A queueing context holds the posts and
 * the test runs them by hand. The old context is restored right after construction, so posts reach
 * the queue only if the timers kept the context. The test also checks that Pause and Dispose stop
 * ticks, including ones already queued.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using ReDraw.Shared.Tools;
using Xunit;

namespace ReDraw.Tests.Shared
{
    public class TimerTests
    {
        /// <summary>
        /// Post only queues the callback with its state; nothing runs until the test takes it from
        /// Posted and calls it.
        /// </summary>
        private class QueueContext : SynchronizationContext
        {
            public readonly BlockingCollection<Action> Posted = new BlockingCollection<Action>();
            public override void Post(SendOrPostCallback d, object state) => Posted.Add(() => d(state));
        }

        [Fact]
        public void TicksArePostedToTheContextCurrentWhenMadeAndStopWhenPausedOrDisposed()
        {
            var context = new QueueContext();
            var old = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(context);
            int ticks = 0, shots = 0;
            var interval = new IntervalTimer(TimeSpan.FromMilliseconds(20), () => ticks++);
            var once = new ReDraw.Shared.Tools.Timer(TimeSpan.FromMilliseconds(20), () => shots++);
            SynchronizationContext.SetSynchronizationContext(old);

            Assert.True(context.Posted.TryTake(out var first, 5000));
            // After 100 ms the counters are still zero, so no callback ran outside the queue.
            Thread.Sleep(100);
            Assert.Equal(0, ticks + shots);
            first();
            while ((shots == 0 || ticks < 2) && context.Posted.TryTake(out var a, 5000)) a();
            Assert.Equal(1, shots);

            interval.Pause();
            var paused = ticks;
            while (context.Posted.TryTake(out var a, 100)) a();
            Assert.Equal(paused, ticks);
            interval.Resume();
            Assert.True(context.Posted.TryTake(out var next, 2000));
            // Disposed after the next post is already queued, so running it afterwards must not
            // count a tick.
            interval.Dispose();
            next();
            Assert.Equal(paused, ticks);
        }
    }
}
