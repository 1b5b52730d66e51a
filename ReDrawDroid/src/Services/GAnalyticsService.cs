/*
 * Sends events, exceptions and screen views to Google Analytics through one tracker. Initialize
 * must run first, because every send method skips its work while the tracker is null.
 */
using Android.Content;
using Android.Gms.Analytics;
using ReDraw.Shared.Services;

namespace ReDraw.Droid.Services
{
    public class GAnalyticsService : IGAnalyticsService
    {
        private Tracker _currentTracker;
        private GoogleAnalytics _analyticsInstance;

        public void Initialize()
        {
            // This tracking id is the only one used, and NewTracker below receives it.
            var defaultTrackingId = "UA-XXXXXXXX-X";

            _analyticsInstance = GoogleAnalytics.GetInstance(global::Android.App.Application.Context);
            // Hits are batched locally and dispatched every 4 seconds.
            _analyticsInstance.SetLocalDispatchPeriod(4);
            _currentTracker = _analyticsInstance.NewTracker(defaultTrackingId);
        }

        public void SendEvent(string category, string action, string label = "", long value = 0L)
        {
            if (_currentTracker != null)
            {
                var builder = new HitBuilders.EventBuilder(category, action);
                // With the defaults, an event goes out with an empty label and a value of 0.
                builder.SetLabel(label);
                builder.SetValue(value);
                _currentTracker.Send(builder.Build());
            }
        }

        public void SendException(string description, bool isFatal)
        {
            if (_currentTracker != null)
            {
                var builder = new HitBuilders.ExceptionBuilder();
                builder.SetDescription(description);
                // isFatal marks whether the exception ended the app, as reported to Analytics.
                builder.SetFatal(isFatal);
                _currentTracker.Send(builder.Build());
            }
        }

        public void SendView(string screen)
        {
            if (_currentTracker != null)
            {
                // The screen name stays on the tracker, so later hits from this tracker carry it
                // too.
                _currentTracker.SetScreenName(screen);
                _currentTracker.Send(new HitBuilders.ScreenViewBuilder().Build());
                // Screen views are pushed at once instead of waiting for the 4-second dispatch
                // period.
                _analyticsInstance.DispatchLocalHits();
            }
        }
    }
}
