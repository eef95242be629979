/*
 * Shows the web page of one stored notification in a WebView and lets the user delete that
 * notification. OnCreate resolves the notification code from the launching intent or from a saved
 * preference, loads the record through RepositorySqlTBConn, marks it read and loads its URL.
 * MyWebViewClient hides the WebView while a page loads and shows a retry panel when the device is
 * offline. The trash item calls a web service with the member and notification codes, and removes
 * the local record only on a success reply. WebviewMain and ConnectionLinear are static so that
 * the nested client can reach them.
 */
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Preferences;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Plugin.Connectivity;
using aldevo.Models;
using aldevo.Sqlite;

namespace aldevo.functionsActivities
{
    [Activity(Label = "NotificationViewerURL", MainLauncher = false, Theme = "@style/AppTheme")]
    public class NotificationViewerURL : Android.Support.V7.App.AppCompatActivity
    {
        Android.Support.V7.Widget.Toolbar toolbar;
        private string USerCode_;
        private string NScode_;
        private NotificationHistory notificationHistory;
        private RepositorySqlTBConn repositorySqlTBConn;
        private NotificationHistory readNotification;
        public static WebView WebviewMain;
        protected static SwipeRefreshLayout refreshLayout;
        private WebViewClient webViewClient;
        public static LinearLayout ConnectionLinear;
        private Button RetryBtn;
        /// <summary>
        /// Notification code used for the lookup, for the read mark and for the delete call.
        /// </summary>
        private int NSCodeInt;
        /// <summary>
        /// Member code taken from preferences, or "NoAgent" when none is stored; it is passed to
        /// the delete service.
        /// </summary>
        private string USerCodeStr;
        private MdlLoginData GetAgentInfoSNData;
        NotificationHistory.NotificationDelete Notification_deleteWs;
        string UserCode;
        string NSCode;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.notificationviewerurl);

            toolbar = this.FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            this.SupportActionBar.Title = "";
            this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            this.SupportActionBar.SetDisplayShowHomeEnabled(true);

            var manager = PreferenceManager.GetDefaultSharedPreferences(this);
            var editor = manager.Edit();
            repositorySqlTBConn = new RepositorySqlTBConn();

            USerCodeStr = manager.GetString("MemberID", "NoAgent");

            // Is 0 when the preference is absent.
            int NsCodepreferences = manager.GetInt("last_msg_NSCode", 0);

            NSCodeInt = this.Intent.GetIntExtra("NSCode", 0);

            // An intent extra that is missing (defaulting to 0) or not positive falls back to the
            // saved code, and the saved code is removed right away so that it is used only once.
            // For example, an extra of 0 with a preference of 57 gives 57, and a later launch
            // without an extra gets 0.
            if (NSCodeInt <= 0)
            {
                NSCodeInt = NsCodepreferences;
                editor.Remove("last_msg_NSCode");
                // Commit writes synchronously, so the key is already gone before the page lookup
                // runs.
                editor.Commit();
            }

            ConnectionLinear = FindViewById<LinearLayout>(Resource.Id.ConnectionLinear);
            // The offline panel starts hidden; MyWebViewClient shows it when a load starts without
            // connectivity.
            ConnectionLinear.Visibility = ViewStates.Gone;

            RetryBtn = FindViewById<Button>(Resource.Id.RetryBtn1);
            RetryBtn.Click += RetryBtn_Click;

            WebviewMain = FindViewById<WebView>(Resource.Id.Webview);
            webViewClient = new MyWebViewClient(this);
            // The client must be set before any LoadUrl so that its page callbacks control
            // visibility from the first load.
            WebviewMain.SetWebViewClient(webViewClient);
            WebviewMain.Settings.JavaScriptEnabled = true;

            WebviewMain.ScrollBarStyle = ScrollbarStyles.InsideOverlay;

            // OnCreate already runs on the UI thread, so this action runs at once, before the
            // WebView settings below are applied.
            this.RunOnUiThread(() =>
            {
                notificationHistory = repositorySqlTBConn.GetNotificationDetailsPage(NSCodeInt);
                // When no record matches the code, the title stays empty and no page is loaded.
                if (notificationHistory != null)
                {
                    this.SupportActionBar.Title = notificationHistory.Title;

                    // Only StatusRead and NSCode are set on the record passed to
                    // updateNotification.
                    readNotification = new NotificationHistory
                    {
                        StatusRead = true,
                        NSCode = NSCodeInt,
                    };

                    repositorySqlTBConn.updateNotification(readNotification);
                    var getGlobalValueurl = Intent.GetStringExtra("Url");

                    // The test looks at the intent's Url extra, but the address loaded is always
                    // the stored record's. Only an extra containing the store path checked here
                    // appends "=" and the record's UserCode; e.g. a stored URL ending "?id" and
                    // user code "A1" loads "...?id=A1".
                    if (getGlobalValueurl == null || !getGlobalValueurl.Contains("play.google.com/store/"))
                    {
                        WebviewMain.LoadUrl(notificationHistory.Url);
                    }
                    else
                    {
                        WebviewMain.LoadUrl(notificationHistory.Url + "=" + notificationHistory.UserCode);
                    }
                }
            });


