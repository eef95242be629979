// Stands in for Android.Runtime (Xamarin's resource id fix-up, which the designer calls; no library ids to update here) and Android.Manifest.Permission.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE",
                ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE", Camera = "android.permission.CAMERA";
        }
    }
}
