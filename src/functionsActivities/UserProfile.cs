/*
 * Shows a member profile screen: a header filled from the default shared preferences, and a web
 * page for the stored member ID loaded into a WebView. CustomWebViewClient ties page loading to
 * the pull-to-refresh spinner and to an offline panel with a retry button, using the static
 * WebviewMain, refreshLayout and ConnectionLinear fields. CustomWebChromeClient opens an image
 * picker when the page asks for a file and parks the page's callback in mUploadMessage until
 * OnActivityResult hands back the chosen file. It also treats the page's console messages as
 * commands, such as dial, email, map or share, and turns each into an Android intent.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using System;
using aldevo.Login;
using Plugin.Connectivity;
using Android.Runtime;
using Android.Views;
using Android.Preferences;
using Android.Graphics;
using Android.Webkit;
using Android.Widget;
using Android;
using Android.Support.V4.Widget;

namespace aldevo.functionsActivities
{

    /// <summary>
    /// The activity implements MainActivity.IInteractWithFragment itself, so the chrome client's
    /// permission and dial requests, made through interactWithFragment, come back to this instance.
    /// </summary>
    [Activity(Label = "UserProfile")]
    public class UserProfile : AppCompatActivity, MainActivity.IInteractWithFragment
    {
        public const string TAG = "FOURTH_FRG";
        /// <summary>
        /// Request code passed by btnRequest_Click; OnActivityResult only acts on
        /// FILECHOOSER_RESULTCODE, so a result under this code reaches none of its branches.
        /// </summary>
        public static readonly int PickImageId = 1000;
        /// <summary>
        /// Request code 1, used by both chooser paths (the lambda in OnCreate and
        /// OnShowFileChooser) and matched in OnActivityResult.
        /// </summary>
        private static int FILECHOOSER_RESULTCODE = 1;
        /// <summary>
        /// Static so the nested client classes can reach it without an instance; OpenTwitter reads
        /// its Url. It holds the view of whichever UserProfile ran OnCreate last.
        /// </summary>
        public static WebView WebviewMain;
        public RelativeLayout rlToolbar;
        /// <summary>
        /// Offline panel holding RetryBtn; CustomWebViewClient shows it when CrossConnectivity
        /// reports no connection and hides it otherwise.
        /// </summary>
        public static LinearLayout ConnectionLinear;
        Button RetryBtn;
        /// <summary>
        /// Static so CustomWebViewClient can set Refreshing to true when a page starts and back to
        /// false when it finishes.
        /// </summary>
        protected static SwipeRefreshLayout refreshLayout;

        ImageView ivLogout;
        TextView tv_member_name;
        TextView tvMemberCode;
        TextView tv_member_type;
        /// <summary>
        /// Pending file callback from the web page. It is set just before a chooser is opened and
        /// answered in OnActivityResult, so a result only reaches the page if one of the chooser
        /// paths ran first.
        /// </summary>
        IValueCallback mUploadMessage;
        Android.Support.V7.Widget.Toolbar toolbar;
        public View view;

        ImageView receiptImg;
        Button btnRequest;
        /// <summary>
        /// Set to this in OnCreate; CustomWebChromeClient calls OnProfileStorage and
        /// OnContactUsCall through it, so it must be set before the page can raise those events.
        /// </summary>
        public MainActivity.IInteractWithFragment interactWithFragment;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Assigned before anything is loaded, because the chrome client may call through it as
            // soon as the page runs.
            interactWithFragment = this;
            // The layout must be inflated before the FindViewById calls below, or they would find
            // no views.
            SetContentView(Resource.Layout.UserProfile);

            tv_member_name = FindViewById<TextView>(Resource.Id.tv_member_name);
            tvMemberCode = FindViewById<TextView>(Resource.Id.tvMemberCode);
            tv_member_type = FindViewById<TextView>(Resource.Id.tv_member_type);

            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            // SetSupportActionBar must run before SupportActionBar is used. The up arrow enabled
            // here is handled by OnOptionsItemSelected, which finishes the activity.
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = "Profile";
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            Button buttonLogin = FindViewById<Button>(Resource.Id.buttonLogin);

            // Opens the login screen. Whether this button is visible is decided further down from
            // the MLoggedIn flag.
            buttonLogin.Click += delegate
            {
                Intent intent = new Intent(this, typeof(LoginMainUO));
                StartActivity(intent);
            };

            ConnectionLinear = FindViewById<LinearLayout>(Resource.Id.ConnectionLinear);
            // Starts hidden; OnPageStarted and OnPageFinished switch it on only when the device is
            // offline.
            ConnectionLinear.Visibility = ViewStates.Gone;

            RetryBtn = FindViewById<Button>(Resource.Id.RetryBtn);
            // Retry and pull-to-refresh both reload the current page, which runs OnPageStarted and
            // OnPageFinished again and so rechecks connectivity.
            RetryBtn.Click += RetryBtn_Click;

            refreshLayout = FindViewById<SwipeRefreshLayout>(Resource.Id.refreshable_webview);
            refreshLayout.Refresh += RefreshLayout_Refresh;

            WebviewMain = FindViewById<WebView>(Resource.Id.webviewMain);
            // JavaScript is needed for the page's console messages, which OnConsoleMessage reads
            // as commands.
            WebviewMain.Settings.JavaScriptEnabled = true;
            WebviewMain.Settings.AllowFileAccess = true;
            WebviewMain.Settings.AllowContentAccess = true;
            // Pages loaded from file URLs get no access to other files or to other origins.
            WebviewMain.Settings.AllowFileAccessFromFileURLs = false;
            WebviewMain.Settings.AllowUniversalAccessFromFileURLs = false;
            WebviewMain.Settings.SetPluginState(WebSettings.PluginState.On);
            WebviewMain.Settings.SetAppCachePath(this.CacheDir.AbsolutePath);
            // With NoCache, every load and reload goes to the network, never to a cached copy.
            WebviewMain.Settings.CacheMode = CacheModes.NoCache;
            WebviewMain.Settings.DatabaseEnabled = true;
            WebviewMain.Settings.DomStorageEnabled = true;
            WebviewMain.Settings.UseWideViewPort = true;
            WebviewMain.Settings.LoadWithOverviewMode = true;

            // This chooser client is not set on the WebView; its lambda, which captures
            // mUploadMessage, is the callback CustomWebChromeClient opens the chooser with.
            var wvChromeClient = new FileChooserWebChromeClient((uploadMsg, acceptType, capture) =>
            {
                // This callback is used to show the file chooser on the mobile
                // Here we open an Intent to the Android application's file explorer
                mUploadMessage = uploadMsg;

                var intent = new Intent("android.intent.action.GET_CONTENT");
                intent.AddCategory("android.intent.category.OPENABLE");
                intent.SetType("image/*");

                StartActivityForResult(Intent.CreateChooser(intent, "File Chooser"), FILECHOOSER_RESULTCODE);
            });
            // The WebView client keeps a reference to this activity, although it works through the
            // static fields.
            WebviewMain.SetWebViewClient(new CustomWebViewClient(this));
            // The chrome client receives the openFileChooser method of the helper above as a
            // delegate, so its fallback path runs the lambda that stores mUploadMessage and opens
            // the image picker.
            WebviewMain.SetWebChromeClient(new CustomWebChromeClient(this, wvChromeClient.openFileChooser));

            WebviewMain.Settings.JavaScriptEnabled = true;

            // Missing keys fall back to empty strings and false, so a fresh install shows the
            // guest header.
            var prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            var MemberID = prefs.GetString("MemberID", "");
            var MemberName = prefs.GetString("MemberName", "");
            var AgentLevel = prefs.GetString("AgentLevel", "");

            var loggedIn = prefs.GetBoolean("MLoggedIn", false);
            // Guests see fixed welcome text and the login button. Members see their stored level,
            // ID and name, and the login button is hidden.
            if (loggedIn == false) {
                tv_member_type.Text = "WELCOME TO CORALBAY";
                tvMemberCode.Text = "GUEST";
                tv_member_name.Text = "";
                buttonLogin.Visibility = ViewStates.Visible;
            }
            else
            {
                buttonLogin.Visibility = ViewStates.Gone;
                tv_member_type.Text = AgentLevel;
                tvMemberCode.Text = MemberID;
                tv_member_name.Text = MemberName;
            }

            // Reads the same key as MemberID. For a guest it is empty, so the query ends in "id="
            // with no value; a stored ID of A123 gives a query ending in "id=A123".
            var MemberCode = prefs.GetString("MemberID", "");

            string url = "https://coralbay.example/app/user.aspx?id=" + MemberCode ;
            // Loading starts right away and triggers OnPageStarted, which turns the spinner on and
            // hides the WebView until the page finishes.
            WebviewMain.LoadUrl(url);

            // KitKat and later render the WebView on a hardware layer with high priority; older
            // versions use a software layer.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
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
        /// Removes every key in the default preferences one at a time, including MLoggedIn and the
        /// member fields, so the next OnCreate shows the guest header.
        /// </summary>
        private void OnLogout(object sender, System.EventArgs e)
        {
            var prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            var editor = prefs.Edit();
            System.Collections.Generic.ICollection<string> keys = prefs.All.Keys;
            foreach (string keyadd in keys)
            {
                System.Console.WriteLine("SharedPreferences : " + keyadd);
                editor.Remove(keyadd.ToString());
                editor.Commit();
                editor.Apply();
            }
        }

        /// <summary>
        /// Asks for both storage permissions with request code 1. The answer arrives through the
        /// permission-result callback, not OnActivityResult, so it does not clash with
        /// FILECHOOSER_RESULTCODE.
        /// </summary>
        public void OnProfileStorage() => Android.Support.V4.App.ActivityCompat.RequestPermissions(this, new string[] { Manifest.Permission.WriteExternalStorage, Manifest.Permission.ReadExternalStorage }, 1);

        /// <summary>
        /// Keeps the text after the first '(' with ')' removed as the dial number: "call(12345)"
        /// gives "tel:12345". The text must contain a '('. The dialer opens with the number filled
        /// in and does not place the call.
        /// </summary>
        public void OnContactUsCall(string number) => StartActivity(new Intent(Intent.ActionDial, Android.Net.Uri.Parse("tel:" + number.Split('(')[1].Replace(")", ""))));

        private void RetryBtn_Click(object sender, EventArgs e)
        {
            WebviewMain.Reload();
        }

        private void RefreshLayout_Refresh(object sender, EventArgs e)
        {
            WebviewMain.Reload();

        }

        /// <summary>
        /// The file-chooser request (FILECHOOSER_RESULTCODE) hands the picked file to mUploadMessage,
        /// only when the picker returned a result with data. A cancel or an empty result is ignored.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            // load image from phone
            if (requestCode == FILECHOOSER_RESULTCODE && resultCode == Result.Ok && data != null)
            {
                // The picked content URI is passed as a one-element array, the form the WebView
                // file callback expects.
                Android.Net.Uri uri = data.Data;
                mUploadMessage.OnReceiveValue(new Android.Net.Uri[] { uri });
            }
        }

        /// <summary>
        /// Assigns to the activity's own Intent property, which replaces the intent this activity
        /// was started with before the chooser is opened under PickImageId.
        /// </summary>
        void btnRequest_Click(object sender, EventArgs e)

         {
            Intent = new Intent();
            Intent.SetType("image/*");
            Intent.SetAction(Intent.ActionGetContent);
            StartActivityForResult(Intent.CreateChooser(Intent, "Select Picture"), PickImageId);
        }

        /// <summary>
        /// Ties page loading to the shared spinner, WebView and offline-panel fields of
        /// UserProfile.
        /// </summary>
        private class CustomWebViewClient : WebViewClient
        {
            private readonly UserProfile context;
            public CustomWebViewClient(UserProfile context)
            {
                this.context = context;
            }


            /// <summary>
            /// The WebView is hidden on every page start, online or not. Only the offline panel
            /// depends on connectivity, so a blank or half-drawn page is never shown.
            /// </summary>
            public override void OnPageStarted(WebView view, string url, Bitmap favicon)
            {

                base.OnPageStarted(view, url, favicon);


                UserProfile.refreshLayout.Refreshing = true;

                if (CrossConnectivity.Current.IsConnected)
                {
                    view.Visibility = ViewStates.Gone;
                    UserProfile.ConnectionLinear.Visibility = ViewStates.Gone;
                }
                else
                {
                    view.Visibility = ViewStates.Gone;
                    UserProfile.ConnectionLinear.Visibility = ViewStates.Visible;

                }




            }
            /// <summary>
            /// Turns the spinner off. When online, it hides the offline panel and shows the WebView
            /// again after a 400 ms delay; when offline, it keeps the WebView hidden and shows the
            /// panel.
            /// </summary>
            public override void OnPageFinished(WebView view, string url) {
                base.OnPageFinished(view, url);

                refreshLayout.Refreshing = false;

                System.Console.WriteLine(url);

                try
                {
                    if (CrossConnectivity.Current.IsConnected)
                    {
                        UserProfile.ConnectionLinear.Visibility = ViewStates.Gone;

                        // Created on the UI thread, where WebView callbacks run, so the delayed
                        // action that changes visibility also runs there.
                        var handler = new Handler();
                        Action myAction = () =>
                        {

                            view.Visibility = ViewStates.Visible;
                        };
                        handler.PostDelayed(myAction, 400);
                    }
                    else
                    {
                        view.Visibility = ViewStates.Gone;

                        UserProfile.ConnectionLinear.Visibility = ViewStates.Visible;
                    }
                }
                catch (System.Exception e)
                {
                    System.Console.WriteLine(e);
                }

            }
        }

        /// <summary>
        /// Handles the page's file requests and treats its console output as a channel of commands
        /// to the app.
        /// </summary>
        private class CustomWebChromeClient : WebChromeClient
        {

            UserProfile activity;


            /// <summary>
            /// The openFileChooser delegate of FileChooserWebChromeClient; it stores the page
            /// callback and opens the image picker.
            /// </summary>
            Action<IValueCallback, Java.Lang.String, Java.Lang.String> callback;
            public CustomWebChromeClient(UserProfile activity, Action<IValueCallback, Java.Lang.String, Java.Lang.String> callback)
            {
                this.activity = activity;
                this.callback = callback;

            }

            /// <summary>
            /// Returning true tells the WebView the callback will be answered later through
            /// OnActivityResult. Any exception returns false instead.
            /// </summary>
            public override bool OnShowFileChooser(WebView webView, IValueCallback filePathCallback, WebChromeClient.FileChooserParams fileChooserParams)
            {
                try
                {

                    // From API 23 storage is a runtime permission, so it is checked before the
                    // picker is opened.
                    if ((int)Build.VERSION.SdkInt >= 23)
                    {
                        if (ContextCompat.CheckSelfPermission(activity, Manifest.Permission.WriteExternalStorage) == Android.Content.PM.Permission.Granted)
                        {
                            if (Build.VERSION.SdkInt != BuildVersionCodes.Lollipop)
                            {
                                // Here we assign the 'filePathCallback' to the global variable 'mUploadMessage'
                                activity.mUploadMessage = filePathCallback;

                                var intent = new Intent("android.intent.action.GET_CONTENT");
                                intent.AddCategory("android.intent.category.OPENABLE");
                                intent.SetType("image/*");

                                // The result arrives in OnActivityResult under request code 1.
                                activity.StartActivityForResult(Intent.CreateChooser(intent, "Image Chooser"), FILECHOOSER_RESULTCODE);
                            }
                            else
                            {
                                callback(filePathCallback, null, null);
                            }
                        }
                        else
                        {
                            // Without the permission, sets openMedia, asks for storage access
                            // through the activity and opens no picker on this request.
                            ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(activity);
                            ISharedPreferencesEditor editor = prefs.Edit();
                            editor.PutBoolean("openMedia", true);
                            editor.Commit();
                            editor.Apply();
                            activity.interactWithFragment.OnProfileStorage();

                        }

                    }
                    else
                    {
                        if (Build.VERSION.SdkInt != BuildVersionCodes.Lollipop ||
                            Build.VERSION.SdkInt != BuildVersionCodes.LollipopMr1)
                        {
                            // Here we assign the 'filePathCallback' to the global variable 'mUploadMessage'
                            activity.mUploadMessage = filePathCallback;

                            var intent = new Intent("android.intent.action.GET_CONTENT");
                            intent.AddCategory("android.intent.category.OPENABLE");
                            intent.SetType("image/*");

                            activity.StartActivityForResult(Intent.CreateChooser(intent, "Image Chooser"), FILECHOOSER_RESULTCODE);
                        }
                        else
                        {
                            callback(filePathCallback, null, null);
                        }
                    }

                }
                catch (System.Exception e)
                {
                    // Any exception, such as a failing StartActivityForResult, makes the WebView
                    // treat the request as not handled.
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Exported under this exact Java name so WebView can call it by name. A failure in the
            /// delegate is shown as a toast and logged instead of being thrown.
            /// </summary>
            [Java.Interop.Export()]
            public void openFileChooser(IValueCallback uploadMsg, Java.Lang.String acceptType, Java.Lang.String capture)
            {
                try
                {
                    callback(uploadMsg, acceptType, capture);

                }
                catch (System.Exception e)
                {
                    Toast.MakeText(activity, "Something went wrong", ToastLength.Short).Show();

                    System.Console.WriteLine("Error Web Client : " + e);

                }
            }

            /// <summary>
            /// Logs and toasts every console message, then compares the text against fixed command
            /// words in the order written; the first match wins. It returns false in all cases.
            /// </summary>
            public override bool OnConsoleMessage(ConsoleMessage consoleMessage)
            {

                ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(activity);
                ISharedPreferencesEditor editor = prefs.Edit();

                string msgConsole = consoleMessage.Message();

                System.Console.WriteLine("msg console : " + msgConsole);
                Toast.MakeText(activity, msgConsole, ToastLength.Short).Show();

                // The whole message, prefix included, goes to OnContactUsCall, which extracts the
                // number between the parentheses.
                if (msgConsole.StartsWith("call"))
                {
                    editor.PutBoolean("openMedia", true);
                    editor.Commit();
                    editor.Apply();
                    activity.interactWithFragment.OnContactUsCall(msgConsole);

                }
                else if (msgConsole.Equals("exit"))
                {
                }
                else if (msgConsole.StartsWith("email"))
                {
                    try
                    {
                        // "email(X)" yields X as the recipient. A message without '(' yields an
                        // empty recipient, and the compose screen still opens.
                        string emailVal = GetValProfileService(msgConsole);

                        editor.PutBoolean("openMedia", true);
                        editor.Commit();
                        editor.Apply();

                        // The message/rfc822 type limits the chooser to apps that handle email;
                        // the recipient goes in as a one-element array.
                        Intent intent = new Intent(Intent.ActionSend);
                        intent.PutExtra(Intent.ExtraEmail, new string[]
                        {
                              emailVal
                        });
                        intent.SetType("message/rfc822");

                        activity.StartActivity(intent);
                    }
                    catch (System.Exception e)
                    {
                        System.Console.WriteLine("Error Send Email Bug : " + e);
                    }

                }
                else if (msgConsole.StartsWith("map"))
                {
                    // "map(abc)" gives the query "geo:0,0?q=abc". The value is appended as it is,
                    // without URL encoding.
                    string mapVal = GetValProfileService(msgConsole);

                    Android.Net.Uri gmmIntentUri =
                        Android.Net.Uri.Parse("geo:0,0?q=" + mapVal);
                    Intent mapIntent = new Intent(Intent.ActionView, gmmIntentUri);
                    // Pinning the package means only that maps app can take the intent; if it is
                    // not installed, the user is told instead.
                    mapIntent.SetPackage("com.google.android.apps.maps");


                    editor.PutBoolean("openMedia", true);
                    editor.Commit();
                    editor.Apply();
                    try
                    {
                        activity.StartActivity(mapIntent);
                    }
                    catch (ActivityNotFoundException)
                    {
                        Toast.MakeText(activity, "Sorry something went wrong | Please try again", ToastLength.Short).Show();
                    }
                }
                else if (msgConsole.Equals("notification") || msgConsole.Contains("data:image"))
                {
                }
                else if (msgConsole.StartsWith("sms"))
                {
                    // Each share branch sets openMedia and passes the text after the first '(' to
                    // its matching Open method.
                    editor.PutBoolean("openMedia", true);
                    editor.Commit();
                    editor.Apply();

                    OpenSMS(activity, GetTextFileShare(msgConsole));
                }
                else if (msgConsole.StartsWith("whatsapp"))
                {
                    editor.PutBoolean("openMedia", true);
                    editor.Commit();
                    editor.Apply();

                    OpenWhatsApp(activity, GetTextFileShare(msgConsole));
                }
                else if (msgConsole.StartsWith("facebook"))
                {
                    editor.PutBoolean("openMedia", true);
                    editor.Commit();
                    editor.Apply();

                    OpenFacebook(activity, GetTextFileShare(msgConsole));
                }
                else if (msgConsole.StartsWith("wechat"))
                {
                    editor.PutBoolean("openMedia", true);
                    editor.Commit();
                    editor.Apply();

                    OpenWeChat(activity, GetTextFileShare(msgConsole));
                }
                else if (msgConsole.StartsWith("twitter"))
                {
                    editor.PutBoolean("openMedia", true);
                    editor.Commit();
                    editor.Apply();

                    OpenTwitter(activity, GetTextFileShare(msgConsole));
                }
                return false;
            }

            /// <summary>
            /// Returns the text between the first '(' and the next '(' (or the end), with ')'
            /// removed: "email(x)" gives "x", "a(b(c))" gives "b". A message without '(' makes the
            /// index lookup fail and returns "".
            /// </summary>
            private string GetValProfileService(string val)
            {
                try
                {
                    return val.Split('(')[1].Replace(")", "");
                }
                catch (System.Exception e)
                {
                    return "";
                }
            }

            /// <summary>
            /// Returns everything after the first '(' with every ')' removed: "sms(hi (you))" gives
            /// "hi (you". With no '(', IndexOf returns -1, so the whole text is kept: "sms" gives
            /// "sms".
            /// </summary>
            private string GetTextFileShare(string text)
            {
                try
                {
                    return text.Substring(text.IndexOf('(') + 1).Replace(")", "");
                }
                catch (System.Exception e)
                {
                    return "";
                }
            }

            /// <summary>
            /// Nothing is launched until the user taps Share; cancel only hides the dialog.
            /// </summary>
            private void CreateAlertDialog(Intent i)
            {
                Android.App.AlertDialog.Builder dialog = new Android.App.AlertDialog.Builder(activity);
                Android.App.AlertDialog alert = dialog.Create();
                alert.SetTitle("Share");
                alert.SetMessage("Copy and Share to others");
                alert.SetButton("Share", async (s, ex) =>
                {


                    activity.StartActivity(i);

                });
                alert.SetButton2("cancel ", (s, ev) =>
                {
                    alert.Hide();
                });

                alert.Show();
            }

            /// <summary>
            /// Replaces the primary clip with plain text. The "Copied" toast is skipped when
            /// isWechat is true.
            /// </summary>
            private void CopyToClipboard(string url, bool isWechat)
            {
                ClipboardManager clipboard = (ClipboardManager)activity.GetSystemService(Context.ClipboardService);
                ClipData clip = ClipData.NewPlainText("text", url);
                clipboard.PrimaryClip = clip;
                if (!isWechat)
                {
                    Toast.MakeText(activity, "Copied", ToastLength.Long).Show();
                }
            }

            /// <summary>
            /// The smsto: URI has no recipient, so the SMS app opens with only the body filled in.
            /// </summary>
            private void OpenSMS(UserProfile activity, string text)
            {
                System.Console.WriteLine("OpenSMS");
                Android.Net.Uri smsUri = Android.Net.Uri.Parse("smsto:");
                Intent smsIntent = new Intent(Intent.ActionSendto, smsUri);
                smsIntent.PutExtra("sms_body", text);
                CreateAlertDialog(smsIntent);

            }

            /// <summary>
            /// The package check runs first, so a missing app leads to a toast and not to a failing
            /// launch. The text travels as a plain-text send extra tied to that one package.
            /// </summary>
            private void OpenWhatsApp(UserProfile activity, string text)
            {
                try
                {

                    if (isPackageInstalled(activity, "com.whatsapp"))
                    {
                        System.Console.WriteLine("OpenWhatsApp");
                        Intent sendIntent = new Intent();
                        sendIntent.SetAction(Intent.ActionSend);
                        sendIntent.PutExtra(Intent.ExtraText, text);
                        sendIntent.SetType("text/plain");
                        sendIntent.SetPackage("com.whatsapp");
                        CreateAlertDialog(sendIntent);
                    }
                    else
                    {
                        Toast.MakeText(activity, "Please installed WhatsApp", ToastLength.Short).Show();

                    }
                }
                catch (ActivityNotFoundException ex)
                {
                    Toast.MakeText(activity, "Sorry something went wrong | Please try again", ToastLength.Short).Show();

                }

            }

            /// <summary>
            /// When the app is installed, the text goes in the post URI unencoded and the current
            /// page URL is copied to the clipboard. Otherwise the web site opens and the text
            /// itself is copied.
            /// </summary>
            private void OpenTwitter(UserProfile activity, string text)
            {
                try
                {
                    if (isPackageInstalled(activity, "com.twitter.android"))
                    {
                        var intentTwitter = new Intent(Intent.ActionView, Android.Net.Uri.Parse("twitter://post?message=" + text));
                        CopyToClipboard(WebviewMain.Url.ToString(), false);
                        CreateAlertDialog(intentTwitter);
                    }
                    else
                    {
                        var intentTwitter = new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://twitter.com"));
                        CopyToClipboard(text, false);
                        CreateAlertDialog(intentTwitter);

                    }
                }
                catch (System.Exception e)
                {

                    System.Console.WriteLine(e);

                }
            }

            /// <summary>
            /// Copies the text without a toast and launches the app's own URI scheme directly, with
            /// no dialog; any failure shows "Not Installed".
            /// </summary>
            private void OpenWeChat(UserProfile activity, string text)
            {
                System.Console.WriteLine("OpenWeChat");
                try
                {
                    Intent i = new Intent(Intent.ActionView, Android.Net.Uri.Parse("weixin://"));
                    CopyToClipboard(text, true);
                    activity.StartActivity(i);
                }
                catch (ActivityNotFoundException ex)
                {
                    Toast.MakeText(activity, "Not Installed", ToastLength.Short).Show();
                }
                catch (Android.Views.WindowManagerBadTokenException ex)
                {
                    Toast.MakeText(activity, "Not Installed", ToastLength.Short).Show();
                }
                catch (System.Exception ex)
                {
                    Toast.MakeText(activity, "Not Installed", ToastLength.Short).Show();
                }
            }

            /// <summary>
            /// Checks the listed packages in order and builds the same page URI for any of them,
            /// falling back to the web site. In every case the text travels only through the
            /// clipboard.
            /// </summary>
            private void OpenFacebook(UserProfile context, string text)
            {
                System.Console.WriteLine("OpenFacebook");
                try
                {
                    if (isPackageInstalled(context, "com.facebook.katana"))
                    {
                        var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("fb://page"));

                        CopyToClipboard(text, false);
                        CreateAlertDialog(intent);
                    }
                    else if (isPackageInstalled(context, "com.facebook.orca"))
                    {
                        var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("fb://page"));
                        CopyToClipboard(text, false);
                        CreateAlertDialog(intent);
                    }
                    else if (isPackageInstalled(context, "com.facebook.android"))
                    {
                        var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("fb://page"));
                        CopyToClipboard(text, false);
                        CreateAlertDialog(intent);
                    }
                    else if (isPackageInstalled(context, "com.facebook.katana"))
                    {
                        var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("fb://page"));
                        CopyToClipboard(text, false);
                        CreateAlertDialog(intent);
                    }
                    else
                    {
                        var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://www.facebook.com"));
                        CopyToClipboard(text, false);
                        CreateAlertDialog(intent);
                    }
                }
                catch (System.Exception e)
                {
                    System.Console.WriteLine(e);
                }
            }

            /// <summary>
            /// GetPackageInfo throws NameNotFoundException for an absent package, which is turned
            /// into false; any other exception is not caught here.
            /// </summary>
            static bool isPackageInstalled(Android.Content.Context context, string targetPackage)
            {
                try
                {
                    context.PackageManager.GetPackageInfo(targetPackage, Android.Content.PM.PackageInfoFlags.MetaData);
                }
                catch (Android.Content.PM.PackageManager.NameNotFoundException e)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Only forwards openFileChooser to its delegate; it is never attached to a WebView, only
        /// used as the source of that method.
        /// </summary>
        private class FileChooserWebChromeClient : WebChromeClient
        {
            System.Action<IValueCallback, Java.Lang.String, Java.Lang.String> callback;

            public FileChooserWebChromeClient(
            System.Action<IValueCallback, Java.Lang.String, Java.Lang.String> callback)
            {
                this.callback = callback;
            }

            /// <summary>
            /// Exported so the method is visible to Java under this name, matching the chrome
            /// client's fallback entry point.
            /// </summary>
            [Java.Interop.Export()]
            public void openFileChooser(IValueCallback uploadMsg, Java.Lang.String acceptType, Java.Lang.String capture)
            {
                callback(uploadMsg, acceptType, capture);
            }
        }

        /// <summary>
        /// Every menu item finishes the activity, which covers the up arrow enabled in OnCreate,
        /// and returns true to mark the item as handled.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            this.Finish();
            return true;
        }

     }
 } 
