/*
 * Hosts a catalog web page inside a fragment and lets that page trigger native share actions.
 * OnCreateView inflates the layout, binds the views into static fields, reads the saved login from
 * shared preferences and loads either a signed-in landing URL or a public page. It then configures
 * the WebView and attaches two clients. MyWebViewClient swaps between the page and an offline
 * panel depending on connectivity. CustomWebChromeClient reads JavaScript console messages as
 * share commands, copies a share link derived from the current URL and opens the matching app.
 */
using System;
using System.IO;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Provider;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Plugin.Connectivity;

namespace aldevo.Fragments
{
    /// <summary>
    /// The web view, refresh layout and connection panel are static so the nested client classes
    /// can reach them without holding a fragment reference; every new view creation overwrites
    /// them, so the most recently created instance wins.
    /// </summary>
    public class OneBuyFrg : Android.Support.V4.App.Fragment
    {
        public const string TAG = "ONEBUYFRG";
        View view;
        ImageView optionIv, profile_icon, notify_icon;
        public static WebView webView;
        public static SwipeRefreshLayout refreshLayout;
        public static LinearLayout ConnectionLinear;
        LinearLayout NotLoginLinear;
        string MemberID, MemberPass;
        bool MLoggedIn;
        Button LoginBtn;
        public static ContentResolver myContentResolver;
        string deviceid;

        public MainActivity.IInteractWithFragment interactWithFragment;

        public OneBuyFrg() { }

        /// <summary>
        /// When the fragment is recreated through the parameterless constructor,
        /// interactWithFragment stays null.
        /// </summary>
        public OneBuyFrg(MainActivity.IInteractWithFragment interactWithFragment)
        {
            this.interactWithFragment = interactWithFragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            view = LayoutInflater.Inflate(Resource.Layout.frg_onebuy, container, false);

            view.FindViewById<Button>(Resource.Id.btnBack).Visibility = ViewStates.Gone;

            // This must be set before GetDeviceId runs further down, because that method's
            // fallback reads from this resolver.
            myContentResolver = Activity.ContentResolver;

            // InitializeTool has to run before any of the lines below that touch webView,
            // refreshLayout or ConnectionLinear, since it is what assigns them.
            InitializeTool();

            // The retry button in the offline panel reloads the current page; OnPageFinished then
            // decides again which view to show.
            view.FindViewById<Button>(Resource.Id.mainRefreshLink).Click += delegate
            {
                webView.Reload();
            };
            ConnectionLinear.Visibility = ViewStates.Gone;
            refreshLayout.Refresh += RefreshLayout_Refresh;
            // The refresh handler is attached, but the swipe gesture stays off while Enabled is
            // false.
            refreshLayout.Enabled = false;
            // If nothing has been saved, the login flag defaults to false, which selects the
            // public page, and both credentials default to "NoAgent".
            ISharedPreferences sp = PreferenceManager.GetDefaultSharedPreferences(Context);

            deviceid = GetDeviceId();
            MLoggedIn = sp.GetBoolean("MLoggedIn", false);
            MemberID = sp.GetString("MemberID", "NoAgent");
            MemberPass = sp.GetString("MemberPass", "NoAgent");

            if (MLoggedIn)
            {
                // For a logged-in user with saved state, restoring the back/forward history takes
                // the place of a fresh load of the landing page.
                if (savedInstanceState != null)
                {
                    webView.RestoreState(savedInstanceState);
                }
                else
                {

                    // The member ID and password are URL-escaped, so a space becomes %20. The
                    // device ID is appended without escaping.
                    webView.LoadUrl(@"https://www.catalog-portal.example/meldetia_catalog3_aldevo/landing.aspx?userid=" + Uri.EscapeDataString(MemberID) + "&password=" + Uri.EscapeDataString(MemberPass) + "&device=" + deviceid + "&whitelabelid=aldevo");
                }
            }
            else
            {
                // When not logged in, the public page is loaded every time, even if a saved state
                // bundle exists.
                webView.LoadUrl("http://catalog-portal.example/meldetia_catalog4_aldevo/s.aspx");

            }

            webView.Settings.JavaScriptEnabled = true;

            webView.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;


            webView.Settings.SetSupportZoom(true);

            //-----set scrollbar styles------

            webView.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
            webView.ScrollbarFadingEnabled = false;

            webView.Settings.AllowFileAccess = true;
            webView.Settings.AllowContentAccess = true;
            webView.Settings.AllowFileAccessFromFileURLs = true;
            webView.Settings.AllowUniversalAccessFromFileURLs = true;

            webView.Settings.SetPluginState(WebSettings.PluginState.On);
            webView.Settings.SetAppCachePath(Context.CacheDir.AbsolutePath);
            // The cache mode is assigned three times. The last assignment wins: NoCache on KitKat
            // and later, CacheElseNetwork on older versions.
            webView.Settings.CacheMode = CacheModes.NoCache;
            webView.Settings.DatabaseEnabled = true;
            webView.Settings.DomStorageEnabled = true;
            webView.Settings.UseWideViewPort = true;
            webView.Settings.LoadWithOverviewMode = true;

            webView.Settings.SetPluginState(WebSettings.PluginState.On);
            webView.Settings.CacheMode = CacheModes.CacheElseNetwork;

            webView.Settings.SetAppCacheEnabled(true);

            // Both clients must be attached for the offline panel and the console-message share
            // commands to work.
            webView.SetWebViewClient(new MyWebViewClient(Context));
            webView.SetWebChromeClient(new CustomWebChromeClient(this));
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
            return view;
        }

