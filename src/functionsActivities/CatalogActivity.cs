/*
 * Shows a web catalog page in the activity's WebView, with a toolbar and bottom navigation.
 * OnCreate builds the UI, hides the two connection panels and the fragment container, attaches a
 * nested WebView client, loads the landing page, and picks hardware or software layering by API
 * level. Back and menu selections both step back through WebView history first, and close the
 * activity only when no history is left. The nested client acts only on main-frame load errors: it
 * shows a short toast and hides the WebView.
 */
using System;
using Android.Animation;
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
    [Activity(Label = "Our Catalog ", Theme = "@style/AppThemeToolBar")]
    public class CatalogActivity : AppCompatActivity
    {

        /// <summary>
        /// Because this field is static, it refers to the view of the most recently created
        /// instance; the nested client is handed the view as a parameter instead.
        /// </summary>
        public static WebView WebviewMain;
        private WebViewClient webViewClient;
        BottomNavigationView bottomNavigation;
        Android.Support.V7.Widget.Toolbar toolbar;

        protected static SwipeRefreshLayout refreshLayout;

        ISharedPreferences prefs;
        ISharedPreferencesEditor editor;

        string MemberID;

        /// <summary>
        /// Both connection panels are public static and are hidden in OnCreate; nothing in this
        /// class shows them again.
        /// </summary>
        public static LinearLayout ConnectionLinear;
        public static LinearLayout ConnectionLinear1;

        RepositorySqlTBConn repositorySqlTBConn;

        FrameLayout fragment_container;

        async protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.catalog);
            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = "Our Catalog";
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);
            prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            editor = prefs.Edit();

            ConnectionLinear = FindViewById<LinearLayout>(Resource.Id.w_ConnectionLinear);
            ConnectionLinear1 = FindViewById<LinearLayout>(Resource.Id.w_ConnectionLinear1);
            ConnectionLinear.Visibility = ViewStates.Gone;
            ConnectionLinear1.Visibility = ViewStates.Gone;

            fragment_container = FindViewById<FrameLayout>(Resource.Id.fragment_container);
            fragment_container.Visibility = ViewStates.Gone;

            WebviewMain = FindViewById<WebView>(Resource.Id.webviewMain);
            // The client must be attached before LoadUrl so that error callbacks for the first
            // page reach it.
            webViewClient = new MyWebViewClient(this);
            WebviewMain.SetWebViewClient(webViewClient);
            WebviewMain.Settings.JavaScriptEnabled = true;
            WebviewMain.ScrollBarStyle = ScrollbarStyles.OutsideInset;

            MemberID = prefs.GetString("MemberID", "");

            repositorySqlTBConn = new RepositorySqlTBConn();
            // The returned profile is discarded here; unlike the commission screen, the landing
            // URL carries no member code.
            repositorySqlTBConn.GetAgentProfileInfo();
            WebviewMain.LoadUrl("https://catalog-portal.example/portal/landing.aspx");

            // On KitKat (API 19) and later the view gets high render priority, a hardware layer
            // and the normal cache mode; older devices fall back to a software layer.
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

        public override void OnBackPressed()
        {
            // Example: after following two links, back returns to the second page and then to the
            // landing page, and a third press calls Finish.
            if (WebviewMain.CanGoBack())
            {
                WebviewMain.GoBack();
                return;
            }
            Finish();
        }

        /// <summary>
        /// Any menu item, not only the up arrow, is handled like back: history first, then Finish.
        /// It always returns true so the event counts as consumed.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (WebviewMain.CanGoBack())
            {
                WebviewMain.GoBack();
                return true;
            }
            else
            {
                Finish();
                return true;
            }
        }

        private class MyWebViewClient : WebViewClient
        {
            private readonly CatalogActivity context;
            
            public MyWebViewClient(CatalogActivity context)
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

            /// <summary>
            /// This overload is the one the platform calls on API 23 and later.
            /// </summary>
            public override void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error)
            {
                base.OnReceivedError(view, request, error);
                // Failures of subresources such as images or scripts are ignored; only a failure
                // of the main document triggers the toast and hides the page.
                if (!request.IsForMainFrame) return;

                Android.Widget.Toast.MakeText(view.Context, "Error 001", Android.Widget.ToastLength.Short).Show();
                // Once hidden, the WebView stays gone for this activity's lifetime, because no
                // code here makes it visible again.
                view.Visibility = ViewStates.Gone;
            }

            /// <summary>
            /// This older overload, used before API 23, only defers to the base class, so on those
            /// devices a failed load shows no toast.
            /// </summary>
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
