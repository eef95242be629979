/*
 * Shows an agreement page in a WebView inside a title-less dialog and records the member's
 * acceptance. OnCreateView reads the agreement version and member code from the local agent
 * profile, loads the page and wires the Agree button. Once the checkbox is ticked, the click
 * handler hides the page, plays an animation and awaits AgreementUpdate, which sends a GET to the
 * signing service and maps the reply to true or false. Only on true is "MemberAgreed" saved and
 * the dialog dismissed, 800 ms later. On false the page comes back. OnResume shows the page and
 * hides the animation.
 */
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Com.Airbnb.Lottie;
using Newtonsoft.Json;
using aldevo;
using aldevo.Models;
using aldevo.Sqlite;

namespace aldevo.FragmentDialog
{
    public class AgrmntDialog : DialogFragment
    {

        /// <summary>
        /// Being static, the animation view is shared by every instance, and each OnCreateView
        /// replaces it with the newly inflated view.
        /// </summary>
        static LottieAnimationView animation_view;
        Button AgreeBtn;


        WebView webviewMain;
        MyWebViewClient webViewClient;
        string Agreement_Version, MemberCode;

        RepositorySqlTBConn repositorySqlTBConn;
        CheckBox AgreedCheck;
        ISharedPreferences prefs;
        ISharedPreferencesEditor editor;

