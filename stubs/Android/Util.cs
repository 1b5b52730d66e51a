// Stand-in for Android.Util: the attribute set custom views are inflated with.
using System.Xml.Linq;

namespace Android.Util
{
    public interface IAttributeSet
    {
        string GetAttributeValue(string namespaceUri, string name);
    }

    internal sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        readonly XElement _element;
        public XmlAttributeSet(XElement element) { _element = element; }
        public string GetAttributeValue(string namespaceUri, string name) => _element.Attribute(XName.Get(name, namespaceUri ?? string.Empty))?.Value;
    }
}
