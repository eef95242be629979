using System;
using Android.App;
using Android.Content;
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
using Newtonsoft.Json;
using Plugin.Connectivity;
using aldevo.Sqlite;

namespace aldevo.functionsActivities
{
    [Activity(Label = "BounceActivity")]
    public class BounceActivity : AppCompatActivity
    {
        public static WebView WebviewMain;

        protected static SwipeRefreshLayout refreshLayout;

        WebViewClient webViewClient;

        Android.Support.V7.Widget.Toolbar toolbar;

        ISharedPreferences prefs;
        ISharedPreferencesEditor editor;

        string MemberCode;

        RepositorySqlTBConn repositorySqlTBConn;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.Webview_Activity);

            prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            editor = prefs.Edit();

            MemberCode = prefs.GetString("MemberCode", "Member");

            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);

            SetSupportActionBar(toolbar);
            SupportActionBar.Title = "Bonuses";

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            WebviewMain = FindViewById<WebView>(Resource.Id.webViewMain);

            webViewClient = new MyWebViewClient(this);
            WebviewMain.SetWebViewClient(webViewClient);

            WebviewMain.Settings.JavaScriptEnabled = true;

            WebviewMain.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;


            repositorySqlTBConn = new RepositorySqlTBConn();
            var profile = repositorySqlTBConn.GetAgentProfileInfo();

            WebviewMain.LoadUrl("http://portal-app.example/portal/bonus.aspx?id=" + profile.MemberCode);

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

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Finish();

            return true;
        }

        private class MyWebViewClient : WebViewClient
        {
            readonly BounceActivity context;

            public MyWebViewClient(BounceActivity context)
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

            public override void OnReceivedError(WebView view, [GeneratedEnum] ClientError errorCode, string description, string failingUrl)
            {
                base.OnReceivedError(view, errorCode, description, failingUrl);
            }
        }

    }

}