        SignAgreementMdl Sign_AgreementMdl;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

        }
        /// <summary>
        /// RequestFeature has to be called before the dialog gets its content, so the title is
        /// removed here on the freshly created dialog.
        /// </summary>
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            Dialog dialog = base.OnCreateDialog(savedInstanceState);
            dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            return dialog;
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.agrmnt_dialog, container, false);


            repositorySqlTBConn = new RepositorySqlTBConn();
            prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);
            editor = prefs.Edit();

            // The profile's LastAgreementVersion and MemberCode are kept in fields and become the
            // two values sent to the server when the member agrees.
            MdlLogin mdlLogin = repositorySqlTBConn.GetAgentProfileInfo();
            Agreement_Version = mdlLogin.LastAgreementVersion.ToString();
            MemberCode = mdlLogin.MemberCode;


            AgreedCheck = view.FindViewById<CheckBox>(Resource.Id.AgreedCheck);
            webviewMain = view.FindViewById<WebView>(Resource.Id.webview);
            webViewClient = new MyWebViewClient(this);
            webviewMain.SetWebViewClient(webViewClient);
            webviewMain.Settings.JavaScriptEnabled = true;
            webviewMain.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
            webviewMain.LoadUrl("https://portal.example/app/agreement.aspx");

            // On KitKat and later, the page renders on a hardware layer with caching off, so each
            // opening fetches the agreement again. Older versions use a software layer.
            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
            {
                // chromium, enable hardware acceleration
                webviewMain.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
                webviewMain.SetLayerType(Android.Views.LayerType.Hardware, null);

                webviewMain.Settings.CacheMode = CacheModes.NoCache;

            }
            else
            {
                // older android version, disable hardware acceleration
                webviewMain.SetLayerType(Android.Views.LayerType.Software, null);
            }



            AgreeBtn = view.FindViewById<Button>(Resource.Id.AgreeBtn);
            AgreeBtn.Click += AgreeBtn_Click;

            animation_view = view.FindViewById<LottieAnimationView>(Resource.Id.animation_import);
            animation_view.SetAnimation("Logo/result_done_good_to_go.json");

            return view;
        }
        /// <summary>
        /// Reports a failed main-page load with a toast asking the user to check the connection,
        /// then hides the WebView. Failed sub-resources such as images or scripts are ignored, and
        /// the other overrides only call the base class.
        /// </summary>
        class MyWebViewClient : WebViewClient
        {
            readonly DialogFragment context;

            public MyWebViewClient(DialogFragment context)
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

            public override void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error)
            {
                base.OnReceivedError(view, request, error);
                // Only failures of the page itself pass this check. Errors in its images, scripts
                // or frames leave the view visible.
                if (!request.IsForMainFrame) return;
                Toast.MakeText(view.Context, "Error 001: Plese Check your internet connection", ToastLength.Long).Show();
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




        private async void AgreeBtn_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless the checkbox is ticked; otherwise the user gets a short
            // toast.
            if (AgreedCheck.Checked == true)
            {

                // The page is hidden and the animation started before the server call, so the
                // member sees progress while the request runs.
                webviewMain.Visibility = ViewStates.Gone;
                animation_view.Visibility = ViewStates.Visible;
                animation_view.SetAnimation("Logo/result_done_good_to_go.json");
                animation_view.Loop(false);
                animation_view.PlayAnimation();

                // A Handler created without a looper binds to the current thread, here the UI
                // thread. The delayed action therefore runs on the UI thread and may dismiss the
                // dialog.
                Handler handler = new Handler();
                Action myAction = () =>
                {
                    // The preference is written only inside this action, so a failed server call
                    // never marks the member as agreed.
                    editor.PutBoolean("MemberAgreed", true);
                    editor.Commit();
                    editor.Apply();
                    this.Dismiss();

                };

                // Marked agreed and dismissed only once the server has recorded the signing;
                // else the page comes back so the member can try again.
                if (await AgreementUpdate(Agreement_Version, MemberCode))
                {
                    // The 800 ms delay gives the animation time to play before the dialog closes.
                    handler.PostDelayed(myAction, 800);
                }
                else
                {
                    webviewMain.Visibility = ViewStates.Visible;
                    animation_view.Visibility = ViewStates.Gone;
                }


            }
            else
            {
                Toast.MakeText(this.Activity, "Please Check to Confirm", ToastLength.Short).Show();}






        }

        /// <summary>
        /// When the dialog comes back to the foreground, it always returns to the page view, even
        /// if the animation was showing.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            webviewMain.Visibility = ViewStates.Visible;
            animation_view.Visibility = ViewStates.Gone;
        }


        /// <summary>
        /// Sends the version and member code as query parameters and turns the reply into a bool. A
        /// 200 reply whose JSON has Success true returns true. Error true returns false. Neither
        /// flag set also returns true. An empty body, another status, a WebException or bad JSON
        /// shows a toast and returns false. Other exception types are not caught and reach the
        /// awaiting click handler.
        /// </summary>
        public async Task<bool> AgreementUpdate(string Agreement_Version, string MemberCode)
        {
            // Taken before the request: a dialog closed meanwhile no longer has its activity.
            var activity = this.Activity;
            var request = (HttpWebRequest)WebRequest.Create(MainActivity_MVVM.URLSource.Api("https://portal.example/app_ws/api/Agreement/SignAgreement?AgreementVersion=" + Agreement_Version + "&AgentCode=" + MemberCode + ""));
            request.ContentType = "text/html";
            request.Method = "GET";
            // Timeout is in milliseconds: 5,000,000 ms is about 83 minutes.
            request.Timeout = 5000000;


            try
            {
                using (var response = await request.GetResponseAsync() as HttpWebResponse)
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        var reader = new StreamReader(response.GetResponseStream());
                        var responsetext = reader.ReadToEnd();
                        // The body is parsed before the empty check. An empty body yields a null
                        // model, but the check below returns false before the model is read.
                        Sign_AgreementMdl = JsonConvert.DeserializeObject<SignAgreementMdl>(responsetext);

                        if (!string.IsNullOrWhiteSpace(responsetext))
                        {
                            // Success takes priority over Error if both are set. A reply with
                            // neither flag set counts as signed.
                            if (Sign_AgreementMdl.Success == true)
                            {

                                return true;


                            }
                            else if (Sign_AgreementMdl.Error == true)

                            {

                                return false;
                            }
                            else
                            {

                                return true;
                            }


                        }
                        else
                        {

                            Toast.MakeText(activity, "failed, Please try again", ToastLength.Short).Show();
                            return false;
                        }
                    }
                    else if (response.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        Android.Widget.Toast.MakeText(activity, "Connection Timeout: LG01", ToastLength.Short).Show();
                        return false;
                    }
                    else
                    {
                        Toast.MakeText(activity, "Connection Timeout: LG02" + response.StatusCode, ToastLength.Short).Show();
                        return false;
                    }
                }

            }
            catch (WebException ex)
            {

                // The LG03 toast is shown for any WebException, including a failed connection or a
                // non-success status reported that way.
                Toast.MakeText(activity, "Connection Timeout LG03", ToastLength.Short).Show();
                return false;
            }
            catch (JsonException ex)
            {

                Toast.MakeText(activity, "failed, Please try again", ToastLength.Short).Show();
                return false;
            }


        }
    }







}
