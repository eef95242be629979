// Stands in for android.content.pm: the package manager (no other apps but those the device installs) and permission results.
namespace Android.Content.PM
{
    public class PackageManager : Java.Lang.Object
    {
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName != Host.Host.PackageName && !Host.Host.InstalledApps.Contains(packageName)) throw new NameNotFoundException(packageName);
            return new PackageInfo();
        }

        public class NameNotFoundException : Java.Lang.Exception
        {
            public NameNotFoundException(string name) : base(name) { }
        }
    }

    public class PackageInfo : Java.Lang.Object
    {
        /// <summary>An attribute of the app's manifest (Properties/AndroidManifest.xml, embedded in the app).</summary>
        static string Manifest(string attr)
        {
            var app = Host.Host.App;
            using var s = app.GetManifestResourceStream(System.Linq.Enumerable.First(app.GetManifestResourceNames(), r => r.EndsWith(".AndroidManifest.xml")));
            return System.Xml.Linq.XDocument.Load(s).Root.Attribute(System.Xml.Linq.XName.Get(attr, "http://schemas.android.com/apk/res/android")).Value;
        }

        public string VersionName => Manifest("versionName");
        public int VersionCode => int.Parse(Manifest("versionCode"));
    }

    public enum PackageInfoFlags { MetaData = 128 }

    public enum Permission { Denied = -1, Granted = 0 }
}
