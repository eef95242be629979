// Stands in for java.lang (Java.Lang.Object, String, Exception) and Java.Interop's [Export] as Xamarin binds them.
using System;

namespace Java.Lang
{
    public class Object
    {
        /// <summary>The .NET value an Object wraps when one is made from an array.</summary>
        internal object Value;

        public Class Class => new Class(GetType());

        public static implicit operator Object(Object[] array) => new Object { Value = array };
        public static implicit operator Object(byte[] bytes) => new Object { Value = bytes };
        public static explicit operator byte[](Object o) => (byte[])o.Value;
        public static explicit operator Object[](Object o) => (Object[])o.Value;
    }

    public sealed class String : Object
    {
        readonly string s;
        public String(string s) { this.s = s; }
        public String(byte[] bytes, string charsetName) : this(System.Text.Encoding.GetEncoding(charsetName).GetString(bytes)) { }
        public byte[] GetBytes(string charsetName) => System.Text.Encoding.GetEncoding(charsetName).GetBytes(s);
        public override string ToString() => s;
    }

    public class Exception : Throwable
    {
        public Exception(string message) : base(message) { }
    }
}

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ExportAttribute : Attribute { }
}
