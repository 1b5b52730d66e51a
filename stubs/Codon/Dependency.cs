// Stand-in for Codon's Dependency container: maps an interface to an implementation, optionally as a singleton.
using System;
using System.Collections.Generic;

namespace Codon
{
    public static class Dependency
    {
        static readonly Dictionary<Type, Func<object>> _map = new Dictionary<Type, Func<object>>();

        public static void Register<TFrom, TTo>(bool singleton = false) where TTo : TFrom, new()
        {
            Func<object> create = () => new TTo();
            if (singleton)
            {
                var instance = new Lazy<object>(create);
                create = () => instance.Value;
            }
            lock (_map) _map[typeof(TFrom)] = create;
        }

        public static T Resolve<T>()
        {
            Func<object> create;
            lock (_map) create = _map[typeof(T)];
            return (T)create();
        }

        public static TFrom Resolve<TFrom, TTo>(bool singleton = false) where TTo : TFrom, new()
        {
            lock (_map)
                if (!_map.ContainsKey(typeof(TFrom)))
                    Register<TFrom, TTo>(singleton);
            return Resolve<TFrom>();
        }
    }
}