        /// <summary>
        /// Shares an invitation through the system chooser, using "Member" when no name is stored.
        /// NewTask lets the chooser start as a new task.
        /// </summary>
        private void BtnShare_Click(object sender, EventArgs e)
        {
            Intent sharingIntent = new Intent(Intent.ActionSend);
            sharingIntent.SetType("text/plain");
            ISharedPreferences sp = PreferenceManager.GetDefaultSharedPreferences(Context);
            string ShareMemberID = sp.GetString("MemberID", "");
            string membername = sp.GetString("MemberName", "Member");
            String shareBody = " *Hi! " + membername + " has Invited you to join view to download this App! https://download.example/comingsoon/updateversion.aspx";
            String shareSubject = membername + "  has Invited you to download this App!";
            sharingIntent.PutExtra(Intent.ExtraSubject, shareSubject);
            sharingIntent.PutExtra(Intent.ExtraText, shareBody);
            Intent intent = Intent.CreateChooser(sharingIntent, "Share via");
            intent.AddFlags(ActivityFlags.NewTask);
            StartActivity(intent);
        }
        /// <summary>
        /// Uses the hardware serial when it is non-empty and is not "unknown" in any letter case.
        /// Otherwise it falls back to the secure Android ID, which needs myContentResolver to be
        /// set already.
        /// </summary>
        public string GetDeviceId()
        {
            string deviceId = Android.OS.Build.Serial;

            if (string.IsNullOrEmpty(deviceId) || deviceId.ToUpper() == "UNKNOWN")
            {
                deviceId = Settings.Secure.GetString(myContentResolver, Settings.Secure.AndroidId);
            }
            return deviceId;
        }

        void OnShowDialogAds()
        {
        }
        public override void OnResume()
        {
            base.OnResume();

        }

        /// <summary>
        /// Re-reads the login preferences and device ID, then chooses a URL the same way
        /// OnCreateView does.
        /// </summary>
        void LoadUrl()
        {
            ISharedPreferences sp = PreferenceManager.GetDefaultSharedPreferences(Context);
            MLoggedIn = sp.GetBoolean("MLoggedIn", false);
            MemberID = sp.GetString("MemberID", "NoAgent");
            MemberPass = sp.GetString("MemberPass", "NoAgent");

            deviceid = GetDeviceId();
            if (MLoggedIn)
            {
                webView.LoadUrl(@"https://www.catalog-portal.example/meldetia_catalog3_aldevo/landing.aspx?userid=" + Uri.EscapeDataString(MemberID) + "&password=" + Uri.EscapeDataString(MemberPass) + "&device=" + deviceid + "&whitelabelid=aldevo");
            }
            else
            {
                webView.LoadUrl("http://catalog-portal.example/meldetia_catalog4_aldevo/s.aspx");
            }
        }