            // Kitkat and later get a hardware layer and cache-first loading, which serves cached
            // copies even when stale and goes to the network only on a miss; older versions use a
            // software layer.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
            {
                WebviewMain.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
                WebviewMain.SetLayerType(global::Android.Views.LayerType.Hardware, null);

                // Important for caching
                // http://stackoverflow.com/a/3891204/4031726
                WebviewMain.Settings.CacheMode = CacheModes.CacheElseNetwork;
            }
            else
            {
                WebviewMain.SetLayerType(global::Android.Views.LayerType.Software, null);
            }
        }

        /// <summary>
        /// Reloading reruns OnPageStarted, which hides the retry panel again once the connection is
        /// back.
        /// </summary>
        private void RetryBtn_Click(object sender, EventArgs e)
        {
            WebviewMain.Reload();
        }

        private void RefreshLayout_Refresh(object sender, EventArgs e)
        {
            WebviewMain.Reload();
        }

        private void SwipeRefresh_Refresh(object sender, EventArgs e)
        {
            WebviewMain.Reload();
        }

        /// <summary>
        /// Nested client that drives the visibility of the static WebviewMain and ConnectionLinear
        /// during each page load.
        /// </summary>
        class MyWebViewClient : WebViewClient
        {
            readonly NotificationViewerURL context;

            public MyWebViewClient(NotificationViewerURL context)
            {
                this.context = context;
            }

            public override void OnPageStarted(WebView view, string url, global::Android.Graphics.Bitmap favicon)
            {
                base.OnPageStarted(view, url, favicon);

                // While the device is connected, both views are hidden during loading so that no
                // half-rendered page shows; OnPageFinished reveals the WebView.
                if (CrossConnectivity.Current.IsConnected)
                {
                    WebviewMain.Visibility = ViewStates.Gone;
                    ConnectionLinear.Visibility = ViewStates.Gone;
                }
                else
                {
                    // Null-checked before the refresh spinner is stopped.
                    if (refreshLayout != null)
                    {
                        refreshLayout.Refreshing = false;
                    }
                    WebviewMain.Visibility = ViewStates.Gone;
                    ConnectionLinear.Visibility = ViewStates.Visible;
                }
            }

            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
                if (CrossConnectivity.Current.IsConnected)
                {
                    ConnectionLinear.Visibility = ViewStates.Gone;

                    // Reveals the WebView 400 ms after the page reports it has finished.
                    // Connectivity is checked when the page finishes, not again when the delay
                    // ends.
                    new Handler().PostDelayed(() =>
                    {
                        WebviewMain.Visibility = ViewStates.Visible;
                    }, 400);
                }
                else
                {
                    WebviewMain.Visibility = ViewStates.Gone;
                    ConnectionLinear.Visibility = ViewStates.Visible;
                }
            }
        }

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            menu.Clear();
            return base.OnPrepareOptionsMenu(menu);
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // The up arrow closes this screen.
                case Android.Resource.Id.Home:
                    {
                        Finish();
                        return true;
                    }
                case Resource.Id.menu_trash:
                    {

                        // The handler does not wait for the delete: Finish is called right after
                        // the request starts, and the result toasts are shown later with this
                        // activity as their context.
                        this.RunOnUiThread(async () =>
                        {
                            await DeleteNotification_webserviceAsync(USerCodeStr, NSCodeInt);
                        });
                        Finish();
                        return true;
                    }

                default:
                    {
                        return base.OnOptionsItemSelected(item);
                    }
            }
        }

        /// <summary>
        /// To delete message in message App Notification
        /// </summary>
        public async Task<bool> DeleteNotification_webserviceAsync(string USerCodeStr, int NSCodeInt)
        {
            // Returns true only when the service answers 200 with a non-empty body whose Success
            // is true, and only then is the local row deleted as well.
            try
            {
                // The member code and the notification code are sent as query parameters of a GET
                // request.
                var serviceURL = MainActivity_MVVM.URLSource.Api("https://members.example/member_ws/api/NotificationHistory/DeleteNotification?MemberCode=" + USerCodeStr + "&NotificationID=" + NSCodeInt);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new System.Uri(serviceURL));
                httpWebRequest.ContentType = "text/html";
                httpWebRequest.Method = "GET";
                // Timeout is in milliseconds, so 5000000 is about 83 minutes.
                httpWebRequest.Timeout = 5000000;
                // An error status raises WebException, which ends in the catch below: the method
                // returns false and no toast is shown.
                using (var response = await httpWebRequest.GetResponseAsync() as HttpWebResponse)
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        repositorySqlTBConn = new RepositorySqlTBConn();

                        using (var streamReader = new StreamReader(response.GetResponseStream()))
                        {
                            var streamResult = streamReader.ReadToEnd();
                            // Json.NET returns null for an empty body, so the emptiness test below
                            // must stay ahead of the read of Success.
                            Notification_deleteWs = Newtonsoft.Json.JsonConvert.DeserializeObject<NotificationHistory.NotificationDelete>(streamResult);
                            if (!String.IsNullOrWhiteSpace(streamResult))
                            {
                                if (Notification_deleteWs.Success)
                                {

                                    Toast.MakeText(this, "Notification Deleted.", ToastLength.Short).Show();
                                    // The local row is removed only after the server has confirmed
                                    // success.
                                    repositorySqlTBConn.DelNotificatyion(NSCodeInt);
                                    return true;
                                }
                                else
                                {
                                    Toast.MakeText(this, "Failed, Please try again", ToastLength.Short).Show();

                                    return false;
                                }
                            }
                            else
                            {
                                Toast.MakeText(this, "failed, Please try again", ToastLength.Short).Show();

                                return false;
                            }
                        }
                    }
                    else if (response.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: LG01", ToastLength.Short).Show();
                        return false;
                    }
                    else
                    {
                        Toast.MakeText(this, "Connection Timeout: LG02" + response.StatusCode.ToString(), ToastLength.Short).Show();
                        return false;
                    }
                }
            }
            catch (WebException)
            {
                // WebException failures return false silently; other exception types propagate to
                // the caller.
                return false;
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

    }

}
