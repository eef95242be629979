/*
 * Shows a shop catalog page in a WebView fragment and turns text that the page logs to the
 * JavaScript console into native sharing actions. OnCreateView reads the login flag and stored
 * member credentials from default shared preferences, binds the views through InitializeTool,
 * configures the WebView and loads either the credentialed or the anonymous catalog page. The
 * WebView, error panel and swipe layout live in static fields so the nested clients can reach
 * them, and each new view replaces what earlier instances stored there. MyWebViewClient swaps
 * between page and error panel as loads end, while CustomWebChromeClient reacts to console
 * messages by redirecting or opening a share app.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Java.Util;
using Plugin.Connectivity;
using System;
using System.Net.Http;


using Android.App;
using Newtonsoft.Json;
using Android.Preferences;
using RestSharp;

namespace aldevo.Fragments
{
    public class MallFrg : Android.Support.V4.App.Fragment
    {

        string id = string.Empty;
        string password = string.Empty;

        public const string TAG = "MALLFRG";
        private Android.Views.View view;
        /// <summary>
        /// Static so that MyWebViewClient and CustomWebChromeClient can use these views without
        /// going through a fragment instance; InitializeTool reassigns all three on every
        /// OnCreateView, so they refer to the most recently created fragment view.
        /// </summary>
        public static WebView webView;
        public static LinearLayout ConnectionLinear;
        public static SwipeRefreshLayout refreshLayout;
        /// <summary>
        /// MemberID and MemberPass hold the stored credentials, falling back to "NoAgent" when a
        /// key is missing; MLoggedIn decides whether they go into the catalog URL at all.
        /// </summary>
        private string MemberID;
        private string MemberPass;
        private bool MLoggedIn;
        private ImageView optionIv;
        private ImageView profile_icon;
        private ImageView notify_icon;
        private LinearLayout NotLoginLinear;
        private Button LoginBtn;


        /// <summary>
        /// Callback into the host activity; it stays null when the fragment is created through the
        /// parameterless constructor.
        /// </summary>
        public MainActivity.IInteractWithFragment interactWithFragment;

        /// <summary>
        /// The framework re-creates fragments through a public parameterless constructor, so this
        /// one has to stay even though it sets nothing.
        /// </summary>
        public MallFrg()
        {
        }

        public MallFrg(MainActivity.IInteractWithFragment interactWithFragment)
        {
            this.interactWithFragment = interactWithFragment;
        }

        /// <summary>
        /// Builds the view and starts the first load. InitializeTool has to run before
        /// ConnectionLinear and refreshLayout are touched below, because it is what assigns those
        /// static fields; otherwise they would be null on the first instance or still point at a
        /// previous instance's views.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            view = LayoutInflater.Inflate(Resource.Layout.MallFragLayout, container, false);
            ISharedPreferences preference = PreferenceManager.GetDefaultSharedPreferences(Context);


            // Missing keys fall back to false and "NoAgent", so a fresh install with nothing
            // stored loads the anonymous page.
            MLoggedIn = preference.GetBoolean("MLoggedIn", false);
            MemberID = preference.GetString("MemberID", "NoAgent");
            MemberPass = preference.GetString("MemberPass", "NoAgent");
            id = MemberID;
            password = MemberPass;

            InitializeTool();

            var BtnShare = view.FindViewById<Button>(Resource.Id.btnshare);
            BtnShare.Visibility = ViewStates.Gone;
            BtnShare.Click += BtnShare_Click;

            Button btnRefresh = view.FindViewById<Button>(Resource.Id.btn_refresh_connection);
            btnRefresh.Click += (a, c) =>
            {
                webView.Reload();
            };
            // The error panel starts hidden and is shown again only by OnPageFinished, when the
            // connectivity plugin reports no connection.
            ConnectionLinear.Visibility = ViewStates.Gone;


            refreshLayout.Refresh += RefreshLayout_Refresh;
            // The Refresh handler stays attached, but while the layout is disabled the swipe
            // gesture cannot start a refresh; reloads then come from the error panel's button.
            refreshLayout.Enabled = false;

            MLoggedIn = preference.GetBoolean("MLoggedIn", false);
            MemberID = preference.GetString("MemberID", "NoAgent");
            MemberPass = preference.GetString("MemberPass", "NoAgent");
            // Both branches end in the same fresh load. On re-creation the saved back-forward
            // history is restored first, and the catalog page is then loaded on top of it.
            // Example: with MLoggedIn true and MemberID "a b", the query carries id=a%20b, because
            // EscapeDataString percent-encodes the space.
            if (savedInstanceState != null)
            {
                webView.RestoreState(savedInstanceState);
                if (MLoggedIn)
                {
                    webView.LoadUrl("https://www.shop-portal.example/meldetia_catalog3_aldevo/apps/index.aspx?id=" + Uri.EscapeDataString(MemberID) + "&password=" + Uri.EscapeDataString(MemberPass) + "&whitelabelid=aldevo");
                }
                else
                {
                    webView.LoadUrl("https://www.shop-portal.example/meldetia_catalog3_aldevo/apps/index.aspx");
                }

            }
            else
            {
                if (MLoggedIn)
                {
                    webView.LoadUrl("https://www.shop-portal.example/meldetia_catalog3_aldevo/apps/index.aspx?id=" + Uri.EscapeDataString(MemberID) + "&password=" + Uri.EscapeDataString(MemberPass) + "&whitelabelid=aldevo");
                }
                else
                {
                    webView.LoadUrl("https://www.shop-portal.example/meldetia_catalog3_aldevo/apps/index.aspx");
                }
            }

            // JavaScript has to be on for the page to produce the console messages that
            // CustomWebChromeClient reacts to.
            webView.Settings.JavaScriptEnabled = true;
            webView.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
            webView.Settings.SetSupportZoom(true);



           
            webView.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
            webView.ScrollbarFadingEnabled = false;
            webView.Settings.AllowFileAccess = true;
            webView.Settings.AllowContentAccess = true;
            webView.Settings.AllowFileAccessFromFileURLs = false;
            webView.Settings.AllowUniversalAccessFromFileURLs = false;
            webView.Settings.SetPluginState(WebSettings.PluginState.On);
            webView.Settings.SetAppCacheEnabled(true);
            // CacheElseNetwork serves cached content whenever it is present, even if expired, and
            // goes to the network only when nothing is cached.
            webView.Settings.CacheMode = CacheModes.CacheElseNetwork;
            webView.Settings.DatabaseEnabled = true;
            webView.Settings.DomStorageEnabled = true;
            webView.Settings.UseWideViewPort = true;
            webView.Settings.LoadWithOverviewMode = true;
            // The page client drives the spinner and the offline panel. The chrome client receives
            // console messages and needs this fragment to reach its Activity for preferences,
            // dialogs and intents.
            webView.SetWebViewClient(new MyWebViewClient(Context));

            webView.SetWebChromeClient(new CustomWebChromeClient(this));
            // API 19 and later render the WebView on a hardware layer, while earlier versions fall
            // back to a software layer.
            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
            {
                // enable hardware acceleration
                webView.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
                webView.SetLayerType(LayerType.Hardware, null);
                webView.Settings.CacheMode = CacheModes.CacheElseNetwork;
            }
            else
            {
                // older android version, disable hardware acceleration
                webView.SetLayerType(LayerType.Software, null);
            }
            return view;
        }

        private void OnShowDialogAds()
        {
        }

        /// <summary>
        /// Stores the WebView's back-forward list in the bundle that the framework later hands to
        /// OnCreateView and OnViewStateRestored.
        /// </summary>
        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            webView.SaveState(outState);
        }

        /// <summary>
        /// Applies the saved WebView state again once the view hierarchy's own state is restored;
        /// OnCreateView has already done the same with this bundle.
        /// </summary>
        public override void OnViewStateRestored(Bundle savedInstanceState)
        {
            base.OnViewStateRestored(savedInstanceState);
            webView.RestoreState(savedInstanceState);
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        /// <summary>
        /// Share-button handler. The button is hidden in OnCreateView, so it cannot be clicked
        /// until it is made visible again. The text combines the stored MemberName, or "Member" if
        /// none is saved, with the WebView's current URL, and NewTask lets the chooser start as its
        /// own task.
        /// </summary>
        private void BtnShare_Click(object sender, EventArgs e)
        {
            var ShareIntent = new Intent();
            ShareIntent.SetAction(Intent.ActionSend);
            ShareIntent.SetType("text/plain");
            ISharedPreferences preference = PreferenceManager.GetDefaultSharedPreferences(Context);
            string uid = preference.GetString("MemberID", "");
            string display = preference.GetString("MemberName", "Member");

            string url = " *Hi! " + display + " has Invited you to join view this product " + webView.Url;
            ShareIntent.PutExtra(Intent.ExtraSubject, display + " " + " has Invited you to join view this product");
            ShareIntent.PutExtra(Intent.ExtraText, url);

            Intent chooser = Intent.CreateChooser(ShareIntent, "Share via");
            chooser.AddFlags(ActivityFlags.NewTask);
            this.StartActivity(chooser);
        }

        /// <summary>
        /// Rebuilds the catalog URL from preferences read afresh, so any change to the login state
        /// or credentials since OnCreateView is picked up; it mirrors the load logic there.
        /// </summary>
        private void LoadUrl()
        {
            ISharedPreferences preference = PreferenceManager.GetDefaultSharedPreferences(Context);


            MLoggedIn = preference.GetBoolean("MLoggedIn", false);
            MemberID = preference.GetString("MemberID", "NoAgent");
            MemberPass = preference.GetString("MemberPass", "NoAgent");
            if (MLoggedIn)
            {
                webView.LoadUrl("https://www.shop-portal.example/meldetia_catalog3_aldevo/apps/index.aspx?id=" + Uri.EscapeDataString(MemberID) + "&password=" + Uri.EscapeDataString(MemberPass) + "&whitelabelid=aldevo");
            }
            else
            {
                webView.LoadUrl("https://www.shop-portal.example/meldetia_catalog3_aldevo/apps/index.aspx");
            }
        }

        /// <summary>
        /// Reload repeats whatever page is current, which may be a page navigated to after the
        /// catalog URL.
        /// </summary>
        private void RefreshLayout_Refresh(object sender, EventArgs e)
        {
            webView.Reload();
        }

        /// <summary>
        /// Looks up every view in the inflated layout, so it must run after view is set in
        /// OnCreateView. Assigning the static fields here is what makes them available to the
        /// nested clients.
        /// </summary>
        private void InitializeTool()
        {

            ConnectionLinear = view.FindViewById<LinearLayout>(Resource.Id.linear_connection_error);
            refreshLayout = view.FindViewById<SwipeRefreshLayout>(Resource.Id.refreshLayout);
            webView = view.FindViewById<WebView>(Resource.Id.creativeWebView);
            NotLoginLinear = view.FindViewById<LinearLayout>(Resource.Id.linear_not_login);
            LoginBtn = view.FindViewById<Button>(Resource.Id.btn_login);
            optionIv = view.FindViewById<ImageView>(Resource.Id.option);
            profile_icon = view.FindViewById<ImageView>(Resource.Id.profile_icon);
            notify_icon = view.FindViewById<ImageView>(Resource.Id.notify_icon);
            // The notification icon opens NotifyActivity from the host Activity.
            notify_icon.Click += (s, e) => StartActivity(new Intent(Activity, typeof(functionsActivities.NotifyActivity)));

            // The not-logged-in panel and its login button stay hidden whatever the value of
            // MLoggedIn.
            NotLoginLinear.Visibility = ViewStates.Gone;
            LoginBtn.Visibility = ViewStates.Gone;

        }


        /// <summary>
        /// Keeps the surrounding UI in step with page loads through the fragment's static fields.
        /// </summary>
        class MyWebViewClient : WebViewClient
        {
            private readonly Context context;

            public MyWebViewClient(Context context)
            {
                this.context = context;
            }

            public override void OnPageStarted(WebView view, string url, Bitmap favicon)
            {
                base.OnPageStarted(view, url, favicon);
                // A new load clears any swipe spinner and hides the error panel, so a retry from
                // the error button shows the page again while it loads.
                refreshLayout.Refreshing = false;
                view.Visibility = ViewStates.Visible;
                ConnectionLinear.Visibility = ViewStates.Gone;
            }

            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
                refreshLayout.Refreshing = false;
                // Logs the URL with its query removed: "a/index.aspx?id=1" prints as
                // "a/index.aspx", and a null URL prints an empty line.
                System.Console.WriteLine(url?.Split('?')[0]);

                try
                {
                    // Connectivity is checked when a load ends. While offline, the WebView is
                    // hidden and the error panel with its refresh button is shown. Any exception
                    // from the connectivity plugin is only logged, and visibility stays as it was.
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
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex);
                }
            }
        }

        /// <summary>
        /// The page signals actions by logging text. A message containing both "browser" and "mid="
        /// redirects to a product page, and an exact match with one of five app names opens that
        /// share path.
        /// </summary>
        class CustomWebChromeClient : WebChromeClient
        {
            private readonly MallFrg context;

            public CustomWebChromeClient(MallFrg context)
            {
                this.context = context;
            }
            /// <summary>
            /// Returning false reports the message as not handled here.
            /// </summary>
            public override bool OnConsoleMessage(ConsoleMessage consoleMessage)
            {
                var message = consoleMessage.Message();
               
                System.Console.WriteLine("WebView URL : " + webView.Url?.Split('?')[0]);
                // The redirect uses the credentials currently stored, read again here rather than
                // taken from OnCreateView.
                if (message.Contains("browser") && message.Contains("mid="))
                {
                    ISharedPreferences preference = PreferenceManager.GetDefaultSharedPreferences(context.Activity);
                    string MemberID = preference.GetString("MemberID", "NoAgent");
                    string MemberPass = preference.GetString("MemberPass", "NoAgent");

                    // Takes at most six characters after the first "mid=". Example: "open browser
                    // mid=1234567890" yields "123456", and "mid=42" yields "42".
                    var mid = message.Substring(message.IndexOf("mid=") + 4);
                    mid = mid.Substring(0, Math.Min(6, mid.Length));


                    webView.LoadUrl("https://www.shop-portal.example/meldetia_catalog4_aldevo/s.aspx?id=" + Uri.EscapeDataString(MemberID) + "&password=" + Uri.EscapeDataString(MemberPass)+ "&mid=" + mid + "&rid=null&rtype=null");
                }

                // Matched against the whole message, so "sms" triggers but "sms link" does not;
                // this runs independently of the redirect above.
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
            /// Shows a confirmation dialog whose Share button starts the given intent, so the
            /// intent runs only after the user confirms. If no app can handle it, a toast is shown
            /// in place of the exception.
            /// </summary>
            private void CreateAlertDialog(Intent i)
            {
                Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(context.Activity);

                Android.App.AlertDialog aleartdialog = builder.Create();
                aleartdialog.SetTitle("Share");
                aleartdialog.SetMessage("Copy and Share to others");
                aleartdialog.SetButton2("cancel ", (s, ev) =>
                {
                    aleartdialog.Hide();
                });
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
            /// Derives the link to share from a page URL: every "_a_ns" is removed and "_b_sh" is
            /// appended. Example: "x/p_a_ns" becomes "x/p_b_sh", and "x/p" becomes "x/p_b_sh". name
            /// must not be null, since Replace is called on it.
            /// </summary>
            private string GetShareUrl(string name)
            {
                return name.Replace("_a_ns", "") + "_b_sh";
            }

            /// <summary>
            /// Puts the link on the clipboard as plain text so it can be pasted in the opened app;
            /// the "Copied" toast is suppressed when isWechat is true.
            /// </summary>
            private void CopyToClipboard(string url , bool isWechat)
            {
                var clipboard = (ClipboardManager)context.Activity.GetSystemService(Context.ClipboardService);
                ClipData clip = ClipData.NewPlainText("text", url);
                clipboard.PrimaryClip = clip;

                if (!isWechat)
                {
                    Toast.MakeText(context.Activity, "Copied", ToastLength.Short).Show();
                }
                
            }
            
            /// <summary>
            /// Builds an SMS compose intent prefilled with the share link and waits for
            /// confirmation in the dialog before starting it.
            /// </summary>
            private void OpenSMS(MallFrg context)
            {
                System.Console.WriteLine("OpenSMS");

                // This ensures only SMS apps respond

                Android.Net.Uri uri = Android.Net.Uri.Parse("smsto:");
                Intent intent = new Intent(Intent.ActionSendto, uri);
                // sms_body is the extra that SMS apps read as the prefilled message text.
                intent.PutExtra("sms_body", GetShareUrl(webView.Url));
                CreateAlertDialog(intent);

            }

            /// <summary>
            /// Checks for the package first, so the user gets an install hint in place of a failed
            /// intent. The send intent is limited to that package and goes through the confirmation
            /// dialog.
            /// </summary>
            private void OpenWhatsApp(MallFrg context)
            {
                try
                {
                    if (isPackageInstalled(context.Context, "com.whatsapp"))
                    {
                        System.Console.WriteLine("OpenWhatsApp");

                        Intent sendIntent = new Intent();
                        sendIntent.SetAction(Intent.ActionSend);
                        sendIntent.PutExtra(Intent.ExtraText, GetShareUrl(webView.Url));
                        sendIntent.SetType("text/plain");
                        sendIntent.SetPackage("com.whatsapp");
                        CreateAlertDialog(sendIntent);
                    }
                    else
                    {
                        Toast.MakeText(context.Context, "Please installed WhatsApp", ToastLength.Short).Show();
                    }
                }
                catch (ActivityNotFoundException ex)
                {
                    Toast.MakeText(context.Context, "Sorry something went wrong | Please try again", ToastLength.Short).Show();
                }
            }

            /// <summary>
            /// Opens either the installed app's post screen, with the link in the message
            /// parameter, or the website. In both cases the link is copied to the clipboard first
            /// so it is available for pasting, and any exception is only logged.
            /// </summary>
            private void OpenTwitter(MallFrg context)
            {
                System.Console.WriteLine("OpenTwitter");

                System.Console.WriteLine("OpenFacebook");

                try
                {
                    Intent i;
                    if (isPackageInstalled(context.Activity, "com.twitter.android"))
                    {
                        i = new Intent(Intent.ActionView, Android.Net.Uri.Parse("twitter://post?message=" + GetShareUrl(webView.Url)));
                        CopyToClipboard(GetShareUrl(webView.Url), false);
                        CreateAlertDialog(i);
                    }
                    else
                    {
                        i = new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://twitter.com"));
                        CopyToClipboard(GetShareUrl(webView.Url), false);
                        CreateAlertDialog(i);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }

            /// <summary>
            /// Skips the dialog and starts the app directly after copying the link without a toast.
            /// Every failure, including a missing app, ends in the same "Not Installed" toast.
            /// </summary>
            private void OpenWeChat(MallFrg context)
            {
                System.Console.WriteLine("OpenWeChat");

                try
                {
                    Intent i = new Intent(Intent.ActionView, Android.Net.Uri.Parse("weixin://"));
                    CopyToClipboard(GetShareUrl(webView.Url),true);
                    context.StartActivity(i);
                }
                catch (ActivityNotFoundException)
                {
                    Toast.MakeText(context.Activity, "Not Installed", ToastLength.Short).Show();
                }
                catch (Android.Views.WindowManagerBadTokenException)
                {
                    Toast.MakeText(context.Activity, "Not Installed", ToastLength.Short).Show();
                }
                catch (Exception)
                {
                    Toast.MakeText(context.Activity, "Not Installed", ToastLength.Short).Show();
                }

            }

            /// <summary>
            /// Tries the package names in order and opens the page URI for the first one found,
            /// otherwise the website. Every branch copies the link and goes through the dialog, so
            /// only the target intent differs.
            /// </summary>
            private void OpenFacebook(MallFrg context)
            {
                System.Console.WriteLine("OpenFacebook");

                try
                {
                    Intent i;
                    if (isPackageInstalled(context.Activity, "com.facebook.katana"))
                    {
                        i = new Intent(Intent.ActionView, Android.Net.Uri.Parse("fb://page"));
                        CopyToClipboard(GetShareUrl(webView.Url), false);
                        CreateAlertDialog(i);
                    }
                    else if (isPackageInstalled(context.Activity, "com.facebook.orca"))
                    {
                        i = new Intent(Intent.ActionView, Android.Net.Uri.Parse("fb://page"));
                        CopyToClipboard(GetShareUrl(webView.Url), false);
                        CreateAlertDialog(i);
                    }
                    else if (isPackageInstalled(context.Activity, "com.facebook.android"))
                    {
                        i = new Intent(Intent.ActionView, Android.Net.Uri.Parse("fb://page"));
                        CopyToClipboard(GetShareUrl(webView.Url), false);
                        CreateAlertDialog(i);
                    }
                    else if (isPackageInstalled(context.Activity, "com.facebook.katana"))
                    {
                        i = new Intent(Intent.ActionView, Android.Net.Uri.Parse("fb://page"));
                        CopyToClipboard(GetShareUrl(webView.Url), false);
                        CreateAlertDialog(i);
                    }
                    else
                    {
                        i = new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://www.facebook.com"));
                        CopyToClipboard(GetShareUrl(webView.Url), false);
                        CreateAlertDialog(i);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }

            /// <summary>
            /// GetPackageInfo throws NameNotFoundException for an absent package, which is mapped
            /// to false; any other exception propagates to the caller.
            /// </summary>
            static bool isPackageInstalled(Context context, String targetPackage)
            {
                try
                {
                    context.PackageManager.GetPackageInfo(targetPackage, Android.Content.PM.PackageInfoFlags.MetaData);
                    return true;
                }
                catch (Android.Content.PM.PackageManager.NameNotFoundException x)
                {
                    return false;
                }
            }

           

            
        }

    }
}