        private void RefreshLayout_Refresh(object sender, EventArgs e)
        {
            webView.Reload();
        }

        /// <summary>
        /// Writes the WebView's history into the fragment bundle; OnCreateView and
        /// OnViewStateRestored read it back.
        /// </summary>
        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            webView.SaveState(outState);
        }

        public override void OnViewStateRestored(Bundle savedInstanceState)
        {
            base.OnViewStateRestored(savedInstanceState);
            webView.RestoreState(savedInstanceState);
        }

        /// <summary>
        /// All lookups are made against the inflated view, so this only works after view has been
        /// assigned. The login prompt and its button are hidden unconditionally.
        /// </summary>
        private void InitializeTool()
        {
            ConnectionLinear = view.FindViewById<LinearLayout>(Resource.Id.connas);
            refreshLayout = view.FindViewById<SwipeRefreshLayout>(Resource.Id.mSwipeRLo);
            webView = view.FindViewById<WebView>(Resource.Id.mWebview);
            optionIv = view.FindViewById<ImageView>(Resource.Id.optionIv);
            profile_icon = view.FindViewById<ImageView>(Resource.Id.profile_icon);
            notify_icon = view.FindViewById<ImageView>(Resource.Id.notify_icon);
            // Tapping the notification icon starts NotifyActivity.
            notify_icon.Click += (s, e) => StartActivity(new Intent(Activity, typeof(functionsActivities.NotifyActivity)));
            NotLoginLinear = view.FindViewById<LinearLayout>(Resource.Id.AssnotloginLL);
            LoginBtn = view.FindViewById<Button>(Resource.Id.Assloginbtn);
            NotLoginLinear.Visibility = ViewStates.Gone;
            LoginBtn.Visibility = ViewStates.Gone;
        }
        private class MyWebViewClient : WebViewClient
        {
            Context context;

            public MyWebViewClient(Context context)
            {
                this.context = context;
            }

            /// <summary>
            /// A new page load clears any refresh spinner and shows the page in place of the
            /// offline panel.
            /// </summary>
            public override void OnPageStarted(WebView view, string url, Bitmap favicon)
            {
                base.OnPageStarted(view, url, favicon);

                refreshLayout.Refreshing = false;
                view.Visibility = ViewStates.Visible;
                ConnectionLinear.Visibility = ViewStates.Gone;
            }

