// Stands in for android.content.pm: the package manager (the phone has no other apps) and permission results.
namespace Android.Content.PM
{
    public class PackageManager : Java.Lang.Object
    {
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName != Host.Host.PackageName) throw new NameNotFoundException(packageName);
            return new PackageInfo();
        }

        public class NameNotFoundException : Java.Lang.Exception
        {
            public NameNotFoundException(string name) : base(name) { }
        }
    }

    public class PackageInfo : Java.Lang.Object { }

    public enum PackageInfoFlags { MetaData = 128 }

    public enum Permission { Denied = -1, Granted = 0 }
}
