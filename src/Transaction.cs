/*
 * Shows the transaction history page in a WebView whose URL carries the member code from the local
 * agent profile. It hides the fragment container and runs a short scroll animation before the page
 * loads. The toolbar closes the activity at once, and back keeps the default activity behaviour,
 * because no page-history navigation is added here.
 */
using System;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Provider;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using aldevo.Models;
using aldevo.Sqlite;

namespace aldevo
{
    [Activity(Label = "AldeVo"
    , MainLauncher = false
    , Theme = "@style/Theme.AppCompat.Light.NoActionBar"
    )]
    public class Transaction : AppCompatActivity
    {
        /// <summary>
        /// Static, so it is shared by instances and points at the view from the last OnCreate.
        /// </summary>
        public static WebView WebviewMain;
        /// <summary>
        /// Static field that SwipeRefresh_Refresh reads; this file never assigns it.
        /// </summary>
        protected static Android.Support.V4.Widget.SwipeRefreshLayout refreshLayout;
        WebViewClient webViewClient;


        Android.Support.V7.Widget.Toolbar toolbar;
        BottomNavigationView bottomNavigation;
        ISharedPreferences prefs;
        ISharedPreferencesEditor editor;
        string MemberID;
        private RepositorySqlTBConn repositorySqlTBConn;
        FrameLayout fragment_container;


        /// <summary>
        /// Preferences and the toolbar are set up first, because SupportActionBar is null until
        /// SetSupportActionBar runs.
        /// </summary>
        protected async override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Create your application here
            SetContentView(Resource.Layout.SalesKit);
            prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            editor = prefs.Edit();
            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = "Transaction History";
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);
            fragment_container = FindViewById<FrameLayout>(Resource.Id.fragment_container);
            // Hidden so that only the WebView and the bottom bar show.
            fragment_container.Visibility = ViewStates.Gone;


            WebviewMain = FindViewById<WebView>(Resource.Id.web);
            webViewClient = new MyWebViewClient(this);
            WebviewMain.SetWebViewClient(webViewClient);
            WebviewMain.Settings.JavaScriptEnabled = true;
            // Animates scrollY from the view's current value to 0 over 500 ms through
            // ObjectAnimator's property setter.
            ObjectAnimator objectAnimator = ObjectAnimator.OfInt(WebviewMain, "scrollY",
                                                     new int[] { WebviewMain.ScrollY, 0 });


            objectAnimator.SetDuration(500).Start();
            WebviewMain.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
            bottomNavigation = FindViewById<BottomNavigationView>(Resource.Id.bottomNavigation);
            BottomNavigationViewUtils.SetShiftMode(bottomNavigation, false, false);
            // Reads the stored member id, with an empty string when none is saved.
            MemberID = prefs.GetString("MemberID", "");


            repositorySqlTBConn = new RepositorySqlTBConn();
            // The URL below needs MemberCode from this profile, so the lookup has to return a
            // profile before loading starts.
            var results = repositorySqlTBConn.GetAgentProfileInfo();
            // The code is appended as it is: a MemberCode of "T7" gives "...phistory.aspx?id=T7".
            WebviewMain.LoadUrl("https://portal.example/app/phistory.aspx?id="+results.MemberCode);
            // These settings are applied after LoadUrl above. On KitKat and later they set a
            // hardware layer and skip the cache; older versions use a software layer.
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

        /// <summary>
        /// Reloads the current page with no refresh indicator.
        /// </summary>
        void RefreshLayout_Refresh(object sender, EventArgs e)
        {
            WebviewMain.Reload();

        }

        /// <summary>
        /// Sets the refreshing flag on the shared static refreshLayout before reloading the page.
        /// </summary>
        void SwipeRefresh_Refresh(object sender, EventArgs e)
        {
            refreshLayout.Refreshing = true;
            WebviewMain.Reload();
        }
        /// <summary>
        /// Every menu item, including up, closes the activity without stepping back through page
        /// history.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            this.Finish();
            return true;
        }
        /// <summary>
        /// Only the error overloads carry behaviour; the other overrides just call the base class.
        /// </summary>
        private class MyWebViewClient : WebViewClient
        {
            private readonly Transaction context;

            public MyWebViewClient(Transaction context)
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
            /// On API 23 and later, a main-frame failure shows a toast and hides the WebView;
            /// subresource errors return early.
            /// </summary>
            public override void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error)
            {
                base.OnReceivedError(view, request, error);
                if (!request.IsForMainFrame) return;

                Toast.MakeText(view.Context, "Error 001", ToastLength.Long).Show();
                view.Visibility = ViewStates.Gone;

            }
            /// <summary>
            /// The older overload only calls the base class, so the view stays visible.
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
