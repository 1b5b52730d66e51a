// Stand-in for Android.Util: the attribute set custom views are inflated with.
using System.Xml.Linq;

namespace Android.Util
{
    public interface IAttributeSet
    {
    }

    internal sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        public XmlAttributeSet(XElement element) { Element = element; }
        internal XElement Element { get; }
    }
}