            /// <summary>
            /// Prints the URL without its query string, so "a/landing.aspx?userid=x" prints
            /// "a/landing.aspx". A null URL prints an empty line.
            /// </summary>
            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
                refreshLayout.Refreshing = false;
                System.Console.WriteLine(url?.Split('?')[0]);
                try
                {
                    // Connectivity is checked only after a load finishes. When the device is
                    // offline, the page is hidden and the offline panel with its retry button is
                    // shown.
                    if (CrossConnectivity.Current.IsConnected)
                    {
                        ConnectionLinear.Visibility = ViewStates.Gone;
                        view.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        view.Visibility = ViewStates.Gone;
                        ConnectionLinear.Visibility = ViewStates.Visible;

                    }
                }
                catch (Exception e)
                {
                    System.Console.WriteLine(e);
                }
            }
        }

        /// <summary>
        /// Holds the fragment so that dialogs, toasts and activity launches can use its Activity
        /// and Context.
        /// </summary>
        private class CustomWebChromeClient : WebChromeClient
        {
            OneBuyFrg context;

            public CustomWebChromeClient(OneBuyFrg context)
            {
                this.context = context;
            }

            /// <summary>
            /// The page requests a share by logging one of five exact, case-sensitive words to the
            /// console; any other message is ignored. Returning false leaves default console
            /// handling in place.
            /// </summary>
            public override bool OnConsoleMessage(Android.Webkit.ConsoleMessage consoleMessage)
            {
                string message = consoleMessage.Message();
                System.Console.WriteLine("WebView URL : " + OneBuyFrg.webView.Url?.Split('?')[0]);
                switch (message)
                {
                    case "sms":
                        OpenSMS(context);
                        break;
                    case "whatsapp":
                        OpenWhatsApp(context);
                        break;
                    case "facebook":
                        OpenFacebook(context);
                        break;
                    case "wechat":
                        OpenWeChat(context);
                        break;
                    case "twitter":
                        OpenTwitter(context);
                        break;
                }
                return false;
            }

            /// <summary>
            /// Starts the intent only when the user presses Share. If no app can handle it, a toast
            /// appears in place of a crash. Cancel just hides the dialog.
            /// </summary>
            private void CreateAlertDialog(Intent i)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(context.Activity);
                AlertDialog aleartdialog = builder.Create();
                aleartdialog.SetTitle("Share");
                aleartdialog.SetMessage("Copy and Share to others");
                aleartdialog.SetButton2("cancel ", (s, ev) => { aleartdialog.Hide(); });
                aleartdialog.SetButton("Share", async (aa, exa) =>
                {
                    try
                    {
                        context.StartActivity(i);
                    }
                    catch (ActivityNotFoundException)
                    {
                        Toast.MakeText(context.Context, "Sorry something went wrong | Please try again", ToastLength.Short).Show();
                    }
                });
                aleartdialog.Show();
            }

            /// <summary>
            /// Removes every "_a_ns" and appends "_b_sh". For example, "x_a_ns" becomes "x_b_sh",
            /// and "x" becomes "x_b_sh". A null URL throws.
            /// </summary>
            private string GetShareUrl(string name)
            {
                return name.Replace("_a_ns", "") + "_b_sh";
            }

            /// <summary>
            /// Puts the link on the clipboard as plain text. The "Copied" toast is skipped only for
            /// the WeChat path.
            /// </summary>
            private void CopyToClipboard(string url, bool isWechat)
            {
                ClipboardManager clipboard = (ClipboardManager)context.Activity.GetSystemService(Context.ClipboardService);
                ClipData clip = ClipData.NewPlainText("text", url);
                clipboard.PrimaryClip = clip;

                if (!isWechat)
                {
                    Toast.MakeText(context.Activity, "Copied", ToastLength.Long).Show();
                }
            }

            /// <summary>
            /// Prepares an SMS to no fixed recipient with the share link as its body. This path has
            /// no try block, so an exception from GetShareUrl propagates.
            /// </summary>
            void OpenSMS(OneBuyFrg context)
            {
                System.Console.WriteLine("OpenSMS");
                Android.Net.Uri uri = Android.Net.Uri.Parse("smsto:");
                Intent i = new Intent(Intent.ActionSendto, uri);
                i.PutExtra("sms_body", GetShareUrl(OneBuyFrg.webView.Url));
                CreateAlertDialog(i);
            }

            /// <summary>
            /// The intent is pinned to the com.whatsapp package and is offered only after the
            /// install check passes; otherwise a toast asks the user to install it.
            /// </summary>
            void OpenWhatsApp(OneBuyFrg context)
            {
                try
                {
                    if (isPackageInstalled(context.Context, "com.whatsapp"))
                    {
                        System.Console.WriteLine("OpenWhatsApp");
                        var sendIntent = new Intent();
                        sendIntent.SetAction(Intent.ActionSend);
                        sendIntent.PutExtra(Intent.ExtraText, GetShareUrl(OneBuyFrg.webView.Url));
                        sendIntent.SetType("text/plain");
                        sendIntent.SetPackage("com.whatsapp");
                        CreateAlertDialog(sendIntent);
                    }
                    else
                    {
                        Toast.MakeText(context.Context, "Please installed WhatsApp", ToastLength.Short).Show();
                    }
                }
                catch (ActivityNotFoundException)
                {
                    Toast.MakeText(context.Context, "Sorry something went wrong | Please try again", ToastLength.Short).Show();
                }
            }

            void OpenTwitter(OneBuyFrg context)
            {
                System.Console.WriteLine("OpenTwitter");
                System.Console.WriteLine("OpenFacebook");
                try
                {
                    Intent i;

                    if (isPackageInstalled(context.Activity, "com.twitter.android"))
                    {
                        i = new Intent(Intent.ActionView);
                        i.SetData(Android.Net.Uri.Parse("twitter://post?message=" + GetShareUrl(OneBuyFrg.webView.Url)));
                        CopyToClipboard(GetShareUrl(OneBuyFrg.webView.Url), false);
                        CreateAlertDialog(i);
                    }
                    else
                    {
                        i = new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://twitter.com"));
                        CopyToClipboard(GetShareUrl(OneBuyFrg.webView.Url), false);
                        CreateAlertDialog(i);
                    }
                }
                catch (Exception e)
                {
                    System.Console.WriteLine(e);
                }

            }

            /// <summary>
            /// Unlike the other targets, this one launches at once with no confirmation dialog,
            /// after silently copying the link. Every failure, including a missing app, shows the
            /// same "Not Installed" toast.
            /// </summary>
            void OpenWeChat(OneBuyFrg context)
            {
                System.Console.WriteLine("OpenWeChat");
                try
                {
                    var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("weixin://"));
                    CopyToClipboard(GetShareUrl(OneBuyFrg.webView.Url), true);
                    context.StartActivity(intent);
                }
                catch (ActivityNotFoundException)
                {
                    Toast.MakeText(context.Activity, "Not Installed", ToastLength.Short).Show();
                }
                catch (WindowManagerBadTokenException)
                {
                    Toast.MakeText(context.Activity, "Not Installed", ToastLength.Short).Show();
                }
                catch (Exception)
                {
                    Toast.MakeText(context.Activity, "Not Installed", ToastLength.Short).Show();
                }
            }
            void OpenFacebook(OneBuyFrg context)
            {
                System.Console.WriteLine("OpenFacebook");
                try
                {
                    Intent i;
                    if (isPackageInstalled(context.Activity, "com.facebook.katana"))
                    {
                        i = new Intent(Intent.ActionView);
                        i.SetData(Android.Net.Uri.Parse("fb://page"));
                        CopyToClipboard(GetShareUrl(OneBuyFrg.webView.Url), false);
                        CreateAlertDialog(i);
                    }
                    else if (isPackageInstalled(context.Activity, "com.facebook.orca"))
                    {
                        i = new Intent(Intent.ActionView);
                        i.SetData(Android.Net.Uri.Parse("fb://page"));
                        CopyToClipboard(GetShareUrl(OneBuyFrg.webView.Url), false);
                        CreateAlertDialog(i);
                    }
                    else if (isPackageInstalled(context.Activity, "com.facebook.android"))
                    {
                        i = new Intent(Intent.ActionView);
                        i.SetData(Android.Net.Uri.Parse("fb://page"));
                        CopyToClipboard(GetShareUrl(OneBuyFrg.webView.Url), false);
                        CreateAlertDialog(i);
                    }
                    else if (isPackageInstalled(context.Activity, "com.facebook.katana"))
                    {
                        i = new Intent(Intent.ActionView);
                        i.SetData(Android.Net.Uri.Parse("fb://page"));
                        CopyToClipboard(GetShareUrl(OneBuyFrg.webView.Url), false);
                        CreateAlertDialog(i);
                    }
                    else
                    {

                        i = new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://www.facebook.com"));
                        CopyToClipboard(GetShareUrl(OneBuyFrg.webView.Url), false);
                        CreateAlertDialog(i);
                    }

                }
                catch (Exception e)
                {
                    System.Console.WriteLine(e);
                }

            }

            /// <summary>
            /// GetPackageInfo throws NameNotFoundException for a package that is not installed,
            /// which maps to false. Any other exception propagates to the calling method's catch.
            /// </summary>
            private static bool isPackageInstalled(Android.Content.Context context, string targetPackage)
            {
                try
                {
                    context.PackageManager.GetPackageInfo(targetPackage, PackageInfoFlags.MetaData);
                }
                catch (PackageManager.NameNotFoundException)
                {
                    return false;
                }

                return true;
            }


        }



    }
}
