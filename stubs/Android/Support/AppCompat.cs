// Stands in for the support library's AppCompatActivity (Android.Support.V7.App, with its support action bar), ActivityCompat and ContextCompat (permissions).
using Android.Content;
using Android.Content.PM;

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        ActionBar actionBar;

        public ActionBar SupportActionBar => actionBar ??= new ActionBar(this, null);

        public void SetSupportActionBar(Android.Support.V7.Widget.Toolbar toolbar) => actionBar = new ActionBar(this, toolbar);

        internal override bool HasUp => actionBar?.HomeAsUp == true;
    }
}

namespace Android.Support.V4.App
{
    public static class ActivityCompat
    {
        /// <summary>The phone answers at once from its permission switches (all granted unless the device denies one).</summary>
        public static void RequestPermissions(Android.App.Activity activity, string[] permissions, int requestCode) =>
            activity.RequestPermissions(permissions, requestCode);

        public interface IOnRequestPermissionsResultCallback
        {
            void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults);
        }
    }
}

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static Permission CheckSelfPermission(Context context, string permission) =>
            Host.Host.Granted(permission) ? Permission.Granted : Permission.Denied;

        public static Android.Graphics.Drawables.Drawable GetDrawable(Context context, int id) =>
            Host.Res.Name("Drawable", id) != null ? new Android.Graphics.Drawables.Drawable() : throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
    }
}
