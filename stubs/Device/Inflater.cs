// The device's layout inflater: Resources/layout/<name>.axml to stand-in views (element names to classes, android: attributes).
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Device
{
    internal static class Inflater
    {
        static readonly XNamespace A = "http://schemas.android.com/apk/res/android";
        static readonly XNamespace App = "http://schemas.android.com/apk/res-auto";
        static readonly ConcurrentDictionary<string, Type> _types = new ConcurrentDictionary<string, Type>();

        public static View Inflate(Context context, int resource, ViewGroup root, bool attachToRoot)
        {
            var file = Phone.Current.Resources.LayoutFile(resource);
            if (!File.Exists(file)) throw new InvalidOperationException("no layout file " + file);
            var element = XDocument.Load(file).Root;
            if (element.Name.LocalName == "merge")
            {
                AddChildren(context, element, root);
                return root;
            }
            var view = Create(context, element);
            if (attachToRoot && root != null)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        static void AddChildren(Context context, XElement element, ViewGroup parent)
        {
            foreach (var child in element.Elements())
            {
                var name = child.Name.LocalName;
                if (name == "include")
                {
                    var id = Phone.Current.Resources.GetIdentifier((string)child.Attribute("layout"), "layout");
                    var included = Inflate(context, id, parent, false);
                    if (included != parent)
                    {
                        ApplyAttributes(included, child);
                        parent.AddView(included);
                    }
                }
                else if (name != "requestFocus")
                    parent.AddView(Create(context, child));
            }
        }

        static View Create(Context context, XElement element)
        {
            var type = Resolve(element.Name.LocalName);
            var view = (View)(type.GetConstructor(new[] { typeof(Context), typeof(Android.Util.IAttributeSet) }) != null
                ? Activator.CreateInstance(type, context, new Android.Util.XmlAttributeSet(element))
                : Activator.CreateInstance(type, context));
            view.LayoutElement = element;
            ApplyAttributes(view, element);
            if (view is ViewGroup group && !(view is AdapterView)) AddChildren(context, element, group);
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
                    : stubs.GetType("Android.Widget." + n) ?? stubs.GetType("Android.Views." + n);
                return type ?? throw new InvalidOperationException("layout names an unknown view: " + n);
            });
        }

        static void ApplyAttributes(View view, XElement element)
        {
            var res = Phone.Current.Resources;
            foreach (var attr in element.Attributes().Where(a => a.Name.Namespace == A || a.Name.Namespace == App))
            {
                var v = attr.Value;
                switch (attr.Name.LocalName)
                {
                    case "id": view.Id = res.IdFor(v.Substring(v.IndexOf('/') + 1)); break;
                    case "layout_width": view.LayoutWidth = Size(v); break;
                    case "layout_height": view.LayoutHeight = Size(v); break;
                    case "layout_weight": view.LayoutWeight = float.Parse(v, CultureInfo.InvariantCulture); break;
                    case "visibility": view.Visibility = v == "gone" ? ViewStates.Gone : v == "invisible" ? ViewStates.Invisible : ViewStates.Visible; break;
                    case "enabled": view.Enabled = v != "false"; break;
                    case "alpha": view.Alpha = float.Parse(v, CultureInfo.InvariantCulture); break;
                    case "orientation" when view is LinearLayout linear: linear.Orientation = v == "vertical" ? Orientation.Vertical : Orientation.Horizontal; break;
                    case "text" when view is TextView text: text.Text = v.StartsWith("@") ? null : v; break;
                    case "checked" when view is CompoundButton button: button.Checked = v == "true"; break;
                    case "numColumns" when view is GridView grid && int.TryParse(v, out var columns): grid.NumColumns = columns; break;
                    case "textColor" when view is TextView colored && (v.StartsWith("#") || v.StartsWith("@color/")): colored.SetTextColor(new Android.Graphics.Color(res.ParseColor(v))); break;
                    case "src":
                    case "srcCompat":
                        if (view is ImageView image) image.SetImageResource(res.GetIdentifier(v, "drawable"));
                        break;
                    case "background":
                        if (v.StartsWith("#") || v.StartsWith("@color/")) view.SetBackgroundColor(new Android.Graphics.Color(res.ParseColor(v)));
                        else view.SetBackgroundResource(res.GetIdentifier(v, "drawable"));
                        break;
                }
            }
        }

        static int Size(string value)
        {
            if (value == "match_parent" || value == "fill_parent") return -1;
            if (value == "wrap_content") return -2;
            var number = new string(value.TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray());
            return (int)float.Parse(number, CultureInfo.InvariantCulture);
        }
    }
}
