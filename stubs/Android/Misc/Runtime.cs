// Stands in for Android.Runtime (Xamarin's resource id fix-up, which the designer calls; no library ids to update here; JavaList; [GeneratedEnum]) and Android.Manifest.Permission.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }

    public class JavaList<T> : System.Collections.Generic.List<T>
    {
        public int Size() => Count;
    }

    /// <summary>Xamarin's marker on enum parameters bound from Java ints.</summary>
    [System.AttributeUsage(System.AttributeTargets.Parameter | System.AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : System.Attribute { }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE",
                ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE", Camera = "android.permission.CAMERA",
                AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION", AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
        }
    }
}
