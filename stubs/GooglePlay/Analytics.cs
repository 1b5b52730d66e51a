// Stand-in for the Play services analytics library: every hit a tracker sends is printed by the device.
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Android.Gms.Analytics
{
    public class GoogleAnalytics
    {
        static readonly GoogleAnalytics _instance = new GoogleAnalytics();

        public static GoogleAnalytics GetInstance(Context context) => _instance;

        public void SetLocalDispatchPeriod(int dispatchPeriodInSeconds)
        {
        }

        /// <summary>
        /// The tracking id is ignored: every tracker is alike and no hit carries the id.
        /// </summary>
        public Tracker NewTracker(string trackingId) => new Tracker();

        // Hits are printed as they are sent, so nothing waits here.
        public void DispatchLocalHits()
        {
        }
    }

    public class Tracker
    {
        string _screenName;

        public void SetScreenName(string screenName)
        {
            _screenName = screenName;
        }

        public void Send(IDictionary<string, string> hit)
        {
            if (_screenName != null && !hit.ContainsKey("screen"))
                hit["screen"] = _screenName;
            // Each hit is printed as soon as it is sent, unlike the library, which queues hits and
            // sends them to the service in batches.
            Device.DeviceOutput.Print("Analytics: " + string.Join(" ", hit.Select(p => p.Key + "=" + p.Value)));
        }
    }

    public static class HitBuilders
    {
        public class HitBuilder
        {
            protected readonly Dictionary<string, string> Hit = new Dictionary<string, string>();

            public IDictionary<string, string> Build() => Hit;
        }

        public class ScreenViewBuilder : HitBuilder
        {
            public ScreenViewBuilder()
            {
                Hit["type"] = "screenview";
            }
        }

        public class EventBuilder : HitBuilder
        {
            public EventBuilder(string category, string action)
            {
                Hit["type"] = "event";
                Hit["category"] = category;
                Hit["action"] = action;
            }

            public EventBuilder SetLabel(string label)
            {
                Hit["label"] = label;
                return this;
            }

            public EventBuilder SetValue(long value)
            {
                Hit["value"] = value.ToString();
                return this;
            }
        }

        public class ExceptionBuilder : HitBuilder
        {
            public ExceptionBuilder()
            {
                Hit["type"] = "exception";
            }

            public ExceptionBuilder SetDescription(string description)
            {
                Hit["description"] = description;
                return this;
            }

            public ExceptionBuilder SetFatal(bool fatal)
            {
                Hit["fatal"] = fatal.ToString();
                return this;
            }
        }
    }
}
