// Stand-in for Android.Util: the attribute set custom views are inflated with.
namespace Android.Util
{
    public interface IAttributeSet
    {
    }

    internal sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet { }
}
