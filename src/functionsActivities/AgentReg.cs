using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Views;
using Android.Views.Animations;
using Android.Webkit;
using Android.Widget;
using Plugin.Connectivity;
using ActivityCompat = Android.Support.V4.App.ActivityCompat;

namespace aldevo.functionsActivities
{
    [Activity(Label = "AgentReg", Theme = "@style/AppThemeToolBar")]
    public class AgentReg : AppCompatActivity
    {
        Android.Views.View view;

        public static WebView webView;

        public static SwipeRefreshLayout refreshLayout;

        public static LinearLayout ConnectionLinear;

        LinearLayout NotLoginLinear;

        string MemberID, MemberPass;

        bool MLoggedIn;

        TextView toolbarName;

        ImageView optionIv, notifyIv, profileIv;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.InAppReg);

            Button MinBottomBtn = FindViewById<Button>(Resource.Id.MinBottomBtn);

            MinBottomBtn.Visibility = ViewStates.Gone;

            InitializeTool();

            FindViewById<Button>(Resource.Id.tryAgainBtn1).Click += delegate (object a, EventArgs c)
            {
                webView.Reload();
            };

            ConnectionLinear.Visibility = ViewStates.Gone;

            refreshLayout.Refresh += RefreshLayout_Refresh;
            refreshLayout.Enabled = false;

            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.BuiltInZoomControls = true;
            webView.Settings.SetSupportZoom(true);

            webView.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
            webView.ScrollbarFadingEnabled = false;

            webView.Settings.JavaScriptEnabled = true;
            webView.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;

            webView.Settings.SetSupportZoom(true);
            webView.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
            webView.ScrollbarFadingEnabled = false;

            webView.Settings.AllowFileAccess = false;

            webView.Settings.AllowContentAccess = true;

            // Disable file access (file url) from file url
            webView.Settings.AllowFileAccessFromFileURLs = false;

            // Disable universal access from file url
            webView.Settings.AllowUniversalAccessFromFileURLs = false;

            webView.Settings.SetPluginState(WebSettings.PluginState.On);

            webView.Settings.SetAppCacheEnabled(true);
            webView.Settings.CacheMode = CacheModes.CacheElseNetwork;

            webView.Settings.DatabaseEnabled = true;

            // Enable the DOM Storage
            webView.Settings.DomStorageEnabled = true;

            webView.Settings.UseWideViewPort = true;
            webView.Settings.LoadWithOverviewMode = true;

            webView.SetWebViewClient(new MyWebViewClient(this));
            webView.LoadUrl("https://portal.example/portal/signup.aspx");


            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
            {
                webView.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
                webView.SetLayerType(LayerType.Hardware, null);
                webView.Settings.CacheMode = CacheModes.NoCache;
            }
            else
            {
                webView.SetLayerType(LayerType.Software, null);
            }




        }

        private void LoadUrl()
        {
            ISharedPreferences prefs;

            prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(this);

            if (prefs.GetBoolean("MLoggedIn", false) == true)
            {
                webView.LoadUrl("https://portal.example/portal/signup.aspx");
            }
            else
            {
                webView.LoadUrl("https://portal.example/portal/signup.aspx");
            }
        }

        private void RefreshLayout_Refresh(object sender, EventArgs e)
        {

            webView.Reload();

        }

        private void InitializeTool()
        {
            ConnectionLinear = FindViewById<LinearLayout>(Resource.Id.ConnectionLinear);
            refreshLayout = FindViewById<SwipeRefreshLayout>(Resource.Id.refreshLayout);
            webView = FindViewById<WebView>(Resource.Id.webView);

            toolbarName = FindViewById<TextView>(Resource.Id.nameTv);
            toolbarName.Text = "Member Registration";

            NotLoginLinear = FindViewById<LinearLayout>(Resource.Id.notLoginLinear);
            NotLoginLinear.Visibility = ViewStates.Gone;

            optionIv = FindViewById<ImageView>(Resource.Id.optionIv);
            notifyIv = FindViewById<ImageView>(Resource.Id.notifyIv);
            profileIv = FindViewById<ImageView>(Resource.Id.profileIv);

            optionIv.Click += OptionIv_Click;
        }

        private void OptionIv_Click(object sender, EventArgs e)
        {
            Animation bottomUp = AnimationUtils.LoadAnimation(this, Resource.Animation.bottom_up);

            var intent = new Intent(this, typeof(UtilityActivity));
            StartActivity(intent);
        }

        private class MyWebViewClient : WebViewClient
        {
            Context context;

            public MyWebViewClient(Context context)
            {
                this.context = context;
            }

            public override void OnPageStarted(WebView view, string url, Bitmap favicon)
            {
                base.OnPageStarted(view, url, favicon);

                refreshLayout.Refreshing = false;
                view.Visibility = ViewStates.Visible;

                ConnectionLinear.Visibility = ViewStates.Gone;

                if (webView.Url.Contains("RegisterComplete.aspx") == true)
                {
                    Toast.MakeText(context, "You have successfully registered!", ToastLength.Short).Show();

                    var intent = new Intent(context, typeof(MainActivity));

                    context.StartActivity(intent);
                }
            }

            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);

                refreshLayout.Refreshing = false;

                System.Console.WriteLine(url);

                try
                {
                    if (CrossConnectivity.Current.IsConnected == true)
                    {
                        ConnectionLinear.Visibility = ViewStates.Gone;
                        view.Visibility = ViewStates.Visible;

                        if (webView.Url.Contains("RegisterComplete.aspx") == true)
                        {
                            var intent = new Intent(context, typeof(MainActivity));

                            context.StartActivity(intent);
                        }
                    }
                    else
                    {
                        view.Visibility = ViewStates.Gone;
                        ConnectionLinear.Visibility = ViewStates.Visible;
                    }
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex);
                }
            }


        }
    }
}
