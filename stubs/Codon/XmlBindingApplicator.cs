// Stand-in for Codon's XmlBindingApplicator: binds each inflated view to a data context through its c:Binding attribute.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Android.App;
using Android.Views;
using Codon.MissingTypes.System.Windows.Data;

namespace Codon.UI.Data
{
    public class XmlBindingApplicator
    {
        internal const string Ns = "http://schemas.android.com/apk/res-auto";

        static readonly ConditionalWeakTable<View, object> _bound = new ConditionalWeakTable<View, object>();

        public void ApplyBindings(Activity activity, string viewModelPropertyName, int layoutResourceId)
        {
            // The most derived declaration wins, as activities hide BaseActivity.VM with `new`.
            var property = BindingPath.FindProperty(activity.GetType(), viewModelPropertyName);
            ApplyBindings(activity.FindViewById(global::Android.Resource.Id.Content), property.GetValue(activity), layoutResourceId);
        }

        /// <summary>
        /// This stub ignores layoutResourceId and reads each view's Binding attribute from the
        /// element the view was inflated from; Codon finds the bindings by parsing the layout with
        /// that id.
        /// </summary>
        public void ApplyBindings(View view, object dataContext, int layoutResourceId)
        {
            Apply(view, dataContext, new UiThread());
        }

        void Apply(View view, object dataContext, UiThread ui)
        {
            var attribute = view.LayoutElement?.Attribute(XName.Get("Binding", Ns));
            if (attribute != null && !_bound.TryGetValue(view, out _))
            {
                _bound.Add(view, null);
                foreach (var text in attribute.Value.Split(';'))
                    if (text.Trim().Length > 0)
                        Bind(view, Parse(text), dataContext, ui);
            }
            if (view is ViewGroup group)
                for (var i = 0; i < group.ChildCount; i++)
                    Apply(group.GetChildAt(i), dataContext, ui);
        }

        static Dictionary<string, string> Parse(string text)
        {
            var parts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var pair in text.Split(','))
            {
                var i = pair.IndexOf('=');
                parts[pair.Substring(0, i).Trim()] = pair.Substring(i + 1).Trim();
            }
            return parts;
        }

        void Bind(View view, Dictionary<string, string> spec, object dataContext, UiThread ui)
        {
            var target = spec["Target"];
            spec.TryGetValue("Source", out var source);
            var path = new BindingPath(dataContext, source);

            var viewEvent = view.GetType().GetEvent(target);
            if (viewEvent != null)
            {
                EventRelay.Subscribe(view, viewEvent, path.Invoke);
                return;
            }

            IValueConverter converter = null;
            if (spec.TryGetValue("Converter", out var key))
                converter = (IValueConverter)Dependency.Resolve<IStaticResourceRegistry>()[key];
            spec.TryGetValue("ConverterParameter", out var parameter);

            var (targetType, set) = target == "ItemsSource" ? ItemsSetter(view, ui) : Setter(view, target);
            var updating = false;
            path.Observe(ui, value =>
            {
                updating = true;
                try { set(converter == null ? value : converter.Convert(value, targetType, parameter, CultureInfo.CurrentCulture)); }
                finally { updating = false; }
            });

            if (spec.TryGetValue("Mode", out var mode) && mode.Equals("TwoWay", StringComparison.OrdinalIgnoreCase))
            {
                var property = BindingPath.FindProperty(view.GetType(), target);
                // Only Checked is bound TwoWay: CheckedChange carries it back.
                EventRelay.Subscribe(view, view.GetType().GetEvent("CheckedChange"), (sender, args) =>
                {
                    if (updating)
                        return;
                    var value = property.GetValue(view);
                    path.SetValue(converter == null ? value : converter.ConvertBack(value, path.ValueType(), parameter, CultureInfo.CurrentCulture));
                });
            }
        }

        (Type, Action<object>) ItemsSetter(View view, UiThread ui)
        {
            var template = view.LayoutElement.Attribute(XName.Get("ItemTemplate", Ns)).Value;
            var context = view.Context;
            var layoutId = context.Resources.GetIdentifier(template.Substring(template.IndexOf('/') + 1), "layout", context.PackageName);
            var adapter = BindingPath.FindProperty(view.GetType(), "Adapter");
            return (typeof(IEnumerable), items =>
                adapter.SetValue(view, items == null ? null : new ItemsAdapter(this, context, (IEnumerable)items, layoutId, ui)));
        }

        static (Type, Action<object>) Setter(View view, string target)
        {
            var property = BindingPath.FindProperty(view.GetType(), target);
            if (property?.GetSetMethod() != null)
                return (property.PropertyType, value => property.SetValue(view, Coerce(value, property.PropertyType), BindingFlags.DoNotWrapExceptions, null, null, null));

            // Members Android offers only as setters: SetImageResource, SetImageBitmap.
            var method = view.GetType().GetMethods().FirstOrDefault(m => m.Name == "Set" + target && m.GetParameters().Length == 1)
                ?? throw new InvalidOperationException($"Binding: {view.GetType().Name} has no settable {target}");
            var type = method.GetParameters()[0].ParameterType;
            return (type, value => method.Invoke(view, BindingFlags.DoNotWrapExceptions, null, new[] { Coerce(value, type) }, null));
        }

        internal static object Coerce(object value, Type type)
        {
            if (value == null)
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value))
                return value;
            return type == typeof(string) ? value.ToString() : System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
