// The device's layout inflater: Resources/layout/<name>.axml to stand-in views (element names to classes, android: attributes).
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Device
{
    internal static class Inflater
    {
        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        static readonly ConcurrentDictionary<string, Type> _types = new ConcurrentDictionary<string, Type>();

        public static View Inflate(Context context, int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Create(context, XDocument.Load(Phone.Current.Resources.LayoutFile(resource)).Root);
            // When attachToRoot is false the root is not used here, whereas Android's
            // LayoutInflater still takes the new view's layout parameters from it.
            if (attachToRoot && root != null)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        static View Create(Context context, XElement element)
        {
            var view = (View)Activator.CreateInstance(Resolve(element.Name.LocalName), context, new Android.Util.XmlAttributeSet());
            view.LayoutElement = element;
            ApplyAttributes(view, element);
            if (view is ViewGroup group && !(view is AdapterView))
                foreach (var child in element.Elements()) group.AddView(Create(context, child));
            return view;
        }

        static Type Resolve(string name)
        {
            return _types.GetOrAdd(name, n =>
            {
                var stubs = typeof(View).Assembly;
                var type = n.Contains('.')
                    ? AppDomain.CurrentDomain.GetAssemblies().Select(a => { try { return a.GetTypes(); } catch { return Type.EmptyTypes; } })
                        .SelectMany(t => t).FirstOrDefault(t => string.Equals(t.FullName, n, StringComparison.OrdinalIgnoreCase) && typeof(View).IsAssignableFrom(t))
                    : stubs.GetType("Android.Widget." + n);
                return type ?? throw new InvalidOperationException("layout names an unknown view: " + n);
            });
        }

        static void ApplyAttributes(View view, XElement element)
        {
            var res = Phone.Current.Resources;
            foreach (var attr in element.Attributes().Where(a => a.Name.Namespace == AndroidNs))
            {
                var v = attr.Value;
                switch (attr.Name.LocalName)
                {
                    case "id": view.Id = res.IdFor(v.Substring(v.IndexOf('/') + 1)); break;
                    case "layout_width": view.LayoutWidth = Size(v); break;
                    case "layout_height": view.LayoutHeight = Size(v); break;
                    case "visibility": view.Visibility = v == "gone" ? ViewStates.Gone : v == "invisible" ? ViewStates.Invisible : ViewStates.Visible; break;
                    case "orientation" when view is LinearLayout linear: linear.Orientation = v == "vertical" ? Orientation.Vertical : Orientation.Horizontal; break;
                    case "numColumns" when view is GridView grid: grid.NumColumns = int.Parse(v); break;
                    case "src" when view is ImageView image: image.SetImageResource(res.GetIdentifier(v, "drawable")); break;
                    case "background": view.SetBackgroundColor(new Android.Graphics.Color(res.ParseColor(v))); break;
                }
            }
        }

        static int Size(string value)
        {
            if (value == "match_parent") return -1;
            var number = new string(value.TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray());
            // A "dp" or "sp" suffix is dropped and the number is kept as pixels with no scaling,
            // unlike Android, which converts such sizes by the screen density.
            return (int)float.Parse(number, CultureInfo.InvariantCulture);
        }
    }
}
