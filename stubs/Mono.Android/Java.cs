// Stand-in for Xamarin.Android's Java.Lang and Java.IO bindings (the members LanmeNix calls).
namespace Java.Lang
{
    public class Object : System.IDisposable
    {
        readonly object value;

        public Object() { }

        internal Object(object value) { this.value = value; }

        public static implicit operator Object(bool value) { return new Object(value); }
        public static implicit operator Object(int value) { return new Object(value); }
        public static implicit operator Object(string value) { return new Object(value); }
        public static explicit operator bool(Object value) { return (bool)value.value; }

        /// <summary>
        /// Dispose does nothing here, while Xamarin's releases the object's Java peer.
        /// </summary>
        public void Dispose() { }

        public override string ToString()
        {
            if (value is bool)
                return (bool)value ? "true" : "false";
            return value != null ? value.ToString() : base.ToString();
        }
    }
}

namespace Java.Lang
{
    public interface ICharSequence { }

    public sealed class String : Object, ICharSequence
    {
        public String(string value) : base(value) { }
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) { Path = path; }

        public string Path { get; private set; }
    }
}
