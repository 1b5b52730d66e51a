// The device: runs the app on one UI thread with a main looper, keeps the task (activity stack), dialogs and notifications, and takes commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Device
{
    public sealed class Phone
    {
        /// <summary>
        /// Every activity and dialog is laid out at this one portrait size, with no rotation or
        /// other configuration change as on a real device.
        /// </summary>
        public const int ScreenWidth = 1080, ScreenHeight = 1920;
        const int SettleMillis = 100;

        internal static Phone Current { get; private set; }

        readonly List<Activity> _task = new List<Activity>();
        readonly List<Dialog> _dialogs = new List<Dialog>();
        readonly SortedDictionary<int, Notification> _notifications = new SortedDictionary<int, Notification>();
        readonly List<Exception> _errors = new List<Exception>();
        readonly Thread _thread;
        Looper _looper;
        bool _layoutRequested;

        internal AppResources Resources { get; }
        internal Type LauncherType { get; }

        /// <summary>Exceptions the app let escape on the UI thread (each also printed as "crash: ...").</summary>
        public IReadOnlyList<Exception> Errors { get { lock (_errors) return _errors.ToArray(); } }

        /// <summary>True once the last activity of the task has finished.</summary>
        public bool Closed => _task.Count == 0;

        Phone(Assembly app)
        {
            Resources = new AppResources(app);
            LauncherType = app.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new InvalidOperationException("the app has no MainLauncher activity");
            using (var ready = new ManualResetEventSlim())
            {
                _thread = new Thread(() =>
                {
                    _looper = Looper.PrepareMainLooper();
                    ready.Set();
                    _looper.Loop(Crash);
                }) { IsBackground = true, Name = "main" };
                _thread.Start();
                ready.Wait();
            }
        }

        /// <summary>Builds the [Application] class, calls OnCreate, starts the MainLauncher activity and runs until idle.</summary>
        public static Phone Start(Assembly appAssembly, IDictionary<string, string> extras = null)
        {
            Current?.Quit();
            var phone = Current = new Phone(appAssembly);
            phone.Invoke(() =>
            {
                var type = appAssembly.GetTypes().First(t => t.GetCustomAttribute<ApplicationAttribute>() != null);
                var app = (Application)Activator.CreateInstance(type, IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer);
                Application.Context = app;
                app.OnCreate();
                var intent = app.PackageManager.GetLaunchIntentForPackage(app.PackageName);
                foreach (var kv in extras ?? new Dictionary<string, string>()) intent.PutExtra(kv.Key, kv.Value);
                app.StartActivity(intent);
            });
            phone.WaitIdle();
            return phone;
        }

        /// <summary>Runs one device command, then the looper until idle; returns the screen.</summary>
        public string Run(string command)
        {
            var parts = command.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return Screen();
            string Arg(int i) => parts.Length > i ? parts[i] : throw new ArgumentException("missing argument: " + command);
            switch (parts[0])
            {
                case "screen": break;
                case "tap": Invoke(() => Find(Arg(1)).PerformClick()); break;
                case "item": Invoke(() => Item(Find<AdapterView>(Arg(1)), int.Parse(Arg(2)))); break;
                case "select": Invoke(() => Select(Find<Spinner>(Arg(1)), int.Parse(Arg(2)))); break;
                case "page": Invoke(() => Page(Find(Arg(1)), int.Parse(Arg(2)))); break;
                case "check": Invoke(() => Find<CompoundButton>(Arg(1)).Checked = Arg(2) == "on"); break;
                case "draw": Draw(Arg(1), parts.Skip(2).ToArray()); break;
                case "back": Invoke(Back); break;
                case "button": Invoke(() => TopDialog().Click(Arg(1) == "positive" ? -1 : Arg(1) == "negative" ? -2 : -3)); break;
                case "cancel": Invoke(() => TopDialog().Cancel()); break;
                case "notification": Invoke(() => OpenNotification(int.Parse(Arg(1)))); break;
                case "wait": Thread.Sleep(TimeSpan.FromSeconds(double.Parse(Arg(1), CultureInfo.InvariantCulture))); break;
                case "snap": Invoke(() => Snap(Find(Arg(1)), Arg(2))); break;
                case "quit": Quit(); return string.Empty;
                default: throw new ArgumentException("unknown command: " + parts[0]);
            }
            WaitIdle();
            return Screen();
        }

        public string Screen() => Invoke(() =>
        {
            var top = _task.LastOrDefault();
            if (top != null) LayoutPass.Run(top.Content, ScreenWidth, ScreenHeight);
            return ScreenPrinter.Print(top, _dialogs);
        });

        /// <summary>Closes the app and stops the UI thread, so another phone can start in this process.</summary>
        public void Quit()
        {
            if (Current != this) return;
            Invoke(() =>
            {
                foreach (var d in _dialogs.ToArray()) d.Dismiss();
                for (var i = _task.Count - 1; i >= 0; i--)
                {
                    var a = _task[i];
                    a.IsFinishing = true;
                    if (a.State == Activity.LifeState.Resumed) a.PerformPause();
                    if (a.State == Activity.LifeState.Paused || a.State == Activity.LifeState.Started) a.PerformStop();
                    a.PerformDestroy();
                }
                _task.Clear();
            });
            _looper.Quit();
            _thread.Join(2000);
            Application.Context = null;
            Current = null;
        }

        #region looper

        void Crash(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            lock (_errors) _errors.Add(e);
            DeviceOutput.Print("crash: " + e.GetType().Name + ": " + e.Message);
            Console.Error.WriteLine(e);
        }

        void WaitIdle()
        {
            while (!_looper.IsIdle(SettleMillis)) Thread.Sleep(10);
        }

        /// <summary>Runs on the UI thread and waits for it; an exception the action throws is thrown here.</summary>
        T Invoke<T>(Func<T> func)
        {
            if (Thread.CurrentThread == _thread) return func();
            T result = default;
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                _looper.Post(() =>
                {
                    try { result = func(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            while (error is TargetInvocationException && error.InnerException != null) error = error.InnerException;
            if (error != null) throw error is ArgumentException ? error : new InvalidOperationException(error.Message, error);
            return result;
        }

        void Invoke(Action action) => Invoke(() => { action(); return 0; });

        #endregion

        #region task

        Activity Top => _task.LastOrDefault();

        internal void StartActivity(Intent intent)
        {
            if (intent.Component == null)
            {
                // An intent that names no component, which Android would resolve to an activity of
                // another app such as a mail client, is only printed as an "intent:" line here; no
                // activity starts and no lifecycle state changes.
                PrintForeignIntent(intent);
                return;
            }
            _looper.Post(() => Launch(intent));
        }

        void PrintForeignIntent(Intent intent)
        {
            var line = "intent: " + intent.Action?.Replace("android.intent.action.", "") + " " + intent.Data;
            var to = intent.GetStringArrayExtra(Intent.ExtraEmail);
            if (to != null) line += " to=" + string.Join(",", to);
            if (intent.GetStringExtra(Intent.ExtraSubject) != null) line += " subject=" + intent.GetStringExtra(Intent.ExtraSubject);
            if (intent.GetStringExtra(Intent.ExtraText) != null) line += " text=" + intent.GetStringExtra(Intent.ExtraText).Replace("\n", "\\n");
            DeviceOutput.Print(line);
        }

        void Launch(Intent intent)
        {
            var previous = Top;
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            if (previous?.State == Activity.LifeState.Resumed) previous.PerformPause();
            _task.Add(activity);
            activity.PerformCreate();
            if (!activity.IsFinishing)
            {
                activity.PerformStart();
                Layout(activity);
                activity.PerformResume();
            }
            if (previous != null && previous.State == Activity.LifeState.Paused)
            {
                previous.PerformStop();
                if (previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true) previous.Finish();
            }
        }

        internal void FinishActivity(Activity activity) => _looper.Post(() =>
        {
            if (activity.State == Activity.LifeState.Destroyed) return;
            var wasTop = Top == activity;
            if (activity.State == Activity.LifeState.Resumed) activity.PerformPause();
            _task.Remove(activity);
            if (wasTop && Top != null)
            {
                if (Top.State == Activity.LifeState.Stopped) Top.PerformStart();
                Top.PerformResume();
            }
            if (activity.State == Activity.LifeState.Paused || activity.State == Activity.LifeState.Started) activity.PerformStop();
            activity.PerformDestroy();
            foreach (var d in _dialogs.Where(d => d.Context == activity).ToArray()) d.Dismiss();
            if (_task.Count == 0) DeviceOutput.Print("app closed");
        });

        void Back()
        {
            if (_dialogs.Count > 0) _dialogs.Last().Cancel();
            else Top?.OnBackPressed();
        }

        #endregion

        #region views, dialogs, notifications

        internal void Layout(Activity activity) => LayoutPass.Run(activity.Content, ScreenWidth, ScreenHeight);

        internal void RequestLayout()
        {
            if (_layoutRequested || _looper == null) return;
            _layoutRequested = true;
            _looper.Post(() =>
            {
                _layoutRequested = false;
                if (Top != null) Layout(Top);
            });
        }

        internal void ShowDialog(Dialog dialog)
        {
            if (!_dialogs.Contains(dialog)) _dialogs.Add(dialog);
        }

        internal void CloseDialog(Dialog dialog) => _dialogs.Remove(dialog);

        Dialog TopDialog() => _dialogs.LastOrDefault() ?? throw new ArgumentException("no dialog is open");

        internal void Notify(int id, Notification notification)
        {
            _notifications[id] = notification;
            DeviceOutput.Print("notification " + id + ": " + notification.Title + " | " + notification.Text);
        }

        void OpenNotification(int id)
        {
            if (!_notifications.TryGetValue(id, out var n)) throw new ArgumentException("no notification " + id);
            if (n.AutoCancel) _notifications.Remove(id);
            if (n.ContentIntent != null) StartActivity(n.ContentIntent.Intent);
        }

        /// <summary>The visible view with this id name: open dialogs first, then the top activity.</summary>
        View Find(string name)
        {
            var id = Resources.GetIdentifier(name, "id");
            var roots = _dialogs.AsEnumerable().Reverse().Select(d => d.ContentView).Append(Top?.Content);
            var view = roots.Where(r => r != null).Select(r => FindVisible(r, id)).FirstOrDefault(v => v != null);
            return view ?? throw new ArgumentException("no visible view " + name);
        }

        T Find<T>(string name) where T : View => Find(name) as T ?? throw new ArgumentException(name + " is not a " + typeof(T).Name);

        internal static View FindVisible(View view, int id)
        {
            if (view.Visibility != ViewStates.Visible) return null;
            if (id != 0 && view.Id == id) return view;
            foreach (var child in ScreenPrinter.VisibleChildren(view))
            {
                var found = FindVisible(child, id);
                if (found != null) return found;
            }
            return null;
        }

        static void Item(AdapterView list, int position)
        {
            var view = list.GetChildAt(position) ?? throw new ArgumentException("no item " + position);
            if (view.HasClickHandlers) view.PerformClick();
            else list.RaiseItemClick(position);
        }

        static void Select(Spinner spinner, int position)
        {
            if (spinner.Adapter == null || position < 0 || position >= spinner.Adapter.Count) throw new ArgumentException("no item " + position);
            spinner.SetSelection(position, false);
        }

        static void Page(View view, int page)
        {
            var pager = view as Android.Support.V4.View.ViewPager ?? (view as Android.Support.Design.Widget.TabLayout)?.Pager;
            if (pager == null) throw new ArgumentException("not a pager");
            pager.CurrentItem = page;
        }

        void Draw(string name, string[] points)
        {
            var view = Invoke(() => Find(name));
            var xy = points.Select(p => p.Split(',')).Select(p => p.Length == 2 ? (X: float.Parse(p[0], CultureInfo.InvariantCulture), Y: float.Parse(p[1], CultureInfo.InvariantCulture)) : throw new ArgumentException("a point is x,y")).ToArray();
            if (xy.Length == 0) throw new ArgumentException("draw needs points");
            for (var i = 0; i < xy.Length; i++)
            {
                var action = i == 0 ? MotionEventActions.Down : MotionEventActions.Move;
                var p = xy[i];
                // The events go straight to this view's OnTouchEvent, not down from the window
                // through each parent as on Android, so no parent can intercept them; the whole
                // stroke is queued at once, with no time passing between the points.
                _looper.Post(() => view.OnTouchEvent(new MotionEvent(action, p.X, p.Y)));
            }
            var last = xy[xy.Length - 1];
            _looper.Post(() => view.OnTouchEvent(new MotionEvent(MotionEventActions.Up, last.X, last.Y)));
        }

        static void Snap(View view, string file)
        {
            var bitmap = Android.Graphics.Bitmap.CreateBitmap(Math.Max(1, view.Width), Math.Max(1, view.Height), Android.Graphics.Bitmap.Config.Argb8888);
            var canvas = new Android.Graphics.Canvas(bitmap);
            // What shows through the view on screen: the nearest background behind it.
            for (var v = view.ParentGroup; v != null; v = v.ParentGroup)
                if (v.BackgroundColor.HasValue) { canvas.DrawColor(v.BackgroundColor.Value); break; }
            view.Draw(canvas);
            using (var stream = File.Create(file)) bitmap.Compress(Android.Graphics.Bitmap.CompressFormat.Png, 100, stream);
            DeviceOutput.Print("snap: " + file + " " + bitmap.Width + "x" + bitmap.Height);
        }

        #endregion
    }
}
