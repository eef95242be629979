// Stands in for java.lang.Class and java.lang.reflect.Field as Xamarin binds them: fields of the object's own type, found by name.
using System.Reflection;

namespace Java.Lang
{
    public sealed class Class : Object
    {
        readonly System.Type type;
        internal Class(System.Type type) { this.type = type; }

        public Java.Lang.Reflect.Field GetDeclaredField(string name) =>
            new Java.Lang.Reflect.Field(type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                ?? throw new NoSuchFieldException(name));
    }

    public class NoSuchFieldException : Exception
    {
        public NoSuchFieldException(string message) : base(message) { }
    }
}

namespace Java.Lang.Reflect
{
    public sealed class Field : Java.Lang.Object, System.IDisposable
    {
        readonly FieldInfo field;
        internal Field(FieldInfo field) { this.field = field; }

        public bool Accessible { get; set; }

        public void SetBoolean(Java.Lang.Object obj, bool z)
        {
            if (!Accessible && !field.IsPublic) throw new Java.Lang.Exception("IllegalAccessException: " + field.Name);
            field.SetValue(obj, z);
        }

        public void Dispose() { }
    }
}
