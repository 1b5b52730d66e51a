// Stand-in for Codon's namespace alias and static resource registries (Codon.UI.Data).
using System.Collections.Generic;

namespace Codon.UI.Data
{
    public interface INamespaceAliasRegistry
    {
        void RegisterNamespaceAlias(string alias, string namespaceName, string assemblyName);
    }

    public class NamespaceAliasRegistry : INamespaceAliasRegistry
    {
        // Layouts name custom views by full class name, so an alias is never looked up.
        public void RegisterNamespaceAlias(string alias, string namespaceName, string assemblyName)
        {
        }
    }

    public interface IStaticResourceRegistry
    {
        object this[string key] { get; set; }
    }

    public class StaticResourceRegistry : IStaticResourceRegistry
    {
        readonly Dictionary<string, object> _resources = new Dictionary<string, object>();

        public object this[string key]
        {
            get { return _resources[key]; }
            set { _resources[key] = value; }
        }
    }
}
