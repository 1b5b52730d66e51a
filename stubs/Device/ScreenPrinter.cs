// The device's screen as text: the top activity's visible views, one a line, then the open dialogs.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Android.App;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;

namespace Device
{
    internal static class ScreenPrinter
    {
        public static string Print(Activity top, IEnumerable<Dialog> dialogs)
        {
            var sb = new StringBuilder();
            if (top == null)
            {
                sb.Append("== (no activity: the app is closed)\n");
                return sb.ToString();
            }
            sb.Append("== ").Append(top.GetType().Name).Append('\n');
            foreach (var child in VisibleChildren(top.Content)) PrintView(sb, child, 1);
            foreach (var d in dialogs)
            {
                sb.Append("-- dialog");
                if (!string.IsNullOrEmpty(d.TitleText)) sb.Append(": ").Append(Quote(d.TitleText));
                sb.Append('\n');
                if (!string.IsNullOrEmpty(d.MessageText)) sb.Append("  message ").Append(Quote(d.MessageText)).Append('\n');
                if (d.ContentView != null)
                {
                    LayoutPass.Run(d.ContentView, Phone.ScreenWidth, Phone.ScreenHeight);
                    PrintView(sb, d.ContentView, 1);
                }
                sb.Append("  buttons: ").Append(string.Join("  ", d.Buttons.OrderByDescending(b => b.Key).Select(b => (b.Key == -1 ? "[positive] " : "[negative] ") + Quote(b.Value.Text)))).Append('\n');
            }
            return sb.ToString();
        }

        /// <summary>Children on screen: a pager shows only its current page.</summary>
        internal static IEnumerable<View> VisibleChildren(View view)
        {
            if (view is ViewPager pager) return pager.CurrentPage == null ? Enumerable.Empty<View>() : new[] { pager.CurrentPage };
            if (view is ViewGroup group) return group.Children.Where(c => c.Visibility == ViewStates.Visible).ToList();
            return Enumerable.Empty<View>();
        }

        static void PrintView(StringBuilder sb, View view, int depth)
        {
            if (view.Visibility != ViewStates.Visible) return;
            sb.Append(' ', depth * 2).Append(view.GetType().Name);
            var name = view.Id != 0 ? Phone.Current.Resources.GetName(view.Id) : null;
            if (name != null) sb.Append(' ').Append(name);
            sb.Append(State(view));
            sb.Append('\n');
            var children = VisibleChildren(view).ToList();
            var list = view is AdapterView && !(view is Spinner);
            for (var i = 0; i < children.Count; i++)
            {
                if (list) sb.Append(' ', depth * 2 + 2).Append("item ").Append(i).Append(':').Append('\n');
                PrintView(sb, children[i], depth + (list ? 2 : 1));
            }
        }

        static string State(View view)
        {
            var s = new StringBuilder();
            if (view is TextView text && !string.IsNullOrEmpty(text.Text)) s.Append(' ').Append(Quote(text.Text));
            if (view is CompoundButton button) s.Append(button.Checked ? " [on]" : " [off]");
            if (view is ImageView image)
            {
                if (image.ImageBitmap != null) s.Append(" image=bitmap ").Append(image.ImageBitmap.Width).Append('x').Append(image.ImageBitmap.Height);
                else if (image.ImageResource != 0) s.Append(" image=").Append(Phone.Current.Resources.GetName(image.ImageResource));
            }
            if (!(view is ViewGroup) && !(view is TextView) && view.BackgroundColor.HasValue) s.Append(" color=").Append(view.BackgroundColor.Value.ToString());
            if (view is Spinner spinner && spinner.Adapter != null)
            {
                s.Append(" selected=").Append(spinner.SelectedItemPosition).Append('/').Append(spinner.Adapter.Count);
                var items = Enumerable.Range(0, spinner.Adapter.Count).Select(i => spinner.Adapter.GetItem(i)?.ToString()).ToList();
                if (items.All(i => i != null)) s.Append(" items: ").Append(string.Join(" | ", items));
            }
            else if (view is AdapterView list) s.Append(" items=").Append(list.Adapter?.Count ?? 0);
            if (view is ViewPager pager && pager.Adapter != null) s.Append(" page=").Append(pager.CurrentItem).Append('/').Append(pager.Adapter.Count);
            if (view is TabLayout tabs && tabs.Pager != null)
                s.Append(" tabs: ").Append(string.Join(" | ", tabs.Tabs.Select((t, i) => i == tabs.Pager.CurrentItem ? "[" + t + "]" : t)));
            // A view that says what it shows (e.g. a page indicator) is printed with that.
            if (view.GetType().GetMethod("ToString", System.Type.EmptyTypes).DeclaringType != typeof(Java.Lang.Object)) s.Append(' ').Append(view.ToString());
            if (view.GetType().Assembly != typeof(View).Assembly && !(view is ViewGroup)) s.Append(' ').Append(view.Width).Append('x').Append(view.Height);
            if (view.Alpha < 1f) s.Append(" alpha=").Append(view.Alpha.ToString("0.##", CultureInfo.InvariantCulture));
            return s.ToString();
        }

        static string Quote(string text) => "\"" + (text ?? "").Replace("\r", "").Replace("\n", "\\n") + "\"";
    }
}
