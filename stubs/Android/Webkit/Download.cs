// Stands in for android.webkit's download hooks (IDownloadListener, DownloadEventArgs, URLUtil), CookieManager, [JavascriptInterface] and WebResourceResponse.
using System;

namespace Android.Webkit
{
    public interface IDownloadListener
    {
        void OnDownloadStart(string url, string userAgent, string contentDisposition, string mimetype, long contentLength);
    }

    public class DownloadEventArgs : EventArgs
    {
        public DownloadEventArgs(string url) { Url = url; }
        public string Url { get; }
    }

    public static class URLUtil
    {
        /// <summary>The file name of the disposition header, else the url's last segment ("downloadfile.bin" without one).</summary>
        public static string GuessFileName(string url, string contentDisposition, string mimeType)
        {
            var i = contentDisposition?.IndexOf("filename=", StringComparison.OrdinalIgnoreCase) ?? -1;
            if (i >= 0) return contentDisposition.Substring(i + 9).Trim('"', ' ', ';');
            return Android.Net.Uri.Parse(url).LastPathSegment ?? "downloadfile.bin";
        }
    }

    /// <summary>The phone's cookie store: pages shown here set no cookies.</summary>
    public class CookieManager : Java.Lang.Object
    {
        public static CookieManager Instance { get; } = new CookieManager();
        public string GetCookie(string url) => null;
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JavascriptInterfaceAttribute : Attribute { }

    public class WebResourceResponse : Java.Lang.Object { }
}
