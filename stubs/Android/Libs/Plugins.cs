// Stands in for Plugin.Connectivity (CrossConnectivity follows the device's `net on|off`), Plugin.Permissions' PermissionsImplementation and ZXing.Net.Mobile's Android PermissionsHandler (camera permission).
using System.Threading.Tasks;
using Android.Content;

namespace Plugin.Connectivity.Abstractions
{
    public interface IConnectivity
    {
        bool IsConnected { get; }
    }
}

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static Abstractions.IConnectivity Current { get; } = new Device();

        sealed class Device : Abstractions.IConnectivity
        {
            public bool IsConnected => Android.Host.Host.NetworkOn;
        }
    }
}

namespace ZXing.Net.Mobile.Android
{
    public static class PermissionsHandler
    {
        public static bool NeedsPermissionRequest(Context context) => !global::Android.Host.Host.Granted(global::Android.Manifest.Permission.Camera);

        /// <summary>The phone answers at once from its permission switches.</summary>
        public static Task<bool> RequestPermissionsAsync(global::Android.App.Activity activity) =>
            Task.FromResult(global::Android.Host.Host.Granted(global::Android.Manifest.Permission.Camera));
    }
}

namespace Plugin.Permissions
{
    public class PermissionsImplementation
    {
        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

        /// <summary>Completes the plugin's own pending requests; the app asks through ActivityCompat only, so none is ever pending here.</summary>
        public void OnRequestPermissionsResult(int requestCode, string[] permissions, global::Android.Content.PM.Permission[] grantResults) { }
    }
}
