/*
 * Shows the agreement page in a WebView under a toolbar. The back key and the up arrow step back
 * through page history before they close the activity. The WebView client hides the view when the
 * main frame fails to load.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views.InputMethods;
using Android.Webkit;
using Android.Support.V7.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Preferences;
using aldevo.Sqlite;

namespace aldevo
{
	[Activity(Label = "AldeVo"
	, MainLauncher = false
	, Theme = "@style/Theme.AppCompat.Light.NoActionBar"
	)]
	public class TermsAndConditions : AppCompatActivity
    {
		/// <summary>
		/// Static, so back and up act on the view from whichever instance last ran OnCreate.
		/// </summary>
		public static WebView WebviewMain;
		protected static Android.Support.V4.Widget.SwipeRefreshLayout refreshLayout;
		WebViewClient webViewClient;
		FrameLayout fragment_container;
		BottomNavigationView bottomNavigation;
		Android.Support.V7.Widget.Toolbar toolbar;
		ISharedPreferences prefs;
		ISharedPreferencesEditor editor;
		string MemberID;
		public static LinearLayout ConnectionLinear;
		public static LinearLayout ConnectionLinear1;
        private RepositorySqlTBConn repositorySqlTBConn;

        /// <summary>
        /// SetContentView must run before FindViewById, and SetSupportActionBar before
        /// SupportActionBar is used.
        /// </summary>
        protected async override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// Create your application here
			SetContentView(Resource.Layout.SalesKit);
			toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
			SetSupportActionBar(toolbar);
			SupportActionBar.Title = "Terms and conditions";
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			SupportActionBar.SetDisplayShowHomeEnabled(true);
			prefs = PreferenceManager.GetDefaultSharedPreferences(this);
			editor = prefs.Edit();
            WebviewMain = FindViewById<WebView>(Resource.Id.web);
            webViewClient = new MyWebViewClient(this);
            WebviewMain.SetWebViewClient(webViewClient);
            WebviewMain.Settings.JavaScriptEnabled = true;
            WebviewMain.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
            // These settings are applied before LoadUrl below, so the first load already uses a
            // hardware layer and skips the cache on KitKat and later.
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

            // Reads the stored member id, with an empty string when none is saved.
            MemberID = prefs.GetString("MemberID", "");
            repositorySqlTBConn = new RepositorySqlTBConn();
            repositorySqlTBConn.GetAgentProfileInfo();
            // The page address is fixed, so the profile lookup above does not change which page
            // loads.
            WebviewMain.LoadUrl("https://portal.example/app/agreement.aspx");
            bottomNavigation = FindViewById<BottomNavigationView>(Resource.Id.bottomNavigation);
			BottomNavigationViewUtils.SetShiftMode(bottomNavigation, false, false);

		}

		void RefreshLayout_Refresh(object sender, EventArgs e)
		{
			WebviewMain.Reload();

		}

		void SwipeRefresh_Refresh(object sender, EventArgs e)
		{
			WebviewMain.Reload();
		}
		/// <summary>
		/// Goes back one page while history allows, otherwise closes the activity.
		/// </summary>
		public override void OnBackPressed()
		{
			if (WebviewMain.CanGoBack())
			{
				WebviewMain.GoBack();
			}
			else
			{
				this.Finish();
			}
		}

		/// <summary>
		/// The up arrow has the same history-first behaviour as back; true marks the item as
		/// handled.
		/// </summary>
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (WebviewMain.CanGoBack())
			{
				WebviewMain.GoBack();
			}
			else
			{
				this.Finish();
			}
			return true;
		}
		/// <summary>
		/// Only error handling is customised; the other overrides just call the base class.
		/// </summary>
		private class MyWebViewClient : WebViewClient
		{
			private readonly TermsAndConditions context;

			public MyWebViewClient(TermsAndConditions context)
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
			/// On API 23 and later, only main-frame failures show the toast and hide the view;
			/// subresource errors return early.
			/// </summary>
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
