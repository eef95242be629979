/*
 * Hosts a shop page in a WebView inside a support-library fragment and lets page scripts trigger
 * sharing of the current address. OnCreateView inflates the layout and calls InitializeTool, which
 * stores the views in fields, three of them static so the nested clients can reach them. Unless
 * saved state is restored, it then loads a URL built from the stored email, but only when the
 * login flag in the default shared preferences is set. MyWebViewClient switches the refresh
 * spinner, the WebView and a connection panel as pages start and finish. CustomWebChromeClient
 * treats console messages as share commands, copies a derived page address and launches the
 * matching app, mostly after a confirmation dialog.
 */
using System;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Views;
using aldevo.Util;

namespace aldevo.Fragments
{
    public class MarketFrg : Android.Support.V4.App.Fragment
    {
        public const string TAG = "MARKETFRG";
        private View view;
        /// <summary>
        /// Static so the nested WebView clients and the reload lambda can reach it without a
        /// fragment reference. Each InitializeTool call overwrites it, so with several instances
        /// all of them use the view inflated last.
        /// </summary>
        public static Android.Webkit.WebView webView;
        public static SwipeRefreshLayout refreshLayout;
        public static Android.Widget.LinearLayout ConnectionLinear;
        private string MemberID;

        private string MemberPass;
        //boolean
        private bool MLoggedIn;

        Android.Widget.ImageView optionIv;
        Android.Widget.ImageView profile_icon;
        Android.Widget.ImageView notify_icon;
        Android.Widget.LinearLayout NotLoginLinear;

        Android.Widget.Button LoginBtn;


        public static Android.Widget.Button BtnShare;



        Android.Widget.ProgressBar progress;

        /// <summary>
        /// The platform recreates fragments through this parameterless constructor, and
        /// interactWithFragment then stays null; only the other constructor sets it.
        /// </summary>
        public MarketFrg() { }
        public MainActivity.IInteractWithFragment interactWithFragment;
        //passing refrence object to ownself object
        public MarketFrg(MainActivity.IInteractWithFragment interactWithFragment)
        {
            this.interactWithFragment = interactWithFragment;
        }




        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // attachToRoot is false because the fragment manager attaches the returned view to
            // container itself.
            view = LayoutInflater.Inflate(Resource.Layout.LayoutMarketFrg, container, false);




            // The share button starts hidden; its Click handler builds the invitation in
            // BtnShare_Click.
            BtnShare = view.FindViewById<Android.Widget.Button>(Resource.Id.btnShare2);

            BtnShare.Visibility = ViewStates.Gone;
            BtnShare.Click += BtnShare_Click;

            // Must come before the lines below, which dereference the static webView,
            // refreshLayout and ConnectionLinear that InitializeTool assigns.
            InitializeTool();
            // The reload button goes through the static field, so it reloads whichever WebView was
            // assigned last; OnPageStarted then hides the connection panel again.
            view.FindViewById<Android.Widget.Button>(Resource.Id.btnReLoadBeliMium).Click += (s, a) => MarketFrg.webView.Reload();

            ConnectionLinear.Visibility = ViewStates.Gone;
            refreshLayout.Refresh += RefreshLayout_Refresh;

            var Pref = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Context);

            string Email = Pref.GetString("Email", "");

            // The stored email, empty when missing, goes through Encrypt.EncryptAldeVo and is
            // appended directly as the username query value.
            string urlencrypted = Encrypt.EncryptAldeVo(Email);
            string url = "https://market.example/shop?username="+ urlencrypted;

            // Pull-to-refresh is turned off, so the swipe gesture does not raise the Refresh
            // handler wired above while the layout stays disabled.
            refreshLayout.Enabled = false;


            MLoggedIn = Pref.GetBoolean("MLoggedIn", false);
            MemberID = Pref.GetString("MemberID", "NoAgent");
            MemberPass = Pref.GetString("MemberPass", "NoAgent");


            // A saved state brings back the WebView's history and current page without a new load;
            // only a fresh start consults the login flag.
            if (savedInstanceState != null)
            {
                webView.RestoreState(savedInstanceState);
            }
            else
            {
                // MLoggedIn defaults to false, so a user with no stored flag sees the
                // not-logged-in panel and the WebView loads nothing.
                if (MLoggedIn == true)
                {
                    webView.LoadUrl(url);

                }
                else
                {
                    NotLoginLinear.Visibility = ViewStates.Visible;
                }
            }




