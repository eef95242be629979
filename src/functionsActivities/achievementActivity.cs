using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Plugin.Connectivity;
using System;
using System.Text;
using aldevo.Sqlite;

namespace aldevo.functionsActivities
{
    [Activity(Label = "Income", Theme = "@style/Theme.AppCompat.Light.NoActionBar")]
    public class achievementActivity : AppCompatActivity
    {
        public static WebView WebviewMain;

        protected static SwipeRefreshLayout refreshLayout;

        WebViewClient webViewClient;

        Android.Support.V7.Widget.Toolbar toolbar;

        ISharedPreferences prefs;
        ISharedPreferencesEditor editor;

        string MemberCode;

        RepositorySqlTBConn repositorySqlTBConn;

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.Webview_Activity);

            prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            editor = prefs.Edit();

            MemberCode = prefs.GetString("MemberCode", "Member");

            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);

            SetSupportActionBar(toolbar);
            SupportActionBar.Title = "Income";

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);
            

            WebviewMain = FindViewById<WebView>(Resource.Id.webViewMain);

            webViewClient = new MyWebViewClient(this);
            WebviewMain.SetWebViewClient(webViewClient);

            WebviewMain.Settings.JavaScriptEnabled = true;

            WebviewMain.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;

            repositorySqlTBConn = new RepositorySqlTBConn();
            var profile = repositorySqlTBConn.GetAgentProfileInfo();

            WebviewMain.LoadUrl("https://portal.example/portal/income.aspx?id=" + profile.MemberCode);

            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
            {
                WebviewMain.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
                WebviewMain.SetLayerType(LayerType.Hardware, null);
                WebviewMain.Settings.CacheMode = CacheModes.NoCache;
            }
            else
            {
                WebviewMain.SetLayerType(LayerType.Software, null);
            }

        }

        private void RefreshLayout_Refresh(object sender, EventArgs e)
        {
            WebviewMain.Reload();
        }

        private void SwipeRefresh_Refresh(object sender, EventArgs e)
        {
            WebviewMain.Reload();
        }

        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (e.KeyCode == Keycode.Back)
            {
                if (WebviewMain.CanGoBack() == true)
                {
                    WebviewMain.GoBack();
                }
                else
                {
                    Finish();
                }

                return true;

            }

            return base.OnKeyDown(keyCode, e);

        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {

            if (WebviewMain.CanGoBack() == true)
            {
                WebviewMain.GoBack();
            }
            else
            {
                Finish();
            }

            return true;
        }

        private class MyWebViewClient : WebViewClient
        {
            readonly achievementActivity context;

            public MyWebViewClient(achievementActivity context)
            {
                this.context = context;
            }

            public override void OnPageStarted(WebView view, string url, Android.Graphics.Bitmap favicon)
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
                if (!request.IsForMainFrame) return;

                Toast.MakeText(view.Context, "Error 001", ToastLength.Long).Show();
                view.Visibility = ViewStates.Gone;
            }

            public override void OnReceivedError(WebView view, [GeneratedEnum] ClientError errorCode, string description, string failingUrl)
            {
                base.OnReceivedError(view, errorCode, description, failingUrl);
            }

            public override void OnReceivedHttpError(WebView view, IWebResourceRequest request, WebResourceResponse errorResponse)
            {
                base.OnReceivedHttpError(view, request, errorResponse);
            }
        }
    }
}
