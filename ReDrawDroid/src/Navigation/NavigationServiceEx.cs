/*
 * Maps shared page keys to Android activities and starts them, and tracks open activities in a
 * BackStack that callers fill. Navigate records the key and parameter before starting the
 * activity, so the new page can read CurrentPageParam. Going back and clearing history both work
 * by finishing activities.
 */
using System;
using System.Collections.Generic;

using ReDraw.Shared.Navigation;
using static ReDraw.Shared.Navigation.Pages;
using Android.App;
using Android.Content;

namespace ReDraw.Droid.Navigation
{
    public class NavigationServiceEx : INavigationServiceEx
    {
        public object CurrentPageParam { get; set; }
        public string CurrentPageKey { get; set; }
        public bool IsBackNavigated { get; set; }
        public Stack<Activity> BackStack { get; } = new Stack<Activity>();

        public bool CanGoBack()
        {
            // More than one entry is needed so that a page lies below the current one.
            return BackStack.Count > 1;
        }

        public void ClearNavigationHistory()
        {
            // Math.Min in RemoveBackEntry clamps int.MaxValue to the stack count, so every tracked
            // activity is popped and finished.
            RemoveBackEntry(int.MaxValue);
        }

        public void ClearNavigationHistoryButFirstPage()
        {
            // Count - 1 leaves the bottom entry, the first page, on the stack.
            RemoveBackEntry(BackStack.Count - 1);
        }

        public object GetContent()
        {
            throw new NotSupportedException();
        }

        public Type GetCurrentPageType()
        {
            throw new NotSupportedException();
        }

        public void GoBack()
        {
            // The flag is set before finishing; the finished activity is not popped from BackStack
            // here.
            IsBackNavigated = true;
            AndroidApp.Instance.CurrentActivity?.Finish();
        }

        public void Navigate(string pageKey, object parameter = null)
        {
            // Navigating to the current key does nothing, not even replacing the parameter.
            if (this.CurrentPageKey == pageKey) return;

            this.CurrentPageKey = pageKey;
            this.CurrentPageParam = parameter;

            // An unknown key still becomes CurrentPageKey but starts no activity.
            if (PageKeys.ContainsKey(pageKey))
            {
                var intent = new Intent(Application.Context, PageKeys[pageKey]);
                // NewTask is required because the activity is started from the application context
                // rather than from an activity.
                intent.AddFlags(ActivityFlags.NewTask);
                Application.Context.StartActivity(intent);
            }
        }

        public void RefreshCurrentPage()
        {

        }

        public void RemoveBackEntry(int entries = 1)
        {
            var limit = Math.Min(entries, BackStack.Count);

            // Example: with 5 entries and entries = 2, limit is 2, startIndex is 2, and i runs 4
            // and 3, so two activities are popped.
            var startIndex = BackStack.Count - 1 - limit;
            for (var i = BackStack.Count - 1; i > startIndex; i--)
            {
                var activity = BackStack.Pop();
                activity?.Finish();
            }
        }

        public void ResetPageCache()
        {
        }
    }
}