            // starting the code for webview
            webView.Settings.JavaScriptEnabled = true;
            webView.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
            webView.Settings.SetSupportZoom(true);
            webView.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
            webView.ScrollbarFadingEnabled = false;
            // Pages may read file and content URLs, but a page loaded from a file URL may not read
            // other files or other origins through script.
            webView.Settings.AllowFileAccess = true;
            webView.Settings.AllowContentAccess = true;
            webView.Settings.AllowFileAccessFromFileURLs = false;
            webView.Settings.AllowUniversalAccessFromFileURLs = false;
            webView.Settings.SetPluginState(Android.Webkit.WebSettings.PluginState.On);
            webView.Settings.DatabaseEnabled = true;
            webView.Settings.DomStorageEnabled = true;
            webView.Settings.UseWideViewPort = true;
            webView.Settings.LoadWithOverviewMode = true;
            webView.Settings.SetPluginState(Android.Webkit.WebSettings.PluginState.On);
            // NoCache makes each load and each Reload fetch from the network, so while offline the
            // connectivity check in OnPageFinished shows the connection panel instead of a cached
            // page.
            webView.Settings.CacheMode = Android.Webkit.CacheModes.NoCache;
            // With its own client set, the WebView opens followed links itself rather than handing
            // them to another app.
            webView.SetWebViewClient(new MyWebViewClient(Context));



            // The chrome client reads JavaScript console messages as share commands and holds this
            // fragment to launch intents and dialogs.
            webView.SetWebChromeClient(new CustomWebChromeClient(this));

