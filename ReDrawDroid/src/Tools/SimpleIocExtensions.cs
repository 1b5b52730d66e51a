using GalaSoft.MvvmLight.Ioc;

namespace ReDraw.Droid.Tools
{
    public static class SimpleIocExtensions
    {
        /// <summary>
        /// A fresh instance of a registered type at each call, its constructor arguments resolved
        /// from the container; the container does not keep it.
        /// </summary>
        public static T GetNewInstance<T>(this SimpleIoc ioc)
        {
            return ioc.GetInstanceWithoutCaching<T>();
        }
    }
}
