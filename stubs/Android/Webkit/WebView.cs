// Stands in for android.webkit.WebView (no page is rendered): loads are recorded and run the app's WebViewClient/WebChromeClient callbacks; the device stands in for page script.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Host;
using Android.OS;
using Android.Views;

namespace Android.Webkit
{
    public class WebView : ViewGroup
    {
        WebViewClient client = new WebViewClient();
        WebChromeClient chrome = new WebChromeClient();
        string files;

        public WebView(Context context) : base(context) { }

        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }

        public void SetWebViewClient(WebViewClient client) => this.client = client;
        public void SetWebChromeClient(WebChromeClient client) => chrome = client;

        readonly List<string> history = new List<string>();

        public void LoadUrl(string url) => MainThread.Post(() => Load(url));
        public bool CanGoBack() => history.Count > 1;

        /// <summary>The page before the current one in the back list comes back.</summary>
        public void GoBack()
        {
            if (!CanGoBack()) return;
            history.RemoveAt(history.Count - 1);
            var url = history[^1];
            MainThread.Post(() => Load(url));
        }
        public void Reload() { if (Url != null) LoadUrl(Url); }

        public void SaveState(Bundle outState) => outState.PutString("WebView.url", Url);

        public void RestoreState(Bundle inState)
        {
            var url = inState?.GetString("WebView.url");
            if (url != null) LoadUrl(url);
        }

        void Load(string url)
        {
            Url = url;
            if (history.Count == 0 || history[^1] != url) history.Add(url);
            client.OnPageStarted(this, url, null);
            if (!Host.Host.NetworkOn)
                client.OnReceivedError(this, new Request(url), new WebResourceError(ClientError.HostLookup, "net::ERR_INTERNET_DISCONNECTED"));
            chrome.OnProgressChanged(this, 100);
            client.OnPageFinished(this, url);
        }

        /// <summary>Device: the page navigates to a url (a link or a script), which the app may take over.</summary>
        internal void Navigate(string url)
        {
            if (!client.ShouldOverrideUrlLoading(this, new Request(url))) Load(url);
        }

        /// <summary>Device: the page logs a console message.</summary>
        internal void Console(string text) => chrome.OnConsoleMessage(new ConsoleMessage(text, Url, 1, ConsoleMessage.MessageLevel.Log));

        /// <summary>Device: the user taps a file input of the page.</summary>
        internal bool ChooseFile() => chrome.OnShowFileChooser(this, new FileCallback(this), new ChooserParams());

        public override string Describe()
        {
            var s = "url=" + (Url ?? "(none)");
            if (files != null) s += " files=" + files;
            return (s + " " + base.Describe()).Trim();
        }

        sealed class Request : Java.Lang.Object, IWebResourceRequest
        {
            public Request(string url) { Url = Android.Net.Uri.Parse(url); }
            public Android.Net.Uri Url { get; }
            public bool IsForMainFrame => true;
        }

        sealed class FileCallback : Java.Lang.Object, IValueCallback
        {
            readonly WebView view;
            public FileCallback(WebView view) { this.view = view; }
            public void OnReceiveValue(Java.Lang.Object value) =>
                view.files = value?.Value is object[] uris ? string.Join(",", uris.Select(u => u?.ToString())) : "none";
        }

        sealed class ChooserParams : WebChromeClient.FileChooserParams { }
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool AllowFileAccess { get; set; } = true;
        public bool AllowContentAccess { get; set; } = true;
        public bool AllowFileAccessFromFileURLs { get; set; }
        public bool AllowUniversalAccessFromFileURLs { get; set; }
        public bool DatabaseEnabled { get; set; }
        public bool DomStorageEnabled { get; set; }
        public bool UseWideViewPort { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public CacheModes CacheMode { get; set; } = CacheModes.Default;
        public bool SupportZoom { get; private set; } = true;
        public PluginState Plugins { get; private set; }
        public string AppCachePath { get; private set; }
        public bool AppCacheEnabled { get; private set; }
        public RenderPriority Priority { get; private set; }

        public void SetSupportZoom(bool support) => SupportZoom = support;
        public void SetPluginState(PluginState state) => Plugins = state;
        public void SetAppCachePath(string path) => AppCachePath = path;
        public void SetAppCacheEnabled(bool flag) => AppCacheEnabled = flag;
        public void SetRenderPriority(RenderPriority priority) => Priority = priority;

        public enum PluginState { On }
        public enum RenderPriority { High = 1 }
    }

    public enum CacheModes { Default = -1, Normal = 0, CacheElseNetwork = 1, NoCache = 2 }
}
