// Stands in for android.app.Service and the manifest attributes ([Service], [IntentFilter]): the device runs a service's callback on the main thread.
using System;
using Android.Content;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public int Priority { get; set; }
    }

    public abstract class Service : Context
    {
        public Context ApplicationContext => this;
    }
}
