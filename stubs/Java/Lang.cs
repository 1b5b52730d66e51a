// Stand-in for Java.Lang (Xamarin.Android's Java base types): Object, String, ICharSequence, IRunnable.
using System;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        internal object Boxed;

        public Object() { }

        /// <summary>
        /// Releases nothing, unlike Xamarin.Android, where Dispose frees the object's Java-side
        /// handle.
        /// </summary>
        public void Dispose() { }

        public override string ToString() => Boxed != null ? Boxed.ToString() : base.ToString();

        public static implicit operator Object(string value) => value == null ? null : new String(value);
        public static implicit operator Object(int value) => new Object { Boxed = value };
        public static implicit operator Object(float value) => new Object { Boxed = value };
        public static explicit operator int(Object value) => Convert.ToInt32(value.Boxed);
        public static explicit operator float(Object value) => Convert.ToSingle(value.Boxed);
    }

    public interface ICharSequence
    {
        string ToString();
    }

    public sealed class String : Object, ICharSequence
    {
        public String(string value) { Boxed = value ?? string.Empty; }
    }

    public interface IRunnable
    {
        void Run();
    }
}
