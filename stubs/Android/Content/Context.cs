// Stands in for android.content.Context: system services, resources, files and starting activities.
using System.IO;
using Android.Host;

namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        public const string ClipboardService = "clipboard", DownloadService = "download";

        public Android.Content.Res.Resources Resources => Android.Content.Res.Resources.App;
        public Android.Content.Res.AssetManager Assets { get; } = new Android.Content.Res.AssetManager();
        public Android.Content.PM.PackageManager PackageManager { get; } = new Android.Content.PM.PackageManager();
        public ContentResolver ContentResolver { get; } = new ContentResolver();
        public string PackageName => Host.Host.PackageName;
        public Java.IO.File CacheDir => Dir("cache");

        static Java.IO.File Dir(string name) => new Java.IO.File(Directory.CreateDirectory(Path.Combine(Host.Host.DataDir, name)).FullName);

        public Java.Lang.Object GetSystemService(string name) => name switch
        {
            ClipboardService => new ClipboardManager(),
            InputMethodService => new Android.Views.InputMethods.InputMethodManager(),
            DownloadService => new Android.App.DownloadManager(),
            _ => throw new System.NotSupportedException("stand-in has no system service " + name),
        };

        public string GetString(int resId) => Resources.GetString(resId);

        public virtual void StartActivity(Intent intent) => Host.Host.StartActivity(this, intent);
        public void SendBroadcast(Intent intent) => Host.Host.SendBroadcast(intent);
    }

    /// <summary>Settings.Secure reads the phone's values through it.</summary>
    public class ContentResolver : Java.Lang.Object { }

    public class ActivityNotFoundException : Java.Lang.Exception
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }

    public class ClipboardManager : Java.Lang.Object
    {
        public ClipData PrimaryClip
        {
            get => Host.Host.Clipboard == null ? null : ClipData.NewPlainText("text", Host.Host.Clipboard);
            set => Host.Host.Clipboard = value?.Text;
        }
    }

    public class ClipData : Java.Lang.Object
    {
        internal string Label, Text;
        public static ClipData NewPlainText(string label, string text) => new ClipData { Label = label, Text = text };
    }
}
