// Stand-in for Android.OS: Bundle, Build, and the main Looper with its Handler (the device's one UI thread).
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        internal Bundle() { }
        internal Bundle(Bundle other) { foreach (var kv in other.Values) Values[kv.Key] = kv.Value; }

        internal object Get(string key) => Values.TryGetValue(key, out var v) ? v : null;
        public bool ContainsKey(string key) => Values.ContainsKey(key);
        public string GetString(string key) => Get(key) as string;
    }

    public enum BuildVersionCodes
    {
        O = 26,
        P = 28
    }

    public static class Build
    {
        public static string Model => "Device";
        public static string Manufacturer => "Device";

        public static class VERSION
        {
            /// <summary>
            /// SdkInt and Release are fixed values in this stub, while on Android they report the
            /// running device's API level and version string.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
            public static string Release => "9";
        }
    }

    /// <summary>The message loop of the device's UI thread: posted work, due times, idle detection.</summary>
    public sealed class Looper : Java.Lang.Object
    {
        sealed class Message { public long Due; public long Seq; public Action Action; public bool Background; }

        readonly object _lock = new object();
        readonly List<Message> _queue = new List<Message>();
        long _seq;
        long _lastActivity;
        bool _running;
        int _operations;
        bool _quit;

        public static Looper MainLooper { get; private set; }

        /// <summary>
        /// Only the main looper is found in this stub, so any other thread gets null, whereas on
        /// Android a thread that has prepared its own looper gets that looper.
        /// </summary>
        public static Looper MyLooper() => MainLooper != null && Thread.CurrentThread == MainLooper.Thread ? MainLooper : null;

        internal Thread Thread { get; private set; }

        internal static long Now => Environment.TickCount64;

        internal static Looper PrepareMainLooper()
        {
            MainLooper = new Looper { Thread = Thread.CurrentThread };
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(MainLooper));
            return MainLooper;
        }

        /// <summary>Posts work; background work (animation frames) does not keep the device busy.</summary>
        internal void Post(Action action, long delayMillis = 0, bool background = false)
        {
            lock (_lock)
            {
                if (_quit) return;
                _queue.Add(new Message { Due = Now + delayMillis, Seq = _seq++, Action = action, Background = background });
                if (!background && delayMillis == 0) _lastActivity = Now;
                Monitor.PulseAll(_lock);
            }
        }

        /// <summary>Runs messages on the calling (main) thread until Quit.</summary>
        internal void Loop(Action<Exception> onError)
        {
            while (true)
            {
                Message next = null;
                lock (_lock)
                {
                    while (next == null)
                    {
                        if (_quit) return;
                        var now = Now;
                        Message first = null;
                        foreach (var m in _queue)
                            if (first == null || m.Due < first.Due || (m.Due == first.Due && m.Seq < first.Seq)) first = m;
                        if (first != null && first.Due <= now)
                        {
                            _queue.Remove(first);
                            next = first;
                            _running = true;
                        }
                        else
                            Monitor.Wait(_lock, first == null ? 50 : (int)Math.Min(50, first.Due - now));
                    }
                }
                try { next.Action(); }
                catch (Exception e) { onError(e); }
                lock (_lock)
                {
                    _running = false;
                    if (!next.Background) _lastActivity = Now;
                }
            }
        }

        /// <summary>True when nothing runs, nothing is due, and nothing was posted for the settle time.</summary>
        internal bool IsIdle(long settleMillis)
        {
            lock (_lock)
            {
                if (_running) return false;
                var now = Now;
                foreach (var m in _queue)
                    if (m.Due <= now && !m.Background) return false;
                // An async void handler still running (say, scoring on the thread pool) keeps the device busy, for a while at most:
                // one that awaits the player (an open dialog) must not hold it.
                return now - _lastActivity >= (_operations > 0 ? Math.Max(settleMillis, 1000) : settleMillis);
            }
        }

        internal void Operation(int change)
        {
            lock (_lock) { _operations += change; _lastActivity = Now; }
        }

        internal void Quit()
        {
            lock (_lock) { _quit = true; _queue.Clear(); Monitor.PulseAll(_lock); }
            if (MainLooper == this) MainLooper = null;
        }
    }

    internal sealed class LooperSynchronizationContext : SynchronizationContext
    {
        readonly Looper _looper;
        public LooperSynchronizationContext(Looper looper) { _looper = looper; }
        public override void Post(SendOrPostCallback d, object state) => _looper.Post(() => d(state));
        public override void OperationStarted() => _looper.Operation(1);
        public override void OperationCompleted() => _looper.Operation(-1);
        public override void Send(SendOrPostCallback d, object state)
        {
            if (Thread.CurrentThread == _looper.Thread) { d(state); return; }
            using (var done = new ManualResetEventSlim())
            {
                _looper.Post(() => { try { d(state); } finally { done.Set(); } });
                done.Wait();
            }
        }
        public override SynchronizationContext CreateCopy() => this;
    }

    public class Handler : Java.Lang.Object
    {
        readonly Looper _looper;

        public Handler(Looper looper) { _looper = looper; }

        /// <summary>
        /// With a null looper, Post returns false in this stub, whereas Android's Handler
        /// constructor rejects a null looper by throwing.
        /// </summary>
        public bool Post(Action action) { _looper?.Post(action); return _looper != null; }
        public bool Post(Java.Lang.IRunnable runnable) => Post(runnable.Run);
    }
}