            if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
            {
                //for Android OS >=4.4 

                webView.Settings.SetRenderPriority(Android.Webkit.WebSettings.RenderPriority.High);
                webView.SetLayerType(LayerType.Hardware, null);
                webView.Settings.CacheMode = Android.Webkit.CacheModes.NoCache;
            }
            else
            {
                //for Android OS <4.4 
                webView.SetLayerType(LayerType.Software, null);
            }
            return view;
        }

        private void OnShowDialogAds()
        {
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        /// <summary>
        /// Re-reads the login flag and email from preferences and builds the shop URL the same way
        /// OnCreateView does; without the flag the WebView is hidden instead of loading.
        /// </summary>
        void LoadUrl()
        {
            var Pref = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Context);
            MLoggedIn = Pref.GetBoolean("MLoggedIn", false);
            var Email = Pref.GetString("Email", "");


            string urlencrypted = Encrypt.EncryptAldeVo(Email);
            string url = "https://market.example/shop?username=" + urlencrypted;

 
            if (MLoggedIn == true)
            {
                webView.LoadUrl(url);
            }
            else
            {
                webView.Visibility = ViewStates.Gone;
              
            }
            NotLoginLinear.Visibility = ViewStates.Visible;

        }

        /// <summary>
        /// Reloads the current page; the spinner started by the swipe is cleared again in
        /// OnPageStarted and OnPageFinished.
        /// </summary>
        void RefreshLayout_Refresh(object sender, EventArgs e)
        {
            webView.Reload();
        }



        /// <summary>
        /// Looks up views in the layout held in view, so OnCreateView must set view first; the
        /// three static fields are replaced on every call.
        /// </summary>
        void InitializeTool()
        {

            ConnectionLinear = view.FindViewById<Android.Widget.LinearLayout>(Resource.Id.conLinear);
            refreshLayout = view.FindViewById<SwipeRefreshLayout>(Resource.Id.refresher2);
            webView = view.FindViewById<Android.Webkit.WebView>(Resource.Id.swipeRefreshWebView2);


            NotLoginLinear = view.FindViewById<Android.Widget.LinearLayout>(Resource.Id.NotLoginLinear);

            optionIv = view.FindViewById<Android.Widget.ImageView>(Resource.Id.optionBtnIcon);
            profile_icon = view.FindViewById<Android.Widget.ImageView>(Resource.Id.profile_icon);
            notify_icon = view.FindViewById<Android.Widget.ImageView>(Resource.Id.notify_icon);
            // Activity is read when the icon is tapped, not when the handler is attached.
            notify_icon.Click += (s, e) => StartActivity(new Android.Content.Intent(Activity, typeof(functionsActivities.NotifyActivity)));


            LoginBtn = view.FindViewById<Android.Widget.Button>(Resource.Id.button_holo);

            // NotLoginLinear is shown later by OnCreateView or LoadUrl when needed; LoginBtn is
            // not made visible again in this class.
            NotLoginLinear.Visibility = ViewStates.Gone;

            LoginBtn.Visibility = ViewStates.Gone;
        }


        /// <summary>
        /// Opens the system chooser with a plain-text invitation built from the stored member
        /// names.
        /// </summary>
        void BtnShare_Click(object sender, EventArgs e)
        {
            Android.Content.Intent shareIntent = new Android.Content.Intent(Android.Content.Intent.ActionSend);
            shareIntent.SetType("text/plain");
            var pref = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(this.Context);
            var memID = pref.GetString("MemberID", "");
            var memName = pref.GetString("PreferedName", "");

            var memgivenName = pref.GetString("MemberName", "Member");
            string memberNameAdvisor;
            // The preferred name wins when non-empty; otherwise the member name is used, which is
            // "Member" when none is stored, giving " *Hi! Member has invited you...".
            if (string.IsNullOrEmpty(memName) == false)
            {
                memberNameAdvisor = memName;
            }
            else
            {
                memberNameAdvisor = memgivenName;
            }
            string shareBody = " *Hi! " + memberNameAdvisor + " has invited you to install this App! https://app.example/comingsoon/updateversion.aspx";


            // The subject always uses the member name, even when the body uses the preferred name.
            shareIntent.PutExtra(Android.Content.Intent.ExtraSubject,
                memgivenName + " has invited you to install this App! ");
            shareIntent.PutExtra(Android.Content.Intent.ExtraText, shareBody);

            Android.Content.Intent chooser = Android.Content.Intent.CreateChooser(shareIntent, "Share via");
            chooser.AddFlags(Android.Content.ActivityFlags.NewTask);
            StartActivity(chooser);
        }



        //This is my webview client class
        private class MyWebViewClient : Android.Webkit.WebViewClient
        {

            Android.Content.Context context;

            public MyWebViewClient(Android.Content.Context context)
            {
                this.context = context;
            }



            /// <summary>
            /// Each navigation start clears the refresh spinner, shows the WebView and hides the
            /// connection panel, so a reload after an offline page restores the normal view before
            /// the page finishes.
            /// </summary>
            public override void OnPageStarted(Android.Webkit.WebView view, string url, Android.Graphics.Bitmap favicon)
            {
                base.OnPageStarted(view, url, favicon);

                if (url.Contains("https://market.example/shop/pd/"))
                {
                    BtnShare.Visibility = ViewStates.Gone;

                }
                else
                {
                    BtnShare.Visibility = ViewStates.Gone;
                }


                MarketFrg.refreshLayout.Refreshing = false;
                view.Visibility = ViewStates.Visible;
                MarketFrg.ConnectionLinear.Visibility = ViewStates.Gone;

            }

            /// <summary>
            /// When the connectivity plugin reports no connection as a page ends, the WebView is
            /// hidden and the connection panel shown; this is the only place that does so.
            /// </summary>
            public override void OnPageFinished(Android.Webkit.WebView view, string url)
            {
                base.OnPageFinished(view, url);
                MarketFrg.refreshLayout.Refreshing = false;


                Console.WriteLine(url);
                // A failure in the connectivity check is only logged, leaving the visibility that
                // OnPageStarted set.
                try
                {
                    if (Plugin.Connectivity.CrossConnectivity.Current.IsConnected)
                    {
                        MarketFrg.ConnectionLinear.Visibility = ViewStates.Gone;

                        if (url.Contains("https://market.example/shop/pd/"))
                        {
                            BtnShare.Visibility = ViewStates.Gone;

                        }
                        else
                        {
                            BtnShare.Visibility = ViewStates.Gone;
                        }
                        view.Visibility = ViewStates.Visible;
                    }
                    else
                    {

                        view.Visibility = ViewStates.Gone;
                        MarketFrg.ConnectionLinear.Visibility = ViewStates.Visible;
                    }

                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
        }


        // The Client for the Webview with the Share button
        private class CustomWebChromeClient : Android.Webkit.WebChromeClient
        {
            /// <summary>
            /// The owning fragment supplies Activity and Context for dialogs, toasts and the
            /// clipboard, and StartActivity for launches.
            /// </summary>
            private readonly MarketFrg context;


            public CustomWebChromeClient(MarketFrg context)
            {
                this.context = context;
            }

            /// <summary>
            /// A page script picks a share target by logging its exact name with console.log; each
            /// known name starts that target's flow, and any other message is ignored. Returning
            /// false leaves the message to the default console handling.
            /// </summary>
            public override bool OnConsoleMessage(Android.Webkit.ConsoleMessage consoleMessage)
            {

                string message = consoleMessage.Message();
                Console.WriteLine("WebView URL : " + MarketFrg.webView.Url);
                switch (message)
                {
                    case "sms":
                        this.OpenSMS(context);
                        break;
                    case "whatsapp":
                        this.OpenWhatsApp(context);
                        break;
                    case "facebook":
                        this.OpenFacebook(context);
                        break;
                    case "wechat":
                        this.OpenWeChat(context);
                        break;
                    case "twitter":
                        this.OpenTwitter(context);
                        break;
                    default:
                        break;
                }
                return false;
            }

            /// <summary>
            /// Launches i only after the user confirms. StartActivity runs later, inside the click
            /// handler, so a launch that no app takes is caught there, not by the callers' try blocks.
            /// </summary>
            private void CreateAlertDialog(Android.Content.Intent i)
            {
                Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(context.Activity);

                Android.App.AlertDialog aleartdialog = alert.Create();
                aleartdialog.SetTitle("Share");
                aleartdialog.SetMessage("Copy and Share to others");
                // SetButton2 fills the negative button and SetButton the positive one; Hide hides
                // the window without dismissing the dialog.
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
                    catch (Android.Content.ActivityNotFoundException)
                    {
                        Android.Widget.Toast.MakeText(context.Context, "Sorry something went wrong | Please try again", Android.Widget.ToastLength.Short).Show();
                    }
                });
                aleartdialog.Show();
            }


            /// <summary>
            /// Removes every "_a_ns" in the page URL and appends "_b_sh": "…/item_a_ns" becomes
            /// "…/item_b_sh", a URL without the marker just gains the suffix, and an empty URL
            /// gives "_b_sh".
            /// </summary>
            private string GetShareUrl(string name)
            {

                name = name.Replace("_a_ns", "") + "_b_sh";
                return name;
            }

            /// <summary>
            /// Replaces the primary clip with url as plain text; the "Copied" toast is skipped when
            /// isWechat is true, since that path opens the other app at once.
            /// </summary>
            private void CopyToClipboard(string url, bool isWechat)
            {
                var clipboard = (Android.Content.ClipboardManager)context.Activity.GetSystemService(Android.Content.Context.ClipboardService);
                var clip = Android.Content.ClipData.NewPlainText("text", url);
                clipboard.PrimaryClip = clip;
                if (!isWechat) Android.Widget.Toast.MakeText(context.Activity, "Copied", Android.Widget.ToastLength.Long).Show();
            }

            private void OpenSMS(MarketFrg context)
            {
                Console.WriteLine("OpenSMS");
                // smsto: with no number opens a message composer without a recipient, and sms_body
                // pre-fills the text.
                Android.Net.Uri uri = Android.Net.Uri.Parse("smsto:");
                Android.Content.Intent it = new Android.Content.Intent(Android.Content.Intent.ActionSendto, uri);
                // Appending "" turns a null Url into a string before GetShareUrl is called.
                it.PutExtra("sms_body", GetShareUrl(MarketFrg.webView.Url + ""));
                this.CreateAlertDialog(it);
            }

            private void OpenWhatsApp(MarketFrg context)
            {
                try
                {
                    // The package check turns a missing app into a toast; SetPackage then
                    // restricts the send intent to that one app, so no chooser appears.
                    if (isPackageInstalled(context.Context, "com.whatsapp"))
                    {
                        Console.WriteLine("OpenWhatsApp");
                        Android.Content.Intent sendIntent = new Android.Content.Intent();
                        sendIntent.SetAction(Android.Content.Intent.ActionSend);
                        sendIntent.PutExtra(Android.Content.Intent.ExtraText, GetShareUrl(MarketFrg.webView.Url + ""));
                        sendIntent.SetType("text/plain");
                        sendIntent.SetPackage("com.whatsapp");
                        this.CreateAlertDialog(sendIntent);
                    }
                    else
                    {
                        Android.Widget.Toast.MakeText(context.Context, "Please installed WhatsApp", Android.Widget.ToastLength.Short).Show();
                    }
                }
                catch (Android.Content.ActivityNotFoundException ex)
                {
                    Android.Widget.Toast.MakeText(context.Context, "Sorry something went wrong | Please try again", Android.Widget.ToastLength.Short).Show();
                }
            }

            /// <summary>
            /// With the app installed, its URI scheme opens a post screen pre-filled with the share
            /// URL; otherwise the site's home page opens. Both paths also copy the URL and then
            /// wait for the confirmation dialog.
            /// </summary>
            private void OpenTwitter(MarketFrg context)
            {
                Console.WriteLine("OpenTwitter");
                Console.WriteLine("OpenFacebook");
                try
                {
                    Android.Content.Intent intent;
                    if (isPackageInstalled(context.Activity, "com.twitter.android"))
                    {

                        intent = new Android.Content.Intent(Android.Content.Intent.ActionView,
                                             Android.Net.Uri.Parse("twitter://post?message=" + GetShareUrl(MarketFrg.webView.Url + "")));
                        CopyToClipboard(GetShareUrl(MarketFrg.webView.Url + ""), false);
                        this.CreateAlertDialog(intent);
                    }
                    else
                    {
                        intent = new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse("http://twitter.com"));
                        CopyToClipboard(GetShareUrl(MarketFrg.webView.Url + ""), false);
                        this.CreateAlertDialog(intent);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }

            /// <summary>
            /// Launches straight away, with no package check and no confirmation dialog. The URL is
            /// copied first, so it stays on the clipboard even when the launch fails and the toast
            /// appears.
            /// </summary>
            private void OpenWeChat(MarketFrg context)
            {
                Console.WriteLine("OpenWeChat");
                try
                {
                    Android.Content.Intent intent;
                    intent = new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse("weixin://"));
                    CopyToClipboard(GetShareUrl(MarketFrg.webView.Url + ""), true);
                    context.StartActivity(intent);
                }
                catch (Android.Content.ActivityNotFoundException ex)
                {
                    Android.Widget.Toast.MakeText(context.Activity, "Not Installed", Android.Widget.ToastLength.Short).Show();
                }
                catch (Android.Views.WindowManagerBadTokenException ex)
                {
                    Android.Widget.Toast.MakeText(context.Activity, "Not Installed", Android.Widget.ToastLength.Short).Show();
                }
                catch (Exception ex)
                {
                    Android.Widget.Toast.MakeText(context.Activity, "Not Installed", Android.Widget.ToastLength.Short).Show();
                }
            }

            /// <summary>
            /// Checks the listed packages in order and opens the page URI scheme for the first one
            /// found, otherwise the website. Every branch copies the share URL first, since the
            /// opened screen is given no text.
            /// </summary>
            private void OpenFacebook(MarketFrg context)
            {
                Console.WriteLine("OpenFacebook");
                try
                {
                    Android.Content.Intent intent;
                    if (isPackageInstalled(context.Activity, "com.facebook.katana"))
                    {

                        intent = new Android.Content.Intent(Android.Content.Intent.ActionView,
                                             Android.Net.Uri.Parse("fb://page"));
                        CopyToClipboard(GetShareUrl(MarketFrg.webView.Url + ""), false);
                        this.CreateAlertDialog(intent);
                    }
                    else if (isPackageInstalled(context.Activity, "com.facebook.orca"))
                    {
                        intent = new Android.Content.Intent(Android.Content.Intent.ActionView,
                                             Android.Net.Uri.Parse("fb://page"));
                        CopyToClipboard(GetShareUrl(MarketFrg.webView.Url + ""), false);
                        this.CreateAlertDialog(intent);
                    }
                    else if (isPackageInstalled(context.Activity, "com.facebook.android"))
                    {
                        intent = new Android.Content.Intent(Android.Content.Intent.ActionView,
                                             Android.Net.Uri.Parse("fb://page"));
                        CopyToClipboard(GetShareUrl(MarketFrg.webView.Url + ""), false);
                        this.CreateAlertDialog(intent);
                    }
                    else if (isPackageInstalled(context.Activity, "com.facebook.katana"))
                    {
                        intent = new Android.Content.Intent(Android.Content.Intent.ActionView,
                                             Android.Net.Uri.Parse("fb://page"));
                        CopyToClipboard(GetShareUrl(MarketFrg.webView.Url + ""), false);
                        this.CreateAlertDialog(intent);
                    }
                    else
                    {
                        intent = new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse("http://www.facebook.com"));
                        CopyToClipboard(GetShareUrl(MarketFrg.webView.Url + ""), false);
                        this.CreateAlertDialog(intent);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }

            /// <summary>
            /// GetPackageInfo throws NameNotFoundException for a package that is not installed,
            /// which becomes false; any other exception reaches the caller's catch.
            /// </summary>
            private static bool isPackageInstalled(Android.Content.Context context, string targetPackage)
            {
                try
                {
                    context.PackageManager.GetPackageInfo(targetPackage, Android.Content.PM.PackageInfoFlags.MetaData);
                }
                catch (Android.Content.PM.PackageManager.NameNotFoundException)
                {
                    return false;
                }
                return true;
            }


        }
    }
}
