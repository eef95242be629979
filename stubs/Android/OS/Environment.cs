// Stands in for android.os.Environment: the phone's shared storage is the sdcard folder of the app's data folder.
namespace Android.OS
{
    public static class Environment
    {
        public const string DirectoryDownloads = "Download";
        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Host.Host.DataDir, "sdcard")).FullName);
    }
}
