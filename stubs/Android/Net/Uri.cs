// Stands in for android.net.Uri: a parsed uri string.
using System.Linq;

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string s;
        Uri(string s) { this.s = s; }

        public static Uri Parse(string uriString) => new Uri(uriString);
        public static Uri FromFile(Java.IO.File file) => new Uri(new System.Uri(file.AbsolutePath).AbsoluteUri);
        public string Scheme => s.IndexOf(':') is var i && i > 0 ? s.Substring(0, i).ToLowerInvariant() : null;
        public string LastPathSegment =>
            System.Uri.TryCreate(s, System.UriKind.Absolute, out var u) ? u.Segments.Select(x => System.Uri.UnescapeDataString(x.Trim('/'))).LastOrDefault(x => x != "") : null;
        public override string ToString() => s;
    }
}
