// Stands in for android.app.DownloadManager: an enqueued download is recorded for the screen ("download: URL -> folder/file").
using Android.Content;

namespace Android.App
{
    public enum DownloadVisibility { VisibleNotifyCompleted = 1 }

    public class DownloadManager : Java.Lang.Object
    {
        static long lastId;

        public long Enqueue(Request request)
        {
            Host.Host.Record("download: " + request.Uri + (request.Destination != null ? " -> " + request.Destination : ""));
            return ++lastId;
        }

        public class Request : Java.Lang.Object
        {
            internal readonly Android.Net.Uri Uri;
            internal string Destination, MimeType, Title, Description;
            internal bool Scanned;
            internal DownloadVisibility Visibility;
            internal readonly System.Collections.Generic.Dictionary<string, string> Headers = new System.Collections.Generic.Dictionary<string, string>();

            public Request(Android.Net.Uri uri) { Uri = uri; }

            public void AllowScanningByMediaScanner() => Scanned = true;
            public Request SetNotificationVisibility(DownloadVisibility visibility) { Visibility = visibility; return this; }
            public Request SetDestinationInExternalPublicDir(string dirType, string subPath) { Destination = dirType + "/" + subPath; return this; }
            public Request SetMimeType(string mimeType) { MimeType = mimeType; return this; }
            public Request AddRequestHeader(string header, string value) { Headers[header] = value; return this; }
            public Request SetTitle(string title) { Title = title; return this; }
            public Request SetDescription(string description) { Description = description; return this; }

            public override string ToString() => Destination;
        }
    }
}
