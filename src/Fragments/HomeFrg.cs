/*
 * Hosts a web portal inside a fragment. It inflates a layout and binds its views into fields,
 * several of them static so the nested client classes can reach them. It then configures a WebView
 * and reloads the portal page each time the fragment resumes. A WebViewClient stops the
 * swipe-refresh spinner and swaps the WebView for a connection panel when a page finishes while
 * offline. A WebChromeClient reads JavaScript console messages; a message naming a share target
 * builds an intent from the current page URL, usually copies that URL to the clipboard, and asks
 * for confirmation in an alert dialog before starting it. InitializeTool must run before any
 * webView use, because it fills those static fields.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Plugin.Connectivity;
using static Android.Widget.LinearLayout;
using Environment = Android.OS.Environment;
using Console = System.Console;
using Android.Preferences;
using Android.Content.PM;
using Android.Webkit;
using RestSharp;
using Android.Graphics;
using Android.Net;
using static aldevo.Fragments.HomeFrg;
using Android.Runtime;
using Android.Support.V4.Widget;
using static aldevo.MainActivity;

namespace aldevo.Fragments
{
    /// <summary>
    /// Fragment whose static webView, refreshLayout and ConnectionLinear fields are shared with the
    /// nested client classes, so they always point at the views of the most recently created
    /// fragment view.
    /// </summary>
    public class HomeFrg : Android.Support.V4.App.Fragment
    {
        public const string TAG = "HOMEFRG";
        private View view;
        /// <summary>
        /// Static so MyWebViewClient and CustomWebChromeClient can use it without holding the view;
        /// each OnCreateView call overwrites it.
        /// </summary>
        public static WebView webView;
        public static SwipeRefreshLayout refreshLayout;
        public static LinearLayout ConnectionLinear;
        private string MemberID;
        private string MemberPass;
        private bool MLoggedIn;
        private ImageView optionIv;
        private ImageView profile_icon;
        private ImageView notify_icon;
        private LinearLayout NotLoginLinear;
        private Button LoginBtn;
        private ProgressBar progress;
        /// <summary>
        /// Set only by the one-argument constructor; it stays null when the fragment is built
        /// through the parameterless constructor.
        /// </summary>
        public IInteractWithFragment interactWithFragment;

        public HomeFrg(IInteractWithFragment interactWithFragment)
        {
            this.interactWithFragment = interactWithFragment;
        }

        /// <summary>
        /// Parameterless constructor Android uses when it recreates the fragment itself;
        /// interactWithFragment is left null on that path.
        /// </summary>
        public HomeFrg()
        {
        }

        /// <summary>
        /// Builds the view, reads the login flag, restores any saved WebView state, and then
        /// configures settings and clients before returning the view; the normal page load happens
        /// later, in OnResume.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            var view = LayoutInflater.Inflate(Resource.Layout.frg_home_1, container, false);
            this.view = view;

            view.FindViewById<Button>(Resource.Id.newbook_btn).Visibility = ViewStates.Gone;
            // Must come before the webView, refreshLayout and ConnectionLinear uses below, since
            // it assigns those fields from this.view.
            InitializeTool();
            var preferenceManager = PreferenceManager.GetDefaultSharedPreferences(Context);
            // Defaults to false when the flag has never been saved.
            MLoggedIn = preferenceManager.GetBoolean("MLoggedIn", false);
            // The button reloads whatever page the WebView currently shows, not the start page.
            view.FindViewById<Button>(Resource.Id.refresh_btn).Click += delegate
            {
                webView.Reload();
            };
            // Only on recreation: RestoreState brings back the WebView's back/forward history, and
            // the load that follows then replaces the current page.
            if (savedInstanceState != null)
            {
                webView.RestoreState(savedInstanceState);
                
                if (MLoggedIn)
                {
                    webView.LoadUrl("https://portal.example/redirect/index.html");
                }
                else
                {
                    webView.LoadUrl("https://portal.example/redirect/index.html");
                }
            }
            // The connection panel starts hidden; MyWebViewClient shows it only after a page
            // finishes while the device is offline.
            ConnectionLinear.Visibility = ViewStates.Gone;           
            refreshLayout.Refresh += RefreshLayout_Refresh;
            // The Refresh handler is attached, but the swipe gesture is switched off, so reloads
            // come from the refresh button while Enabled stays false.
            refreshLayout.Enabled = false;
            webView.Settings.JavaScriptEnabled = true;
            webView.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;  // display scrollbars outside the wevview and overlaid
            webView.Settings.SetSupportZoom(true);
            webView.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;  // display scrollbars outside the wevview and overlaid
            webView.ScrollbarFadingEnabled = false;
            webView.Settings.AllowFileAccess = true;
            webView.Settings.AllowContentAccess = true; // allows the WebView to read resources located in third party authority content providers 
            webView.Settings.AllowFileAccessFromFileURLs = false; // keeps javascript regarding files on your device from accessing other files on the device via XMLHttpRequest.
            webView.Settings.AllowUniversalAccessFromFileURLs = false; // // Sets whether JavaScript running in the context of a file scheme URL should be allowed to access content from any origin 
            webView.Settings.SetPluginState(WebSettings.PluginState.On);
            webView.Settings.SetAppCachePath(Context.CacheDir.AbsolutePath);
            // CacheElseNetwork serves cached copies even when stale; on KitKat and newer the
            // branch below replaces it with NoCache, so it only lasts on older devices.
            webView.Settings.CacheMode = CacheModes.CacheElseNetwork;
            webView.Settings.DatabaseEnabled = true;
            // DOM storage lets page scripts use localStorage and sessionStorage.
            webView.Settings.DomStorageEnabled = true;
            webView.Settings.UseWideViewPort = true;
            webView.Settings.LoadWithOverviewMode = true;
            webView.Settings.SetPluginState(WebSettings.PluginState.On);
            webView.Settings.SetAppCacheEnabled(true);
            webView.Settings.CacheMode = CacheModes.CacheElseNetwork;
            // The client receives the Context but changes the UI through HomeFrg's static fields.
            webView.SetWebViewClient(new MyWebViewClient(Context));
            // The chrome client receives this fragment so it can start activities and show dialogs
            // and toasts from it.
            webView.SetWebChromeClient(new CustomWebChromeClient(this));
            // For example, a device on API 19 or later takes the hardware-layer branch and ends up
            // with CacheMode NoCache; an older device gets a software layer and keeps
            // CacheElseNetwork.
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Kitkat)
            {
                // chromium, enable hardware acceleration
                webView.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
                webView.SetLayerType(LayerType.Hardware, null);
                webView.Settings.CacheMode = CacheModes.NoCache;
            }
            else
            {
                // older android version, disable hardware acceleration
                webView.SetLayerType(LayerType.Software, null);
            }
            return view;
        }

        void OnShowDialogAds()
        {
        }

        /// <summary>
        /// Runs every time the fragment becomes active, so each resume loads the start page again
        /// and drops where the user had navigated.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            LoadUrl();
        }

        #region LOAD URI
        /// <summary>
        /// Re-reads the login flag from the default shared preferences on every call, so a value
        /// saved since the last call takes effect. When logged in, it also stores the saved
        /// credentials, each defaulting to the text NoAgent when absent.
        /// </summary>
        private void LoadUrl()
        {
            var preferenceManager = PreferenceManager.GetDefaultSharedPreferences(Context);
            MLoggedIn = preferenceManager.GetBoolean("MLoggedIn", false);
            if (MLoggedIn)
            {
                MemberID = preferenceManager.GetString("MemberID", "NoAgent");
                MemberPass = preferenceManager.GetString("MemberPass", "NoAgent");
                webView.LoadUrl("https://portal.example/redirect/index.html");
            }
            else
            {
                webView.LoadUrl("https://portal.example/redirect/index.html");
            }

        }
        /// <summary>
        /// Swipe handler; the spinner it starts is cleared again in OnPageStarted once the reload
        /// begins.
        /// </summary>
        private void RefreshLayout_Refresh(object sender, EventArgs e)
        {
            webView.Reload();
        }
        #endregion
        /// <summary>
        /// Looks views up in this.view, which OnCreateView assigns first; an id missing from the
        /// layout leaves its field null.
        /// </summary>
        void InitializeTool()
        {
            ConnectionLinear = view.FindViewById<LinearLayout>(Resource.Id.connection);
            refreshLayout = view.FindViewById<SwipeRefreshLayout>(Resource.Id.refreshLayout);
            webView = view.FindViewById<WebView>(Resource.Id.web_view);
            NotLoginLinear = view.FindViewById<LinearLayout>(Resource.Id.not_login_linear);
            optionIv = view.FindViewById<ImageView>(Resource.Id.option_iv);
            profile_icon = view.FindViewById<ImageView>(Resource.Id.profile_icon);
            notify_icon = view.FindViewById<ImageView>(Resource.Id.notify_icon);
            // Tapping the notification icon starts NotifyActivity, with the host activity as the
            // context.
            notify_icon.Click += (s, e) => StartActivity(new Intent(Activity, typeof(functionsActivities.NotifyActivity)));
            LoginBtn = view.FindViewById<Button>(Resource.Id.login_btn);
            // The not-logged-in panel and the login button start hidden whatever the login flag
            // says.
            NotLoginLinear.Visibility = ViewStates.Gone;
            LoginBtn.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Switches visibility between the WebView and the connection panel around each page load,
        /// reaching both through HomeFrg's static fields.
        /// </summary>
        private class MyWebViewClient : WebViewClient
        {
            private Context context;
            public MyWebViewClient(Context context)
            {
                this.context = context;
            }
            public override void OnPageStarted(WebView view, string url, Bitmap favicon)
            {
                base.OnPageStarted(view, url, favicon);
                // Stops the spinner as soon as loading starts and shows the WebView, hiding the
                // offline panel until OnPageFinished checks connectivity.
                refreshLayout.Refreshing = false;
                view.Visibility = ViewStates.Visible;
                ConnectionLinear.Visibility = ViewStates.Gone;
            }

            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
                refreshLayout.Refreshing = false;
                System.Console.WriteLine(url);
                try
                {
                    // Connectivity is checked after the load rather than before. In airplane mode,
                    // for example, the WebView becomes Gone and the connection panel covers the
                    // failed page.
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
                catch (System.Exception e)
                {
                    // A failure from the connectivity plugin is only logged; visibility stays as
                    // OnPageStarted left it.
                    System.Console.WriteLine(e);
                }

            }

        }

        #region WEB CHROME CLIENT
        /// <summary>
        /// Turns JavaScript console messages into share actions: the page picks a target by logging
        /// that target's exact name.
        /// </summary>
        private class CustomWebChromeClient : WebChromeClient
        {
            private readonly HomeFrg context;

            public CustomWebChromeClient(HomeFrg context)
            {
                this.context = context;
            }

            /// <summary>
            /// Only exact, case-sensitive matches of the five names trigger an action, and every
            /// other message is ignored. Returning false leaves the default console handling in
            /// place.
            /// </summary>
            public override bool OnConsoleMessage(ConsoleMessage consoleMessage)
            {
                string message = consoleMessage.Message();

                // Reads the static webView, the same URL each share helper builds its text from.
                System.Console.WriteLine("WebView URL : " + webView.Url.ToString());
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
            /// Wraps an intent in a confirmation dialog. The intent starts only when the user taps
            /// Share, so building it never launches anything; cancel just hides the dialog.
            /// </summary>
            void CreateAlertDialog(Intent i)
            {
                Android.App.AlertDialog.Builder dialog = new Android.App.AlertDialog.Builder(context.Activity);
                AlertDialog aleartdialog = dialog.Create();
                aleartdialog.SetTitle("Share");
                aleartdialog.SetMessage("Copy and Share to others");
                aleartdialog.SetButton2("cancel ", (s, ev) =>
                {
                    aleartdialog.Hide();
                });
                // The handler is async but awaits nothing, so it runs straight through. When no
                // app can take the intent, the ActivityNotFoundException becomes a toast.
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
            /// Removes every occurrence of _a_ns and then appends _b_sh. For example, page_a_ns
            /// becomes page_b_sh, and page alone also becomes page_b_sh. A null name throws.
            /// </summary>
            private string GetShareUrl(String name)
            {
                return name.Replace("_a_ns","")+ "_b_sh";
            }

            /// <summary>
            /// Puts the URL on the primary clipboard as plain text labelled text; the Copied toast
            /// is skipped when isWechat is true.
            /// </summary>
            private void CopyToClipboard(String url,bool isWechat)
            {
                var clipBoardManager = (Android.Content.ClipboardManager)context.Activity.GetSystemService(Context.ClipboardService);
                ClipData data = ClipData.NewPlainText("text", url);
                clipBoardManager.PrimaryClip = data;
                if(!isWechat) Toast.MakeText(context.Activity, "Copied", ToastLength.Long).Show();
            }
            /// <summary>
            /// A SENDTO intent with an smsto: URI that has no recipient, so the user picks the
            /// number; the body is prefilled with the share URL.
            /// </summary>
            private void OpenSMS(HomeFrg context)
            {
                System.Console.WriteLine("OpenSMS");
                Android.Net.Uri sms_uri = Android.Net.Uri.Parse("smsto:");
                Intent sms_i = new Intent(Intent.ActionSendto, sms_uri);
                sms_i.PutExtra("sms_body", GetShareUrl(webView.Url));
                CreateAlertDialog(sms_i);
            }

            /// <summary>
            /// Checks for the target package first. If it is present, builds a plain-text SEND
            /// intent bound to that package; if not, shows an install prompt. The intent itself
            /// starts later, in the dialog's Share handler, which has its own catch.
            /// </summary>
            private void OpenWhatsApp(HomeFrg context)
            {
                try
                {
                    if (isPackageInstalled(context.Context, "com.whatsapp"))
                    {
                        System.Console.WriteLine("OpenWhatsApp");
                        Intent whatApp = new Intent();
                        whatApp.SetAction(Intent.ActionSend);
                        whatApp.PutExtra(Intent.ExtraText, GetShareUrl(webView.Url));
                        whatApp.SetType("text/plain");
                        whatApp.SetPackage("com.whatsapp");
                        CreateAlertDialog(whatApp);
                    }
                    else
                    {
                        Toast.MakeText(context.Context, "Please installed WhatsApp", ToastLength.Short).Show();
                    }
                }
                catch (Android.Content.ActivityNotFoundException ex)
                {
                    Toast.MakeText(context.Context, "Sorry something went wrong | Please try again", ToastLength.Short).Show();

                }

            }

            /// <summary>
            /// When the app's package is installed, uses its post deep link with the share URL as
            /// the message; otherwise uses the website. Both paths copy the URL to the clipboard
            /// first so the user can paste it.
            /// </summary>
            private void OpenTwitter(HomeFrg context)
            {
                System.Console.WriteLine("OpenTwitter");
                System.Console.WriteLine("OpenFacebook");
                try
                {
                    Intent intent;
                    if (isPackageInstalled(context.Activity, "com.twitter.android"))
                    {
                        intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("twitter://post?message=" + GetShareUrl(webView.Url)));
                        CopyToClipboard(GetShareUrl(webView.Url),false);
                        CreateAlertDialog(intent);
                    }
                    else
                    {
                        intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://twitter.com"));
                        CopyToClipboard(GetShareUrl(webView.Url),false);
                        CreateAlertDialog(intent);
                    }

                }
                catch (Exception e)
                {
                    System.Console.WriteLine(e);
                }


            }

            /// <summary>
            /// Unlike the other targets, opens the app straight away with no confirmation dialog.
            /// The URL is copied first, without a toast, so it stays on the clipboard even when
            /// starting fails. Every caught failure, including a missing app, shows the same Not
            /// Installed toast.
            /// </summary>
            private void OpenWeChat(HomeFrg context)
            {
                System.Console.WriteLine("OpenWeChat");
                try
                {
                    Intent tencent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("weixin://"));
                    CopyToClipboard(GetShareUrl(webView.Url), true);
                    context.StartActivity(tencent);


                }
                catch (ActivityNotFoundException e)
                {
                    Toast.MakeText(context.Activity, "Not Installed", ToastLength.Short).Show();
                }
                catch (Android.Views.WindowManagerBadTokenException windowException)
                {
                    Toast.MakeText(context.Activity, "Not Installed", ToastLength.Short).Show();
                }
                catch (Exception e)
                {
                    Toast.MakeText(context.Activity, "Not Installed", ToastLength.Short).Show();
                }


            }

            /// <summary>
            /// Tries package names in a fixed order and, for the first one installed, opens a page
            /// deep link; with none installed it falls back to the website. Every branch copies the
            /// URL and confirms through the dialog.
            /// </summary>
            private void OpenFacebook(HomeFrg context)
            {
                System.Console.WriteLine("OpenFacebook");
                try
                {
                    Intent intent;
                    if (isPackageInstalled(context.Activity, "com.facebook.katana"))
                    {
                        intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("fb://page"));
                        CopyToClipboard(GetShareUrl(webView.Url), false);
                        CreateAlertDialog(intent);
                    }
                    else if (isPackageInstalled(context.Activity, "com.facebook.orca"))
                    {
                        intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("fb://page"));
                        CopyToClipboard(GetShareUrl(webView.Url), false);
                        CreateAlertDialog(intent);
                    }
                    else if (isPackageInstalled(context.Activity, "com.facebook.android"))
                    {
                        intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("fb://page"));
                        CopyToClipboard(GetShareUrl(webView.Url), false);
                        CreateAlertDialog(intent);
                    }
                    else if (isPackageInstalled(context.Activity, "com.facebook.katana"))
                    {
                        intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("fb://page"));
                        CopyToClipboard(GetShareUrl(webView.Url), false);
                        CreateAlertDialog(intent);
                    }
                    else
                    {
                        intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://www.facebook.com"));
                        CopyToClipboard(GetShareUrl(webView.Url), false);
                        CreateAlertDialog(intent);
                    }
                }
                catch (Exception e)
                {
                    System.Console.WriteLine(e);
                }
            }

            /// <summary>
            /// Returns true whenever the PackageManager lookup succeeds; the package info itself is
            /// discarded. NameNotFoundException is the only outcome treated as not installed, and
            /// any other exception reaches the caller.
            /// </summary>
            static bool isPackageInstalled(Context context, string targetPackage)
            {

                try
                {
                    context.PackageManager.GetPackageInfo(targetPackage, PackageInfoFlags.MetaData);
                }
                catch (PackageManager.NameNotFoundException e)
                {
                    return false;
                }

                return true;
            }
        }
        #endregion
    }
}
