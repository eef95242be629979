/*
 * Shows a page of sales material in a full-screen WebView under a toolbar whose up button closes
 * the activity. OnCreate sets up the layout, the shared preferences and the toolbar, then installs
 * a WebView client. That client hides the view when the main frame fails to load and loads every
 * link back into the same WebView. Nested classes move PDFs to storage in three ways: the client
 * queues any URL ending in ".pdf" with the system DownloadManager, a download listener builds a
 * request that carries the page's cookies and user agent, and a JavaScript bridge writes base64
 * PDF data sent from the page straight to external storage.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Webkit;
using Android.Support.V7.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Java.Lang;
using Android;
using Android.Net;
using Android.Util;
using Android.Animation;
using Android.Support.V4.App;
using Newtonsoft.Json;
using System.Linq;
using System.Drawing;
using RestSharp;
using aldevo.Models;
using aldevo.Sqlite;
using Android.Preferences;

namespace aldevo
{
	[Activity(Label = "AldeVo"
	 , MainLauncher = false
	 , Theme = "@style/Theme.AppCompat.Light.NoActionBar"
	 )]
	public class SalesKit : AppCompatActivity
    {
		/// <summary>
		/// Static, so it is shared by every instance of this activity: it points at the view of
		/// whichever SalesKit ran OnCreate last.
		/// </summary>
		public static WebView WebviewMain;
        readonly string[] permision = { Manifest.Permission.WriteExternalStorage,
                                       Manifest.Permission.ReadExternalStorage};

        /// <summary>
        /// Static, so any value placed here is shared across instances.
        /// </summary>
        protected static Android.Support.V4.Widget.SwipeRefreshLayout refreshLayout;
		LinearLayout refresher;
		WebViewClient webViewClient;

		BottomNavigationView bottomNavigation;
		Android.Support.V7.Widget.Toolbar toolbar;
		ISharedPreferencesEditor editor;
		ISharedPreferences prefs;
		string MemberID;
		FrameLayout fragment_container;
        private RepositorySqlTBConn repositorySqlTBConn;
        private ImageView imageview;
        private Button downloadBtn;

        /// <summary>
        /// Order matters here: SetContentView must run before any FindViewById, and
        /// SetSupportActionBar must run before SupportActionBar is used, because SupportActionBar
        /// stays null until a toolbar is installed.
        /// </summary>
        protected async override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// Create your application here
			SetContentView(Resource.Layout.SalesKit);
			prefs = PreferenceManager.GetDefaultSharedPreferences(this);
			editor = prefs.Edit();
			this.toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
			SetSupportActionBar(this.toolbar);
			SupportActionBar.Title = "Sales material";
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			SupportActionBar.SetDisplayShowHomeEnabled(true);
			refresher = FindViewById<LinearLayout>(Resource.Id.refresher);
            WebviewMain = FindViewById<WebView>(Resource.Id.web);
            // The client keeps this activity so that it can reach the download system service when
            // it intercepts PDF links.
            webViewClient = new MyWebViewClient(this);
            WebviewMain.SetWebViewClient(webViewClient);
            // Page scripts need JavaScript, and so does the blob-to-base64 script that
            // getBase64StringFromBlobUrl builds.
            WebviewMain.Settings.JavaScriptEnabled = true;
            WebviewMain.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
          
            // Starts the page load; the render and cache settings below are applied after this
            // call returns.
            WebviewMain.LoadUrl("https://portal.example/app/salesmaterial.aspx");
            // On KitKat (API 19) and later the view uses a hardware layer and skips the HTTP
            // cache, so every load goes to the network; older versions fall back to a software
            // layer.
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
            bottomNavigation = FindViewById<BottomNavigationView>(Resource.Id.bottomNavigation);
			BottomNavigationViewUtils.SetShiftMode(bottomNavigation, false, false);
            fragment_container = FindViewById<FrameLayout>(Resource.Id.fragment_container);
            // Hidden so that only the WebView and the bottom bar show.
            fragment_container.Visibility = ViewStates.Gone;

        }

        /// <summary>
        /// Queues a system download for the event's URL into the public Downloads folder under one
        /// fixed file name, so every download handled here aims at the same name. The toast only
        /// confirms that the request was queued, not that it finished.
        /// </summary>
        void MWebview_Download(object sender, DownloadEventArgs e)
        {
            Android.App.DownloadManager.Request request = new Android.App.DownloadManager.Request(Android.Net.Uri.Parse(e.Url));

            // Lets the media scanner index the finished file so that gallery and file apps can
            // list it.
            request.AllowScanningByMediaScanner();
            request.SetDestinationInExternalPublicDir(Android.OS.Environment.DirectoryDownloads, "CPPPrimer");
            ((Android.App.DownloadManager)GetSystemService(Context.DownloadService)).Enqueue(request);
            Toast.MakeText(ApplicationContext,"Downloading File",ToastLength.Long).Show();
        }


        /// <summary>
        /// Reloads the current page; SwipeRefresh_Refresh below does the same work.
        /// </summary>
        void RefreshLayout_Refresh(object sender, EventArgs e)
		{
			WebviewMain.Reload();

		}

		void SwipeRefresh_Refresh(object sender, EventArgs e)
		{
			WebviewMain.Reload();
		}
        /// <summary>
        /// Hands downloads started by the WebView to DownloadManager. It copies the WebView's
        /// cookies and user agent onto the request so the server sees the same session that loaded
        /// the page.
        /// </summary>
        public class MyDownloadListener : Java.Lang.Object, IDownloadListener
        {

            private readonly SalesKit context;
            string MemberID;
            public MyDownloadListener(SalesKit context)
            {
                this.context = context;
            }
            /// <summary>
            /// Builds a single request, names it from the response headers, sends it to the public
            /// Downloads folder and queues it; the file size passed in is not used.
            /// </summary>
            public void OnDownloadStart(string url, string userAgent, string contentDisposition, string mimetype,
                                        long contentLength)
            {
                //for downloading directly througn download manager
                Android.App.DownloadManager.Request request = new Android.App.DownloadManager.Request(Android.Net.Uri.Parse(url));
                // Uses the MIME type the server reported, so the stored file gets the matching
                // type.
                request.SetMimeType(mimetype);
                //------------------------COOKIE!!------------------------
                string cookies = CookieManager.Instance.GetCookie(url);
                // CookieManager holds the cookies of the WebView session, so resending them lets
                // downloads that need a login succeed.
                request.AddRequestHeader("cookie", cookies);
                //------------------------COOKIE!!------------------------
                request.AddRequestHeader("User-Agent", userAgent);
                request.SetDescription("Downloading file...");
                // GuessFileName takes the name from Content-Disposition first and then from the
                // URL path. For example, ".../files/report.pdf" with no disposition header gives
                // "report.pdf".
                request.SetTitle(URLUtil.GuessFileName(url, contentDisposition, mimetype));
                request.AllowScanningByMediaScanner();
                request.SetDestinationInExternalPublicDir(Android.OS.Environment.DirectoryDownloads,
                                                          URLUtil.GuessFileName(url, contentDisposition, mimetype));

                var filePath = (request.SetDestinationInExternalPublicDir(Android.OS.Environment.DirectoryDownloads,
                                                          URLUtil.GuessFileName(url, contentDisposition, mimetype))).ToString();
                System.Console.WriteLine("path is : " + filePath);
                // Uses the application context rather than the stored activity to get
                // DownloadManager.
                DownloadManager dm = (DownloadManager)Application.Context.GetSystemService(Context.DownloadService);
                dm.Enqueue(request);

            }
        }

        // JavascriptInterface
        private class MyJSInterface : Java.Lang.Object
        {

            SalesKit context;

            public MyJSInterface(SalesKit context)
            {
                this.context = context;
            }

            /// <summary>
            /// The JavascriptInterface and Export attributes expose this method to page script
            /// under this exact Java name. The script built by getBase64StringFromBlobUrl calls it
            /// by that name, so the two must stay in step.
            /// </summary>
            [Android.Webkit.JavascriptInterface]
            [Java.Interop.Export]
            public void getBase64FromBlobData(string base64Data, string fileName)
            {
                convertBase64StringToPdfAndStoreIt(base64Data, fileName);
            }


            /// <summary>
            /// Returns a javascript: URL to load into the WebView. The script fetches the blob with
            /// XHR, turns it into a data URL with FileReader, and passes that data and the given
            /// name to getBase64FromBlobData. A URL without "blob" gives a script that only logs.
            /// </summary>
            public static string getBase64StringFromBlobUrl(string blobUrl, string subStringfileNameUri)
            {
                // Contains matches "blob" anywhere in the string, not only in the scheme.
                if (blobUrl.Contains("blob"))
                {
                    return "javascript: var xhr = new XMLHttpRequest();" +
                            "xhr.open('GET','" + blobUrl + "', true);" +
                            "xhr.setRequestHeader('Content-type','application/pdf');" +
                            "xhr.responseType = 'blob';" +
                            "xhr.onload = function(e) {" +
                            "    if (this.status == 200) {" +
                            "        var blobPdf = this.response;" +
                            "        var reader = new FileReader();" +
                            "        reader.readAsDataURL(blobPdf);" +
                            "        reader.onloadend = function() {" +
                            "            var fileName = '" + subStringfileNameUri + "';" +
                            "            base64data = reader.result;" +
                            "            sometext.getBase64FromBlobData(base64data,fileName);" +
                            "        }" +
                            "    }" +
                            "};" +
                            "xhr.send();";

                }
                return "javascript: console.log('It is not a Blob URL');";
            }

            /// <summary>
            /// Strips the data-URL prefix, decodes the base64, writes the PDF under external
            /// storage and then posts a notification. For example, a fileName of "docs/quote" keeps
            /// only "quote" and becomes "quote_&lt;long date&gt;_.pdf". Every exception is caught
            /// and logged, so the JavaScript callback never sees a failure.
            /// </summary>
            private void convertBase64StringToPdfAndStoreIt(string base64PDf, string fileName)
            {
                try
                {
                    System.Console.WriteLine("Hello World");
                    CreateFolder();
                    DateTime thisDay = DateTime.Now;
                    string currDate = thisDay.ToLongDateString();
                    // Directory.CreateDirectory does nothing if the folder already exists, so
                    // repeated saves are fine.
                    Directory.CreateDirectory(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + "/Belnoria");
                    // The long date depends on the device culture, so saves on the same day with
                    // the same name write to the same path.
                    var myFilePath = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + "/Belnoria/" + System.IO.Path.GetFileName(fileName) + "_" + currDate + "_.pdf";
                    // Only the PDF data-URL prefix is removed; a blob of another type would keep
                    // its prefix. Flag 0 is Base64.Default.
                    var pdfAsBytes = Android.Util.Base64.Decode(base64PDf.Replace("data:application/pdf;base64,", ""), 0);
                    // Passing false turns off append mode, so an existing file with this name is
                    // overwritten.
                    var os = new Java.IO.FileOutputStream(myFilePath, false);


                    os.Write(pdfAsBytes);
                    os.Flush();

                    var txtFile = System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath.ToString(), "myfile.txt");
                    Intent notificationIntent = new Intent(context, typeof(MainActivity));
                    // CancelCurrent replaces any earlier pending intent with request code 0 for
                    // MainActivity, so a tap opens that activity.
                    PendingIntent contentIntent = PendingIntent.GetActivity(context, 0, notificationIntent, PendingIntentFlags.CancelCurrent);
                    if (myFilePath != null)

                    {
                        // AutoCancel removes the notification once it is tapped.
                        Notification notification = new NotificationCompat.Builder(context)
                       .SetContentTitle("Downloading ...")
                       .SetContentText("Downloading file in progress")
                       .SetContentIntent(contentIntent)
                       .SetLargeIcon(BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.sk_notification_icon))
                       .SetSmallIcon(Android.Resource.Drawable.StatSysDownload)
                       .SetPriority((int)NotificationPriority.High)
                       .SetAutoCancel(true).Build();

                        NotificationManager notificationManager = NotificationManager.FromContext(context);
                        // The fixed id means each save replaces the previous notification instead
                        // of adding another one.
                        notificationManager.Notify(1231, notification);
                    }
                    else

                        System.Console.WriteLine("Not downloading");
                }
                catch (System.Exception ex)
                {
                    // Failures are only written to the console; the user is not told.
                    System.Console.WriteLine(ex);


                }

            }

            public void CreateFolder()
            {
                Directory.CreateDirectory(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + "/NSKEPO");
            }


            public void OnDownloadFinish(string url, string userAgent, string contentDisposition, string mimetype,
                                        long contentLength)
            {

            }
        }

        /// <summary>
        /// Handles error and link events for the sales page and keeps this activity so that it can
        /// reach the download service.
        /// </summary>
        private class MyWebViewClient : WebViewClient
        {
            private readonly SalesKit context;
            private readonly object imgview;

            public MyWebViewClient(SalesKit context)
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
            /// This overload is called on API 23 and later. Only main-frame failures matter here;
            /// errors for images, scripts and other subresources return early. On a failure it
            /// shows a toast and hides the WebView, which stays hidden until something makes it
            /// visible again.
            /// </summary>
            public override void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error)
            {
                base.OnReceivedError(view, request, error);
                if (!request.IsForMainFrame) return;

                Toast.MakeText(view.Context, "Error 001", ToastLength.Long).Show();
                view.Visibility = ViewStates.Gone;

            }
            /// <summary>
            /// This older overload only defers to the base class, so on these calls the view stays
            /// visible.
            /// </summary>
            public override void OnReceivedError(WebView view, [GeneratedEnum] ClientError errorCode, string description, string failingUrl)
            {
                base.OnReceivedError(view, errorCode, description, failingUrl);


            }

            /// <summary>
            /// A link ending in ".pdf" is queued with DownloadManager and saved under its last path
            /// segment: ".../docs/brochure.pdf" becomes "brochure.pdf". The match is
            /// case-sensitive, so ".../brochure.pdf?v=2" is only loaded. In every case the URL is
            /// loaded in this WebView and true is returned, which tells the WebView the load has
            /// been handled.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                if (url.EndsWith(".pdf"))
                {

                    Android.Net.Uri source = Android.Net.Uri.Parse(url);

                    Android.App.DownloadManager.Request request = new Android.App.DownloadManager.Request(source);


                    request.AllowScanningByMediaScanner();


                    // Shows the system notification while downloading and keeps it after the
                    // download completes.
                    request.SetNotificationVisibility((Android.App.DownloadVisibility.VisibleNotifyCompleted));

                    request.SetDestinationInExternalPublicDir(Android.OS.Environment.DirectoryDownloads, source.LastPathSegment);

                    ((Android.App.DownloadManager)context.GetSystemService(Context.DownloadService)).Enqueue(request);
                }
                view.LoadUrl(url);
                return true;
            }
            public override void OnReceivedHttpError(WebView view, IWebResourceRequest request, WebResourceResponse errorResponse)
            {
                base.OnReceivedHttpError(view, request, errorResponse);


            }
        }
        /// <summary>
        /// Every menu item, including the up arrow, closes the activity without stepping back
        /// through page history.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
		{
			this.Finish();
			return true;
		}
	}
}
