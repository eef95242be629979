/*
 * Displays the signed-in agent's commission page in a WebView, addressed by the member code from
 * the locally stored agent profile. OnCreate sets up the toolbar and WebView, reads the profile
 * from the SQLite repository, appends its MemberCode to the page's query string and loads it. The
 * nested client keeps every link inside the WebView. For links ending in ".pdf" it also queues a
 * system download into the public Downloads folder. Main-frame load errors show a toast and hide
 * the WebView, and any menu item closes the activity.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using aldevo.Sqlite;

namespace aldevo.functionsActivities
{
    [Activity(Label = "Commision")]
    public class Commision : AppCompatActivity
    {

        public static WebView WebviewMain;
        private WebViewClient webViewClient;
        BottomNavigationView bottomNavigation;
        Android.Support.V7.Widget.Toolbar toolbar;

        protected static SwipeRefreshLayout refreshLayout;

        ISharedPreferences prefs;
        ISharedPreferencesEditor editor;

        string MemberID;

        FrameLayout fragment_container;

        RepositorySqlTBConn repositorySqlTBConn;

        ImageView imageview;
        Button downloadBtn;

        private readonly string[] permision = new string[] { Android.Manifest.Permission.WriteExternalStorage,
            Android.Manifest.Permission.ReadExternalStorage};

        async protected override void OnCreate(Bundle savedInstanceState)
        {
            

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.commision);
            prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            editor = prefs.Edit();
            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = "Commission collected";
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            WebviewMain = FindViewById<WebView>(Resource.Id.webviewMain);
            // The client is given this activity so that ShouldOverrideUrlLoading can reach the
            // system download service through it.
            webViewClient = new MyWebViewClient(this);
            WebviewMain.SetWebViewClient(webViewClient);
            WebviewMain.Settings.JavaScriptEnabled = true;
            WebviewMain.ScrollBarStyle = ScrollbarStyles.OutsideInset;

            downloadBtn = FindViewById<Button>(Resource.Id.downloadBtn);
            repositorySqlTBConn = new RepositorySqlTBConn();
            // The profile has to be read before the URL is built. MemberCode is appended as is, so
            // a code "A12" yields "Commission.aspx?id=A12".
            var profile = repositorySqlTBConn.GetAgentProfileInfo();
            WebviewMain.LoadUrl("https://agent-portal.example/portal/Commission.aspx?id=" + profile.MemberCode);

            MemberID = prefs.GetString("MemberID", "");

            repositorySqlTBConn = new RepositorySqlTBConn();


            // Same rendering choice as the catalog screen: high priority, a hardware layer and the
            // normal cache on API 19 and later, a software layer below that.
            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
            {
                WebviewMain.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
                WebviewMain.SetLayerType(LayerType.Hardware, null);
                WebviewMain.Settings.CacheMode = CacheModes.Normal;
            }
            else
            {
                WebviewMain.SetLayerType(LayerType.Software, null);
            }

            bottomNavigation = FindViewById<BottomNavigationView>(Resource.Id.bottom_navigation);
            BottomNavigationViewUtils.SetShiftMode(bottomNavigation, false, false);
        }

        private void RefreshLayout_Refresh(object sender, EventArgs e)
        {
            WebviewMain.Reload();
        }
        
        private void SwipeRefresh_Refresh(object sender, EventArgs e)
        {
            WebviewMain.Reload();
        }

        /// <summary>
        /// Unlike the catalog screen, any menu item closes the activity at once without stepping
        /// back through WebView history. With no OnBackPressed override here, the system back key
        /// keeps its default behaviour.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Finish();
            return true;
        }

        private class MyWebViewClient : WebViewClient
        {
            private readonly Commision context;
            private readonly object imgview;

            public MyWebViewClient(Commision context)
            {
                this.context = context;
            }

            public override void OnPageStarted(WebView view, string url, Bitmap favicon)
            {
                base.OnPageStarted(view, url, favicon);
            }

            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
            }


            public override void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error)
            {
                base.OnReceivedError(view, request, error);
                // Subresource failures are ignored; only a failed main document shows the toast
                // and hides the view for good.
                if (!request.IsForMainFrame) return;

                Android.Widget.Toast.MakeText(view.Context, "Error 001", Android.Widget.ToastLength.Short).Show();
                view.Visibility = ViewStates.Gone;
            }

            public override void OnReceivedError(WebView view, [GeneratedEnum] ClientError errorCode, string description, string failingUrl)
            {
                base.OnReceivedError(view, errorCode, description, failingUrl);
            }
                        
            /// <summary>
            /// Returning true tells the WebView that the app handles the navigation itself. The
            /// method therefore loads the URL explicitly, so every link, PDF or not, opens in this
            /// same view.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                // The test is case-sensitive and looks at the whole URL, so a link ending in
                // ".PDF", or one with a query after ".pdf", is not downloaded.
                if (url.EndsWith(".pdf"))
                {
                    Android.Net.Uri uri = Android.Net.Uri.Parse(url);
                    DownloadManager.Request request = new DownloadManager.Request(uri);
                    request.AllowScanningByMediaScanner();
                    request.SetNotificationVisibility(DownloadVisibility.VisibleNotifyCompleted);
                    // The saved file takes the URL's last path segment as its name, e.g.
                    // "statement.pdf" from a path ending in "/docs/statement.pdf". The chosen
                    // notification mode keeps a notification visible after the download completes.
                    request.SetDestinationInExternalPublicDir(Android.OS.Environment.DirectoryDownloads, uri.LastPathSegment);
                    DownloadManager manager = (DownloadManager)context.GetSystemService(Context.DownloadService);
                    // Enqueue returns immediately; the system download service fetches the file in
                    // the background.
                    manager.Enqueue(request);
                }
                
                // This line also runs for PDF links, so the view navigates to the file as well as
                // downloading it.
                view.LoadUrl(url);

                return true;
            }

            public override void OnReceivedHttpError(WebView view, IWebResourceRequest request, WebResourceResponse errorResponse)
            {
                base.OnReceivedHttpError(view, request, errorResponse);
            }

        }

    }
}
