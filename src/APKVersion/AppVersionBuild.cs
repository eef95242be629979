/*
 * Reads the installed package's version name and version code once, when the object is
 * constructed, through the application context, and returns both as strings.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;

namespace aldevo.APKVersion
{
    public class AppVersionBuild : VersionBuild
    {
        PackageInfo _appInfo;

        public AppVersionBuild()
        {
            Context context = Application.Context;
            _appInfo = context.PackageManager.GetPackageInfo(context.PackageName, 0);
        }

        public string GetVersionNumber()
        {
            return _appInfo.VersionName;
        }

        public string GetBuildNumber()
        {
            return _appInfo.VersionCode.ToString();
        }

    }
}
