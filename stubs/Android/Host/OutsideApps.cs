// Stands in for the other apps of the phone (browser, dialer, messaging, mail, maps, store, file picker, camera, share sheet): which intents they take, and how the screen shows them.
using System.Linq;
using Android.Content;

namespace Android.Host
{
    public static class OutsideApps
    {
        static readonly string[] ViewSchemes = { "http", "https", "tel", "geo", "market", "mailto", "sms", "smsto", "content", "file" };
        static readonly (string Scheme, string Package)[] AppSchemes =
            { ("twitter", "com.twitter.android"), ("fb", "com.facebook.katana"), ("fb", "com.facebook.orca"), ("fb", "com.facebook.android"), ("weixin", "com.tencent.mm") };

        /// <summary>True when an app the phone has takes the intent (third-party apps only once the device installs them).</summary>
        public static bool Handles(Intent i)
        {
            if (i.Package != null && i.Package != Host.PackageName) return Host.InstalledApps.Contains(i.Package);
            var scheme = i.Data?.Scheme;
            switch (i.Action)
            {
                case Intent.ActionChooser: return true;
                case Intent.ActionView: return scheme != null && (ViewSchemes.Contains(scheme) || AppSchemes.Any(a => a.Scheme == scheme && Host.InstalledApps.Contains(a.Package)));
                case Intent.ActionDial: case Intent.ActionCall: return scheme == "tel";
                case Intent.ActionSendto: return scheme == "sms" || scheme == "smsto" || scheme == "mailto";
                case Intent.ActionSend: case Intent.ActionGetContent: case Intent.ActionPick: case "android.media.action.IMAGE_CAPTURE": return true;
                default: return false;
            }
        }

        /// <summary>The camera's photo: a 640x480 JPEG header (start, frame size, end).</summary>
        internal static readonly byte[] Photo = { 0xFF, 0xD8, 0xFF, 0xC0, 0x00, 0x11, 0x08, 0x01, 0xE0, 0x02, 0x80, 0x03, 0x01, 0x22, 0x00, 0x02, 0x11, 0x01, 0x03, 0x11, 0x01, 0xFF, 0xD9 };

        public static string Describe(Intent i)
        {
            var s = i.Action?.Replace("android.intent.action.", "") ?? "(no action)";
            if (i.Data != null) s += " " + i.Data;
            if (i.Type != null) s += " type=" + i.Type;
            if (i.Package != null) s += " package=" + i.Package;
            foreach (var k in i.Extras?.KeySet() ?? Enumerable.Empty<string>())
            {
                var v = i.Extras.Raw(k);
                s += $" {k}=" + (v is Intent inner ? "[" + Describe(inner) + "]" : v is string[] a ? string.Join(",", a) : v?.ToString());
            }
            return s;
        }
    }
}
