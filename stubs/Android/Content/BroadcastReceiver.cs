// Stands in for android.content.BroadcastReceiver: receivers the app declares ([BroadcastReceiver] + [IntentFilter]) get the broadcasts of their actions.
using System;
using System.Linq;
using System.Reflection;

namespace Android.Content
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute { }

    public enum IntentFilterPriority { HighPriority = 1000 }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);

        /// <summary>Registers the manifest's receivers with the host, as the system does on install.</summary>
        internal static void RegisterDeclared()
        {
            foreach (var t in Host.Host.AppTypes.Where(t => typeof(BroadcastReceiver).IsAssignableFrom(t) && t.GetCustomAttribute<BroadcastReceiverAttribute>() != null))
            {
                var actions = t.GetCustomAttributes<Android.App.IntentFilterAttribute>().SelectMany(f => f.Actions).ToList();
                Host.Host.Receivers.Add((i => actions.Contains(i.Action), (c, i) => ((BroadcastReceiver)Activator.CreateInstance(t)).OnReceive(c, i)));
            }
        }
    }
}
