/*
 * Profile tab fragment that shows the member's details from shared preferences above a WebView
 * page and turns the page's console messages into native actions. OnCreateView reads the stored
 * login values and fills the header, using guest texts when not logged in. It then loads the page
 * and starts a background profile-image download. The web view client switches between the page
 * and an offline panel based on connectivity. The chrome client stores the page's file callback in
 * mUploadMessage, and OnActivityResult later completes it, so a chooser launch must come before
 * its result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Preferences;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Debug = System.Diagnostics.Debug;
using Exception = System.Exception;
using Math = System.Math;
using Plugin.Connectivity;
using RestSharp;
using aldevo.Models;

namespace aldevo
{
    public class UserFrg : Android.Support.V4.App.Fragment, ViewTreeObserver.IOnScrollChangedListener
    {
        public const string TAG = "FOURTHFRG";
        /// <summary>
        /// Supplied through the constructor; it receives the storage-permission request and the
        /// call console messages.
        /// </summary>
        public MainActivity.IInteractWithFragment interactWithFragment;
        /// <summary>
        /// Static, so every instance shares one web view reference and the newest OnCreateView
        /// replaces it.
        /// </summary>
        public static WebView WebviewMain;
        public RelativeLayout rlToolbar;
        ImageView ivLogout, iv_profile;
        protected static SwipeRefreshLayout refreshLayout;
        /// <summary>
        /// Static, so the nested web view client toggles it directly rather than through its
        /// fragment reference.
        /// </summary>
        public static LinearLayout ConnectionLinear;
        private TextView tv_member_name, tvMemberCode, tv_member_type, RetryBtn, tv_companyname;
        /// <summary>
        /// Pending file-chooser callback from the page. It is set when a chooser opens and cleared
        /// after a result is delivered, so a later result with no pending request is ignored.
        /// </summary>
        IValueCallback mUploadMessage;
        public View view;

        /// <summary>
        /// Stores the activity callback that the console-message and chooser paths use.
        /// </summary>
        public UserFrg(MainActivity.IInteractWithFragment interactWithFragment)
        {
            this.interactWithFragment = interactWithFragment;
        }
        /// <summary>
        /// Request code used by every chooser launch and checked in OnActivityResult to recognise
        /// the result.
        /// </summary>
        private static int FILECHOOSER_RESULTCODE = 1;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflated unattached (false), so the container adds the returned view itself.
            var view = inflater.Inflate(Resource.Layout.fragment_four, container, false);
            this.view = view;

            WebviewMain = view.FindViewById<WebView>(Resource.Id.webviewMain);
            // Scripts and file/content access are enabled, while pages loaded from file URLs are
            // denied access to other file URLs and to other origins.
            WebviewMain.Settings.JavaScriptEnabled = true;
            WebviewMain.Settings.AllowFileAccess = true;
            WebviewMain.Settings.AllowContentAccess = true;
            WebviewMain.Settings.AllowFileAccessFromFileURLs = false;
            WebviewMain.Settings.AllowUniversalAccessFromFileURLs = false;

            WebviewMain.Settings.SetPluginState(WebSettings.PluginState.On);
            WebviewMain.Settings.SetAppCachePath(Context.CacheDir.AbsolutePath);
            WebviewMain.Settings.DatabaseEnabled = true;
            WebviewMain.Settings.DomStorageEnabled = true;
            WebviewMain.Settings.UseWideViewPort = true;
            // Cache-first mode here; on KitKat and newer it is replaced by NoCache further down.
            WebviewMain.Settings.CacheMode = CacheModes.CacheElseNetwork;
            WebviewMain.Settings.SetAppCacheEnabled(true);
            WebviewMain.Settings.LoadWithOverviewMode = true;

            // Both clients hold this fragment; the chrome client uses it to store upload callbacks
            // and to start activities.
            WebviewMain.SetWebViewClient(new CustomWebViewClient(this));
            WebviewMain.SetWebChromeClient(new CustomWebChromeClient(this));

            ConnectionLinear = view.FindViewById<LinearLayout>(Resource.Id.Connectionlinear);
            // The offline panel starts hidden; the web view client shows it when a page loads
            // without a connection.
            ConnectionLinear.Visibility = ViewStates.Gone;

            ISharedPreferences preferences = PreferenceManager.GetDefaultSharedPreferences(Context);
            // Defaults to true when the key is missing, so a fresh install that is not logged in
            // takes the guest branch below.
            Boolean CimingFromLogoutClick = preferences.GetBoolean("CimingFromLogoutClick", true);
            string id = preferences.GetString("MemberID", "");
            string pass = preferences.GetString("MemberPass", "");
            // Reads the same MemberID key again, but with "NoAgent" as the default when no member
            // is stored.
            string AgentID = preferences.GetString("MemberID", "NoAgent");
            string name = preferences.GetString("MemberName", "");
            string PreferedName = preferences.GetString("PreferedName", "");
            string CompanyName = preferences.GetString("CompanyName", "");
            string AgentLevel = preferences.GetString("AgentLevel", "");
            string imageUrl = preferences.GetString("ImageUrl", "");
            string CreatedDate = preferences.GetString("CreatedDate", "");
            bool isLoggedIn = preferences.GetBoolean("MLoggedIn", false);

            tv_member_name = view.FindViewById<TextView>(Resource.Id.tv_member_name);
            tv_companyname = view.FindViewById<TextView>(Resource.Id.tv_userfragementcompany);
            tvMemberCode = view.FindViewById<TextView>(Resource.Id.tv_member_code);
            tv_member_type = view.FindViewById<TextView>(Resource.Id.tv_member_type);
            // Registers this fragment as the scroll listener for the web view's tree, so
            // OnScrollChanged runs on each scroll.
            WebviewMain.ViewTreeObserver.AddOnScrollChangedListener(this);

            RetryBtn = view.FindViewById<Button>(Resource.Id.RetryBtn);
            iv_profile = view.FindViewById<ImageView>(Resource.Id.iv_profile);

            // The & operator evaluates both operands; the download starts only when an image URL
            // is stored and the user is logged in.
            if (!string.IsNullOrEmpty(imageUrl) & isLoggedIn)
            {
                // The download runs on a pool thread. The continuation is scheduled on the UI
                // context captured here, so the bitmap is set on the main thread. A faulted
                // download leaves the current image, and an empty response sets a null bitmap.
                System.Threading.Tasks.Task.Run(() => GetImageBitmapFromUrl(imageUrl)).ContinueWith(t =>
                {
                    if (t.Status == System.Threading.Tasks.TaskStatus.RanToCompletion) iv_profile.SetImageBitmap(t.Result);
                }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
            }

            RetryBtn.Click += RetryBtn_Click;
            view.FindViewById<Button>(Resource.Id.btnlogout).Click += OnLogout;

            var signInBtn = view.FindViewById<Button>(Resource.Id.button_signin);
            signInBtn.Click += delegate
            {
                Intent intent = new Intent(Activity, typeof(aldevo.Login.LoginMainUO));
                StartActivity(intent);

            };

            // Guest branch: fixed header texts and a visible sign-in button. The other branch
            // fills the header from the stored identity and hides the button.
            if (!isLoggedIn & CimingFromLogoutClick == true)
            {
                tv_member_type.Text = "WELCOME TO NORTHWIND HUB";
                tvMemberCode.Text = "GUEST";
                tv_member_name.Text = "GUEST USER";
                signInBtn.Visibility = ViewStates.Visible;


                // With no saved state, the load further down runs again with the stored id
                // appended, and that id is empty when no MemberID is stored.
                WebviewMain.LoadUrl("https://aldevo.example/aldevo/user.aspx?id=");
            }
            else
            {
                signInBtn.Visibility = ViewStates.Gone;
                // LoadAgentLevel makes a blocking HTTP request, so OnCreateView does not return
                // until the server answers.
                tv_member_type.Text = LoadAgentLevel(id);
                tvMemberCode.Text = id;
                // The company name and display name fall back when empty, and PreferedName takes
                // precedence over MemberName.
                if (string.IsNullOrEmpty(CompanyName))
                {
                    tv_companyname.Text = "Northwind HUB";
                }
                else
                {
                    tv_companyname.Text = CompanyName;
                }
                if (string.IsNullOrEmpty(PreferedName))
                {
                    tv_member_name.Text = name;
                }
                else
                {
                    tv_member_name.Text = PreferedName;
                }
            }

            // On recreation, the web view restores its saved back-forward state instead of loading
            // the address again.
            if (savedInstanceState != null)
            {
                WebviewMain.RestoreState(savedInstanceState);
            }
            else
            {
                WebviewMain.LoadUrl("https://aldevo.example/aldevo/user.aspx?id=" + id);
            }

            // KitKat and newer use a hardware layer and turn caching off, overriding the
            // CacheElseNetwork mode set above.
            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
            {
                //chromium, enable hardware acceleration
                WebviewMain.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
                WebviewMain.SetLayerType(LayerType.Hardware, null);
                WebviewMain.Settings.CacheMode = CacheModes.NoCache;
            }
            else
            {
                //older android version, disable hardware acceleration
                WebviewMain.SetLayerType(LayerType.Software, null);
            }

            return view;
        }

        public void ExitApp()
        {

        }
        /// <summary>
        /// Downloads the whole image synchronously and decodes it. It returns null for an empty
        /// body or for bytes the decoder cannot read. Network errors propagate, and the caller's
        /// continuation sees them as a faulted task.
        /// </summary>
        private Bitmap GetImageBitmapFromUrl(string url)
        {
            Bitmap imageBitmap = null;

            using (var webClient = new WebClient())
            {
                var imageBytes = webClient.DownloadData(url);
                if (imageBytes != null && imageBytes.Length > 0)
                {
                    imageBitmap = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
                }
            }

            return imageBitmap;
        }
        /// <summary>
        /// Saves the web view's history into the fragment's own bundle, so OnCreateView and
        /// OnViewStateRestored can restore it.
        /// </summary>
        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            WebviewMain.SaveState(outState);

        }
        public override void OnViewStateRestored(Bundle savedInstanceState)
        {
            base.OnViewStateRestored(savedInstanceState);
            // Restores the web view from the bundle passed here, in addition to the restore in
            // OnCreateView.
            WebviewMain.RestoreState(savedInstanceState);
        }
        /// <summary>
        /// Removes every key from the default shared preferences and logs each key, which clears
        /// the login values read in OnCreateView. The header and page are not refreshed here.
        /// </summary>
        private void OnLogout(object sender, EventArgs e)
        {
            ISharedPreferences preferences = PreferenceManager.GetDefaultSharedPreferences(Context);
            ISharedPreferencesEditor editor = preferences.Edit();
            // Only the editor is changed inside the loop, and the removals are written as each key
            // is handled.
            foreach (KeyValuePair<string, object> keyValuePair in preferences.All)
            {
                Console.WriteLine("SharedPreferences : " + keyValuePair.Key);
                editor.Remove(keyValuePair.Key);
                editor.Commit();
                editor.Apply();
            }
        }
        void RetryBtn_Click(object sender, EventArgs e)
        {
            WebviewMain.Reload();
        }
        private void RefreshLayout_Refresh(object sender, EventArgs e)
        {
            WebviewMain.Reload();
        }
        /// <summary>
        /// Completes a pending page upload when the request code matches the chooser's. Then it
        /// refreshes the member-level label from the server with the stored MemberID, unless it
        /// returned early because no callback was pending.
        /// </summary>
        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            ISharedPreferences preferences = PreferenceManager.GetDefaultSharedPreferences(Context);
            int storedResultCode = preferences.GetInt("resultCode", 0);
            Console.WriteLine(storedResultCode);

            if (requestCode == FILECHOOSER_RESULTCODE)
            {
                if (null == mUploadMessage)
                {
                    return;
                }
                // A one-element array holding the picked URI, or null when the pick was cancelled
                // or returned no data.
                Android.Net.Uri[] result = (data == null || resultCode != (int)Result.Ok) ? null : new Android.Net.Uri[] { data.Data };
                try
                {
                    if (resultCode == (int)Result.Ok)
                    {
                        if (Build.VERSION.SdkInt != BuildVersionCodes.Lollipop || Build.VERSION.SdkInt != BuildVersionCodes.LollipopMr1)
                        {
                            // Below Lollipop the callback gets the bare URI; from Lollipop on it
                            // gets the array, for example new Uri[] { data.Data } on API 30.
                            // Clearing the field afterwards marks the request as finished.
                            mUploadMessage.OnReceiveValue(Build.VERSION.SdkInt < BuildVersionCodes.Lollipop ? (Java.Lang.Object)data?.Data : result);
                            mUploadMessage = null;

                        }
                        else if (Build.VERSION.SdkInt == BuildVersionCodes.Lollipop || Build.VERSION.SdkInt == BuildVersionCodes.LollipopMr1)
                        {

                            Toast.MakeText(Context, "Result", ToastLength.Short).Show();
                            mUploadMessage.OnReceiveValue(WebChromeClient.FileChooserParams.ParseResult(resultCode, data));
                            mUploadMessage = null;

                        }
                    }
                    else
                    {
                        // A cancelled pick still answers the page with null, so the page's pending
                        // file request is released.
                        mUploadMessage.OnReceiveValue(null);
                        mUploadMessage = null;
                    }


                }
                catch (Exception e)
                {
                    // Any failure while delivering the result is shown as a toast and logged.
                    Toast.MakeText(Activity, "Something went wrong", ToastLength.Short).Show();
                    Console.WriteLine("Error Activity Result : " + e);
                }
            }
            string MemberID = preferences.GetString("MemberID", "");
            // This is another blocking request to the server, run on every result.
            tv_member_type.Text = LoadAgentLevel(MemberID);
        }

        /// <summary>
        /// Synchronously fetches the member's agent level from the web service and parses the body
        /// as MdlUser. A null parse result or an empty AgentLevel gives "MEMBER". For example, a
        /// body of "null" or an empty body deserializes to null and yields "MEMBER". Malformed JSON
        /// throws to the caller.
        /// </summary>
        private string LoadAgentLevel(string id)
        {

            var client = new RestClient(MainActivity_MVVM.URLSource.Api("https://aldevo.example/aldevo_ws/api/user/getagentlevel?id=" + id));
            client.Timeout = -1;
            var restRequest = new RestRequest(Method.GET);
            IRestResponse response = client.Execute(restRequest);
            Console.WriteLine(response.Content);

            MdlUser agentLevel = Newtonsoft.Json.JsonConvert.DeserializeObject<MdlUser>(response.Content) ?? new MdlUser();
            if (string.IsNullOrEmpty(agentLevel.AgentLevel))
            {
                agentLevel.AgentLevel = "MEMBER";
            }
            return agentLevel.AgentLevel;
        }
        /// <summary>
        /// Hides the web view while each page loads. When loading finishes, it shows either the
        /// page or the offline panel, based on the connectivity plugin's state at that moment.
        /// </summary>
        private class CustomWebViewClient : WebViewClient
        {

            private readonly UserFrg context;
            public CustomWebViewClient(UserFrg context)
            {
                this.context = context;
            }
            public override void OnPageStarted(WebView view, string url, Bitmap favicon)
            {
                base.OnPageStarted(view, url, favicon);
                if (CrossConnectivity.Current.IsConnected)
                {
                    // The page is hidden in both branches; only the offline panel's visibility
                    // depends on connectivity.
                    view.Visibility = ViewStates.Gone;

                    ConnectionLinear.Visibility = ViewStates.Gone;
                }
                else
                {
                    view.Visibility = ViewStates.Gone;

                    ConnectionLinear.Visibility = ViewStates.Visible;
                }
            }
            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
                Console.WriteLine(url);

                try
                {
                    if (CrossConnectivity.Current.IsConnected)
                    {
                        ConnectionLinear.Visibility = ViewStates.Gone;
                        // The Handler is created on the UI thread, where OnPageFinished runs, so
                        // the page is made visible there 400 ms after loading finishes.
                        Handler mHandler = new Handler();
                        mHandler.PostDelayed(() =>
                        {
                            view.Visibility = ViewStates.Visible;
                        }, 400);
                    }
                    else
                    {
                        view.Visibility = ViewStates.Gone;

                        ConnectionLinear.Visibility = ViewStates.Visible;
                    }
                }
                catch (Exception er)
                {
                    Console.WriteLine(er);
                }
            }
        }
        /// <summary>
        /// Routes the page's file-input requests to an image chooser and its console messages to
        /// native intents, acting through the fragment passed in.
        /// </summary>
        private class CustomWebChromeClient : WebChromeClient
        {

            UserFrg activity;

            public CustomWebChromeClient(UserFrg activity)
            {
                this.activity = activity;
                // Shared launcher used by openFileChooser and by the fallback branches in
                // OnShowFileChooser. It stores the callback and opens an image chooser with the
                // shared request code.
                callback = (uploadMsg, acceptType, capture) =>
                {
                    activity.mUploadMessage = uploadMsg;
                    Intent i = new Intent(Intent.ActionGetContent);
                    i.AddCategory(Intent.CategoryOpenable);
                    i.SetType("image/*");
                    activity.StartActivityForResult(Intent.CreateChooser(i, "Image Chooser"), UserFrg.FILECHOOSER_RESULTCODE);
                };
            }
            private Action<IValueCallback, Java.Lang.String, Java.Lang.String> callback;
            /// <summary>
            /// On API 23 and above, the image chooser opens only when write access to external
            /// storage is granted. Otherwise the method sets openMedia, asks the activity to handle
            /// storage, and answers the page with null at once. It returns true when the request
            /// was taken and false when an exception occurred.
            /// </summary>
            public override bool OnShowFileChooser(WebView webView, IValueCallback filePathCallback, WebChromeClient.FileChooserParams fileChooserParams)
            {
                try
                {

                    if ((int)Build.VERSION.SdkInt >= 23)
                    {
                        if (Android.Support.V4.Content.ContextCompat.CheckSelfPermission(activity.Context, Android.Manifest.Permission.WriteExternalStorage) == Android.Content.PM.Permission.Granted)
                        {
                            if (Build.VERSION.SdkInt != BuildVersionCodes.Lollipop)
                            {
                                activity.mUploadMessage = filePathCallback;
                                Intent i = new Intent(Intent.ActionGetContent);
                                i.AddCategory(Intent.CategoryOpenable);
                                i.SetType("image/*");
                                activity.StartActivityForResult(Intent.CreateChooser(i, "Image Chooser"), UserFrg.FILECHOOSER_RESULTCODE);
                            }
                            else
                            {
                                callback.Invoke(filePathCallback, null, null);
                            }
                        }
                        else
                        {


                            // openMedia is set to true here, as in every console-message branch
                            // that leaves for another app or screen.
                            ISharedPreferences preferences = PreferenceManager.GetDefaultSharedPreferences(activity.Context);
                            ISharedPreferencesEditor editor = preferences.Edit();
                            editor.PutBoolean("openMedia", true);
                            editor.Commit();
                            editor.Apply();


                            activity.interactWithFragment.OnProfileStorage();
                            // This request ends without a file, so the page's input stays empty.
                            filePathCallback.OnReceiveValue(null);

                        }
                    }
                    else
                    {
                        if (Build.VERSION.SdkInt != BuildVersionCodes.Lollipop || Build.VERSION.SdkInt != BuildVersionCodes.LollipopMr1)
                        {
                            activity.mUploadMessage = filePathCallback;
                            Intent i = new Intent(Intent.ActionGetContent);
                            i.AddCategory(Intent.CategoryOpenable);
                            i.SetType("image/*");
                            activity.StartActivityForResult(Intent.CreateChooser(i, "Image Chooser"), UserFrg.FILECHOOSER_RESULTCODE);
                        }
                        else
                        {
                            callback.Invoke(filePathCallback, null, null);
                        }

                    }


                }
                catch (Exception e)
                {

                    return false;
                }


                return true;
            }

            /// <summary>
            /// Exported to Java under this exact name so that older WebViews that call
            /// openFileChooser can reach it; it forwards to the shared launcher.
            /// </summary>
            [Java.Interop.Export]
            public void openFileChooser(IValueCallback uploadMsg, Java.Lang.String acceptType, Java.Lang.String capture)
            {
                try
                {
                    callback.Invoke(uploadMsg, acceptType, capture);
                }

                catch (Exception e)
                {
                    Toast.MakeText(activity.Context, "Something went wrong", ToastLength.Short).Show();
                    Console.WriteLine("Error Web Client : " + e);



                }
            }
            /// <summary>
            /// Treats console output as commands, checked in order: call prefix, exact "exit",
            /// email, map, exact "notification", any text containing "data:image", then the share
            /// prefixes. Matching is case-sensitive and the first match wins. It returns false in
            /// every case, so the web view still handles the message normally.
            /// </summary>
            public override bool OnConsoleMessage(ConsoleMessage consoleMessage)
            {
                ISharedPreferences preferences = PreferenceManager.GetDefaultSharedPreferences(activity.Context);
                ISharedPreferencesEditor editor = preferences.Edit();


                string respond = consoleMessage.Message();
                Console.WriteLine("msg console : " + respond);

                if (respond.StartsWith("call"))
                {
                    editor.PutBoolean("openMedia", true);
                    editor.Commit();
                    editor.Apply();


                    // The whole message, prefix included, is passed to the activity.
                    activity.interactWithFragment.OnContactUsCall(respond);
                }
                else if (respond.Equals("exit"))
                {
                    activity.ExitApp();
                }
                else if (respond.StartsWith("email"))
                {
                    try
                    {

                        // For example, "email(x)" gives "x", which becomes the single recipient of
                        // the send intent.
                        string data = GetValProfileService(respond);
                        var email = new Intent(Intent.ActionSend);
                        email.PutExtra(Intent.ExtraEmail, new string[] { data });
                        email.SetType("message/rfc822");

                        editor.PutBoolean("openMedia", true);
                        editor.Commit();
                        editor.Apply();


                        activity.StartActivity(email);

                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("Error Send Email Bug : " + e);
                    }
                }
                else if (respond.StartsWith("map"))
                {
                    string data = GetValProfileService(respond);
                    // The parameter becomes the geo search text. The intent is limited to one maps
                    // package, so when that app is missing the start throws
                    // ActivityNotFoundException and a toast is shown.
                    var geoUri = Android.Net.Uri.Parse("geo:0,0?q=" + data);
                    var mapIntent = new Intent(Intent.ActionView, geoUri);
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
                        Toast.MakeText(activity.Activity, "Not Installed", ToastLength.Short).Show();
                    }
                }
                else if (respond.Equals("notification"))
                {

                }
                else if (respond.Contains("data:image"))
                {

                }
                else if (respond.StartsWith("sms"))
                {


                    editor.PutBoolean("openMedia", true);
                    editor.Commit();
                    editor.Apply();
                    // Share targets receive everything after the first '(' with all ')' removed.
                    OpenSMS(activity, GetTextFileShare(respond));

                }
                else if (respond.StartsWith("whatsapp"))
                {
                    editor.PutBoolean("openMedia", true);
                    editor.Commit();
                    editor.Apply();
                    OpenWhatsApp(activity, GetTextFileShare(respond));

                }
                else if (respond.StartsWith("facebook"))
                {
                    editor.PutBoolean("openMedia", true);
                    editor.Commit();
                    editor.Apply();
                    OpenFacebook(activity, GetTextFileShare(respond));
                }
                else if (respond.StartsWith("wechat"))
                {
                    editor.PutBoolean("openMedia", true);
                    editor.Commit();
                    editor.Apply();
                    OpenWeChat(activity, GetTextFileShare(respond));
                }
                else if (respond.StartsWith("twitter"))
                {
                    editor.PutBoolean("openMedia", true);
                    editor.Commit();
                    editor.Apply();
                    OpenTwitter(activity, GetTextFileShare(respond));
                }


                return false;
            }

            /// <summary>
            /// Returns the text between the first and second '(' with every ')' dropped. For
            /// example, "map(a(b))" gives "a". Input without '(' throws an index exception, which
            /// is caught and turned into an empty string.
            /// </summary>
            private string GetValProfileService(string val)
            {
                try
                {
                    return val.Split('(')[1].Replace(")", "");
                }
                catch (Exception e)
                {
                    return "";
                }
            }
            /// <summary>
            /// Unlike GetValProfileService, this keeps later '(' characters: "sms(a(b))" gives
            /// "a(b". With no '(' at all, IndexOf returns -1, so Substring(0) keeps the whole text,
            /// minus any ')'.
            /// </summary>
            private string GetTextFileShare(string text)
            {
                try
                {
                    return text.Substring(text.IndexOf('(') + 1).Replace(")", "");
                }
                catch (Exception e)
                {
                    return "";
                }
            }
            /// <summary>
            /// Shows a dialog in which the intent starts only when Share is pressed; Cancel just
            /// hides it. A missing handler app produces a toast instead of an exception.
            /// </summary>
            private void CreateAlertDialog(Intent i)
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(activity.Activity);
                AlertDialog aleartdialog = alert.Create();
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
                        activity.StartActivity(i);
                    }
                    catch (ActivityNotFoundException)
                    {
                        Toast.MakeText(activity.Context, "Sorry something went wrong | Please try again", ToastLength.Short).Show();
                    }
                });
                aleartdialog.Show();
            }
            /// <summary>
            /// Puts the text on the clipboard as plain text. The "Copied" toast is skipped when
            /// isWechat is true.
            /// </summary>
            private void CopyToClipboard(string url, Boolean isWechat)
            {

                var myClipboard = (ClipboardManager)activity.Activity.GetSystemService(Context.ClipboardService);
                var myClip = ClipData.NewPlainText("text", url);
                myClipboard.PrimaryClip = myClip;
                if (!isWechat)
                {
                    Toast.MakeText(activity.Activity, "Copied", ToastLength.Long).Show();
                }
            }
            private void OpenSMS(UserFrg activity, string text)
            {
                Console.WriteLine("OpenSMS");
                // The "smsto:" URI has no recipient, so the user chooses one in the messaging app.
                var uri = Android.Net.Uri.Parse("smsto:");
                var intent = new Intent(Intent.ActionSendto, uri);
                intent.PutExtra("sms_body", text);
                CreateAlertDialog(intent);
            }

            /// <summary>
            /// Checks the target package first. If it is present, a plain-text send intent
            /// restricted to that package waits behind the share dialog; otherwise a toast asks the
            /// user to install it.
            /// </summary>
            private void OpenWhatsApp(UserFrg activity, string text)
            {
                try
                {
                    if (isPackageInstalled(activity.Context, "com.whatsapp"))
                    {
                        Console.WriteLine("OpenWhatsApp");
                        var whatsappIntent = new Intent();
                        whatsappIntent.SetAction(Intent.ActionSend);
                        whatsappIntent.PutExtra(Intent.ExtraText, text);
                        whatsappIntent.SetType("text/plain");
                        whatsappIntent.SetPackage("com.whatsapp");
                        CreateAlertDialog(whatsappIntent);

                    }
                    else
                    {
                        Toast.MakeText(activity.Context, "Please installed WhatsApp", ToastLength.Short).Show();
                    }


                }
                catch (ActivityNotFoundException ex)
                {
                    Toast.MakeText(activity.Context, "Sorry something went wrong | Please try again", ToastLength.Short).Show();
                }
            }
            /// <summary>
            /// Copies the text in both branches, then offers either the installed app's post URI
            /// with the text appended, or the website in a browser.
            /// </summary>
            private void OpenTwitter(UserFrg activity, string text)
            {

                try
                {

                    if (isPackageInstalled(activity.Activity, "com.twitter.android"))
                    {

                        var twitterIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("twitter://post?message=" + text));
                        CopyToClipboard(text, false);
                        CreateAlertDialog(twitterIntent);
                    }
                    else
                    {
                        var defaultBrowser = new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://twitter.com"));
                        CopyToClipboard(text, false);
                        CreateAlertDialog(defaultBrowser);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
            }


            /// <summary>
            /// Copies the text, then starts the app's URI scheme directly without a dialog. Every
            /// failure, including a missing handler, shows the same toast.
            /// </summary>
            private void OpenWeChat(UserFrg activity, string text)
            {
                Console.WriteLine("OpenWeChat");
                try
                {
                    var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("weixin://"));
                    CopyToClipboard(text, true);
                    activity.StartActivity(intent);

                }
                catch (ActivityNotFoundException ex)
                {
                    Toast.MakeText(activity.Activity, "Not Installed", ToastLength.Short).Show();
                }
                catch (Android.Views.WindowManagerBadTokenException e)
                {
                    Toast.MakeText(activity.Activity, "Not Installed", ToastLength.Short).Show();
                }
                catch (Exception ex)
                {
                    Toast.MakeText(activity.Activity, "Not Installed", ToastLength.Short).Show();
                }
            }
            /// <summary>
            /// Tries three package names in turn, and the first one found opens the same page URI
            /// behind the share dialog after the text is copied. When none is found, it falls back
            /// to the website.
            /// </summary>
            private void OpenFacebook(UserFrg context, string text)
            {
                Console.WriteLine("OpenFacebook");
                try
                {

                    if (isPackageInstalled(context.Activity, "com.facebook.katana"))
                    {

                        var uri = new Intent(Intent.ActionView, Android.Net.Uri.Parse("fb://page"));
                        CopyToClipboard(text, false);
                        CreateAlertDialog(uri);
                    }
                    else if (isPackageInstalled(context.Activity, "com.facebook.orca"))
                    {

                        var uri = new Intent(Intent.ActionView, Android.Net.Uri.Parse("fb://page"));
                        CopyToClipboard(text, false);
                        CreateAlertDialog(uri);
                    }
                    else if (isPackageInstalled(context.Activity, "com.facebook.android"))
                    {

                        var uri = new Intent(Intent.ActionView, Android.Net.Uri.Parse("fb://page"));
                        CopyToClipboard(text, false);
                        CreateAlertDialog(uri);
                    }
                    else if (isPackageInstalled(context.Activity, "com.facebook.katana"))
                    {

                        var uri = new Intent(Intent.ActionView, Android.Net.Uri.Parse("fb://page"));
                        CopyToClipboard(text, false);
                        CreateAlertDialog(uri);
                    }
                    else
                    {
                        var defaultBrowser = new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://www.facebook.com"));
                        CopyToClipboard(text, false);
                        CreateAlertDialog(defaultBrowser);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
            }
            /// <summary>
            /// A package counts as installed when GetPackageInfo finds it. The not-found exception
            /// becomes false, and other exceptions propagate to the caller.
            /// </summary>
            private static bool isPackageInstalled(Context context, string targetPackage)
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








        /// <summary>
        /// Scroll listener registered in OnCreateView; it reads the web view's current offsets on
        /// each change.
        /// </summary>
        public void OnScrollChanged()
        {
            float x = WebviewMain.ScrollX;
            float y = WebviewMain.ScrollY;
        }


    }
}
