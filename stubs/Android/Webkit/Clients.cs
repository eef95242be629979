// Stands in for android.webkit's WebViewClient, WebChromeClient, ConsoleMessage, IValueCallback and the resource request/error types, with Android's default answers.
using Android.Content;
using Android.Graphics;

namespace Android.Webkit
{
    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request) => ShouldOverrideUrlLoading(view, request.Url.ToString());
        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon) { }
        public virtual void OnPageFinished(WebView view, string url) { }
        public virtual void OnReceivedError(WebView view, ClientError errorCode, string description, string failingUrl) { }
        public virtual void OnReceivedHttpError(WebView view, IWebResourceRequest request, WebResourceResponse errorResponse) { }

        public virtual void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error)
        {
            if (request.IsForMainFrame) OnReceivedError(view, error.ErrorCode, error.Description, request.Url.ToString());
        }
    }

    public class WebChromeClient : Java.Lang.Object
    {
        public virtual bool OnConsoleMessage(ConsoleMessage consoleMessage) => false;
        public virtual void OnProgressChanged(WebView view, int newProgress) { }
        public virtual bool OnShowFileChooser(WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams) => false;

        public abstract class FileChooserParams : Java.Lang.Object
        {
            /// <summary>The picked uri of a file chooser's activity result, or null.</summary>
            public static Android.Net.Uri[] ParseResult(int resultCode, Intent data) =>
                resultCode == (int)Android.App.Result.Ok && data?.Data != null ? new[] { data.Data } : null;
        }
    }

    public class ConsoleMessage : Java.Lang.Object
    {
        readonly string message;

        public ConsoleMessage(string message, string sourceId, int lineNumber, MessageLevel messageLevel) { this.message = message; }

        public string Message() => message;

        public enum MessageLevel { Log }
    }

    public interface IValueCallback
    {
        void OnReceiveValue(Java.Lang.Object value);
    }

    public interface IWebResourceRequest
    {
        Android.Net.Uri Url { get; }
        bool IsForMainFrame { get; }
    }

    public class WebResourceError : Java.Lang.Object
    {
        internal WebResourceError(ClientError errorCode, string description) { ErrorCode = errorCode; Description = description; }
        public ClientError ErrorCode { get; }
        public string Description { get; }
    }

    public enum ClientError { HostLookup = -2 }
}
