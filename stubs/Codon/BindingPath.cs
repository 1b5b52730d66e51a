// Stand-in for Codon's binding internals: source paths that follow PropertyChanged, event relays, and the UI thread hop.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Input;

namespace Codon.UI.Data
{
    sealed class BindingPath
    {
        readonly object _root;
        readonly string[] _names;
        readonly List<Action> _unsubscribe = new List<Action>();

        public BindingPath(object root, string path)
        {
            _root = root;
            path = path?.Trim();
            _names = string.IsNullOrEmpty(path) || path == "." ? new string[0] : path.Split('.');
        }

        // Follows every object of the path; a change anywhere re-subscribes the whole path and pushes the new value.
        public void Observe(UiThread ui, Action<object> changed)
        {
            foreach (var unsubscribe in _unsubscribe)
                unsubscribe();
            _unsubscribe.Clear();

            var current = _root;
            for (var i = 0; i < _names.Length && current != null; i++)
            {
                if (current is INotifyPropertyChanged source)
                {
                    var name = _names[i];
                    PropertyChangedEventHandler handler = (s, e) =>
                    {
                        if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name)
                            ui.Run(() => Observe(ui, changed));
                    };
                    source.PropertyChanged += handler;
                    _unsubscribe.Add(() => source.PropertyChanged -= handler);
                }
                current = Get(current, _names[i]);
            }
            changed(current);
        }

        public Type ValueType()
        {
            var owner = Owner();
            return owner == null ? typeof(object) : FindProperty(owner.GetType(), _names.Last()).PropertyType;
        }

        public void SetValue(object value)
        {
            var owner = Owner();
            if (owner == null)
                return;
            var property = FindProperty(owner.GetType(), _names.Last());
            property.SetValue(owner, XmlBindingApplicator.Coerce(value, property.PropertyType), BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        // An event calls the named method (no arguments or sender and args) or executes the named command.
        public void Invoke(object sender, object args)
        {
            var owner = Owner();
            if (owner == null)
                return;
            var name = _names.Last();
            var method = owner.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == name && (m.GetParameters().Length == 0 || m.GetParameters().Length == 2));
            if (method != null)
                method.Invoke(owner, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { sender, args }, null);
            else if (Get(owner, name) is ICommand command && command.CanExecute(null))
                command.Execute(null);
        }

        object Owner()
        {
            var current = _root;
            for (var i = 0; i < _names.Length - 1 && current != null; i++)
                current = Get(current, _names[i]);
            return current;
        }

        static object Get(object owner, string name)
        {
            var property = FindProperty(owner.GetType(), name)
                ?? throw new InvalidOperationException($"Binding: {owner.GetType().Name} has no property {name}");
            return property.GetValue(owner);
        }

        // Walks up from the runtime type, so a member hidden with `new` resolves to the most derived one.
        internal static PropertyInfo FindProperty(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                var property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (property != null)
                    return property;
            }
            return null;
        }
    }

    sealed class EventRelay
    {
        readonly Action<object, object> _action;

        EventRelay(Action<object, object> action)
        {
            _action = action;
        }

        void On(object sender, object args) => _action(sender, args);

        public static void Subscribe(object target, EventInfo viewEvent, Action<object, object> action)
        {
            var on = typeof(EventRelay).GetMethod(nameof(On), BindingFlags.NonPublic | BindingFlags.Instance);
            viewEvent.AddEventHandler(target, Delegate.CreateDelegate(viewEvent.EventHandlerType, new EventRelay(action), on));
        }
    }

    // Source changes raised on other threads reach the views on the thread that applied the bindings.
    sealed class UiThread
    {
        readonly SynchronizationContext _context = SynchronizationContext.Current;
        readonly int _threadId = Environment.CurrentManagedThreadId;

        public void Run(Action action)
        {
            if (_context == null || Environment.CurrentManagedThreadId == _threadId)
                action();
            else
                _context.Post(_ => action(), null);
        }
    }
}
