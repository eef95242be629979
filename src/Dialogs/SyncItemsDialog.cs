/*
 * Downloads the current agent's serial numbers from a web API and stores them locally before
 * opening the point-of-sale tabs. The dialog opens with a looping disconnected-cloud animation.
 * View Items switches to a cloud animation and awaits DownloadAgentSerialNumbers for
 * LoginMainPage.AgentsSellerBuyer.AgentSeller. That method sets the shared AgentHasItems flag to
 * true only when the server reports existing items and the local insert succeeds; the dialog then
 * closes and PosTabHost starts. Each failure branch it handles sets the flag to false and restores
 * the disconnected animation.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Com.Airbnb.Lottie;
using Newtonsoft.Json;
using aldevo.Models;
using aldevo.Pos;
using aldevo.Sqlite;

namespace aldevo.Dialogs
{
    /// <summary>
    /// Dialog for Quick improvement Instant access in actions
    /// </summary>
    [Activity(Label = "Dialog Async", Theme = "@style/Theme.AppCompat.transparents")]
    public class SyncItemsDialog : DialogFragment
    {
        /// <summary>
        /// Used only to insert the downloaded serial list after the server reports that items
        /// exist.
        /// </summary>
        private RepositorySqlTBConn repositorySqlTBConn;
        /// <summary>
        /// Static: shared by every SyncItemsDialog, so the download method drives whichever view
        /// the most recent OnCreateView bound.
        /// </summary>
        private static LottieAnimationView animation_view;
        private Button ViewItemsBtn;
        private ImageView CloseImgbtn;
        private bool doneloading = true;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var dialog = base.OnCreateDialog(savedInstanceState);
            dialog.Window.RequestFeature(WindowFeatures.NoTitle);

            return dialog;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            View view = inflater.Inflate(Resource.Layout.SyncItemsLayout, container, false);

            repositorySqlTBConn = new RepositorySqlTBConn();


            view.SetBackgroundDrawable(new Android.Graphics.Drawables.ColorDrawable(Color.Transparent));

            //Animation
            animation_view = (LottieAnimationView)view.FindViewById(Resource.Id.animation_view);
            // Shown while nothing has been downloaded; every failure branch of the download
            // restores this same asset.
            animation_view.SetAnimation("Logo/cloud_disconnection.json");
            animation_view.Loop(true);
            animation_view.PlayAnimation();
            animation_view.SoundEffectsEnabled = true;
            animation_view.PlaySoundEffect(SoundEffects.Click);

            CloseImgbtn = (ImageView)view.FindViewById(Resource.Id.btnClose);
            CloseImgbtn.Click += CloseImgbtn_Click;

            ViewItemsBtn = (Button)view.FindViewById(Resource.Id.ViewItemsBtn);
            ViewItemsBtn.Click += ViewItemsBtn_Click;

            return view;
        }

        /// <summary>
        /// async void handler: the string the download returns is discarded, and exceptions other
        /// than WebException or JsonException are not caught on this path.
        /// </summary>
        private async void ViewItemsBtn_Click(object sender, EventArgs e)
        {

            // Switches to the cloud animation before the request starts, so it plays for as long
            // as the request takes.
            animation_view.SetAnimation("Logo/cloud.json");
            animation_view.Loop(true);
            animation_view.PlayAnimation();

            await DownloadAgentSerialNumbers(LoginMainPage.AgentsSellerBuyer.AgentSeller);

        }

        private void CloseImgbtn_Click(object sender, EventArgs e)
        {
            Dismiss();
        }

        public async Task<string> DownloadAgentSerialNumbers(string AgentCode)
        {

            // The agent code is URL-escaped into the query string, and a null code becomes an
            // empty AgentCode value; the URL passes through URLSource.Api before the Uri is built.
            var httpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(new Uri(MainActivity_MVVM.URLSource.Api("https://app.example/Api/ProductSerial/LoadAgentCurrentSerial?AgentCode=" + Uri.EscapeDataString(AgentCode ?? string.Empty))));
            httpWebRequest.ContentType = "text/html";
            httpWebRequest.Method = "GET";
            httpWebRequest.Timeout = 5000; //Setting the time out period to 5 seconds

            try
            {
                using (var response = await httpWebRequest.GetResponseAsync() as System.Net.HttpWebResponse)
                {

                    // Only a 200 reads the body. The other statuses return the enum name as the
                    // result, for example "GatewayTimeout".
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        // ReadToEnd reads the whole body into one string; StreamReader decodes it
                        // as UTF-8 unless a byte order mark says otherwise.
                        var streamReader = new System.IO.StreamReader(response.GetResponseStream());
                        var responseBody = streamReader.ReadToEnd();

                        // Deserialized before the emptiness check; an empty body yields null, and
                        // that check runs first so data is not dereferenced.
                        MdlSerialProductData data = JsonConvert.DeserializeObject<MdlSerialProductData>(responseBody);

                        if (string.IsNullOrWhiteSpace(responseBody))
                        {
                            LoginMainPage.AgentsSellerBuyer.AgentHasItems = false;
                            animation_view.SetAnimation("Logo/cloud_disconnection.json");
                            animation_view.Loop(true);
                            animation_view.PlayAnimation();
                            // The result joins the status name and the message, for example
                            // "OKResponse contained an empty body...".
                            return response.StatusCode + "Response contained an empty body...";
                        }
                        else if (data.Error == true)
                        {

                            // The server reported an error: a toast is shown, the flag is set to
                            // false, nothing is stored, and the raw body is still returned below.
                            Toast.MakeText(this.Activity, "Faild to Download data..", ToastLength.Short).Show();
                            LoginMainPage.AgentsSellerBuyer.AgentHasItems = false;
                            animation_view.SetAnimation("Logo/cloud_disconnection.json");
                            animation_view.Loop(true);
                            animation_view.PlayAnimation();
                        }
                        else if (data.Existed == true)
                        {
                            try
                            {
                                // If the insert throws, the catch below keeps the flag false and
                                // the dialog open instead of navigating.
                                repositorySqlTBConn.InsertAllSerailNumbers(data.lst);
                                LoginMainPage.AgentsSellerBuyer.AgentHasItems = true;
                                // The dialog is dismissed before the intent is built from
                                // this.Activity, and PosTabHost is then started through the
                                // fragment.
                                Dismiss();

                                Android.Content.Intent intent = new Android.Content.Intent(this.Activity, typeof(PosTabHost));
                                StartActivity(intent);
                            }
                            catch (Exception)
                            {

                                Toast.MakeText(this.Activity, "Error B1:", ToastLength.Short).Show();

                                LoginMainPage.AgentsSellerBuyer.AgentHasItems = false;
                                animation_view.SetAnimation("Logo/cloud_disconnection.json");
                                animation_view.Loop(true);
                                animation_view.PlayAnimation();
                            }

                        }
                        else if (data.Existed == false)
                        {
                            // The server answered but reported no items for this agent, so nothing
                            // is stored.
                            Toast.MakeText(this.Activity, "Error B2: No Items for this agent", ToastLength.Short).Show();

                            LoginMainPage.AgentsSellerBuyer.AgentHasItems = false;
                            animation_view.SetAnimation("Logo/cloud_disconnection.json");
                            animation_view.Loop(true);
                            animation_view.PlayAnimation();
                        }

                        // For each handled 200 outcome except an empty body, the raw JSON text is
                        // the return value.
                        return responseBody;
                    }
                    else if (response.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        Toast.MakeText(this.Activity, "Connection Timeout: B2", ToastLength.Short).Show();

                        LoginMainPage.AgentsSellerBuyer.AgentHasItems = false;
                        animation_view.SetAnimation("Logo/cloud_disconnection.json");
                        animation_view.Loop(true);
                        animation_view.PlayAnimation();
                        return response.StatusCode.ToString();
                    }
                    else if (response.StatusCode == HttpStatusCode.GatewayTimeout)
                    {
                        Toast.MakeText(this.Activity, "Connection Timeout: B3" + response.StatusCode.ToString(), ToastLength.Short).Show();

                        LoginMainPage.AgentsSellerBuyer.AgentHasItems = false;
                        animation_view.SetAnimation("Logo/cloud_disconnection.json");
                        animation_view.Loop(true);
                        animation_view.PlayAnimation();

                        return response.StatusCode.ToString();
                    }
                    else
                    {
                        LoginMainPage.AgentsSellerBuyer.AgentHasItems = false;
                        animation_view.SetAnimation("Logo/cloud_disconnection.json");
                        animation_view.Loop(true);
                        animation_view.PlayAnimation();
                        return response.StatusCode.ToString();
                    }
                }
            }
            catch (Exception e) when (e is WebException || e is JsonException)
            {
                // Only WebException, which covers connection failures, timeouts and the error
                // statuses HttpWebRequest raises, and JsonException, for a malformed body, end
                // here. The full exception text is returned.
                Toast.MakeText(this.Activity, "Connection Timeout V4", ToastLength.Short).Show();

                LoginMainPage.AgentsSellerBuyer.AgentHasItems = false;
                animation_view.SetAnimation("Logo/cloud_disconnection.json");
                animation_view.Loop(true);
                animation_view.PlayAnimation();
                return e.ToString();
            }
        }
    }
}
