/*
 * Runs the launcher screen where a user enters an activation code, posts it to a remote activation
 * endpoint, and moves on to LoginMainPage based on the flags in the returned MdlActivation.
 * OnCreate binds the views, plays an intro animation and starts a Google API client whose
 * connection callbacks are this activity. OnResume asks for permissions and then calls
 * checkCredentials, which skips straight to login when a code is already stored. The button
 * handler checks the input and connectivity, then CheckVerificationCode calls GetResponseString.
 * On success, after a 700 ms delay, it writes "Activation_codes", "Activated" and "FirstTimeLogin"
 * to the default shared preferences and starts LoginMainPage. The results travel through the
 * shared mdlActivation field, the prefs and editor fields, and the private SerialNo1…GPS_Long1
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using aldevo.Models;
using Android.Support.V4.Content;
using Android;
using System.Net;
using Android.Net;
using Android.Preferences;
using System.Net.Http;
using Newtonsoft.Json;
using Android.Provider;
using Android.Graphics;
using Android.Telephony;
using Java.Net;
using System.IO;
using Com.Airbnb.Lottie;
using Android.Gms.Location;
using Android.Gms.Common.Apis;
using Android.Gms.Common;
using Android.Locations;
using Plugin.Connectivity;
using static Android.Provider.Settings;
using static aldevo.LoginMainPage.URLSource1;
using Task = System.Threading.Tasks.Task;
using static aldevo.MainActivity_MVVM.URLSource;

namespace aldevo
{
    /// <summary>
    /// NoHistory means Android drops this activity from the back stack once another activity is
    /// started from it, so pressing back from LoginMainPage does not return here.
    /// </summary>
    [Android.App.Activity(Label = "AldeVo", MainLauncher = true, Theme = "@style/AppTheme", NoHistory = true)]
    public class Activation : AppCompatActivity, ActivityCompat.IOnRequestPermissionsResultCallback, Android.Gms.Location.ILocationListener, GoogleApiClient.IConnectionCallbacks, GoogleApiClient.IOnConnectionFailedListener
    {
        /// <summary>
        /// Despite the field name, these are the two storage permissions; OnResume requests them
        /// with request code 1.
        /// </summary>
        private readonly string[] PermissionsLocation =
        {
            Manifest.Permission.WriteExternalStorage,
            Manifest.Permission.ReadExternalStorage
        };

        /// <summary>
        /// Static and shared by every instance: getMacAddress writes it and ConnectUser reads it,
        /// so ConnectUser sends null until getMacAddress has run at least once.
        /// </summary>
        private static string MacAddress;
        private EditText ActivationEdit;
        private Button ActivationBtn;
        private TextInputLayout Activation_layout;
        private TextView animationTxtV;
        /// <summary>
        /// Both Lottie views are static, so each new OnCreate reassigns them to the newest
        /// activity's views.
        /// </summary>
        private static LottieAnimationView animation_view;
        private static LottieAnimationView animation_view_Done;

        private RelativeLayout MAinRelative;
        private View rootView;

        public static string userSessionPref = "userPrefs";
        private ISharedPreferences prefs;
        private ISharedPreferencesEditor editor;
        public static string User_Code = "userCode";
        string PostURL = "http://activation-service.example/Service_ws/Api/Agent/Activation?";
        string PostURL1 = "http://activation-service.example/Service_ws/Api/Agent/Activation?SerialNo=18431287&VerionCode=2&MacAddress=123&GPS_Lat=123&GPS_Long=456";

        string CurrentLatitudes;
        string CurrentLongitudes;
        MdlActivation mdlActivation;
        string APKNumber;
        LocationManager locMgr;
        GoogleApiClient apiClient;
        LocationRequest locRequest;

        /// <summary>
        /// Request body DTO serialized with Newtonsoft; the property names, spelled as written,
        /// become the JSON keys that PostToUpdateSMS and ConnectUser send.
        /// </summary>
        public class VerifyAgent
        {
            public string SerialNo { get; set; }
            public string VerionCode { get; set; }
            public string MacAddress { get; set; }
            public string GPS_Lat { get; set; }
            public string GPS_Long { get; set; }
        }
        /// <summary>
        /// SetContentView must come before every FindViewById below, otherwise the lookups return
        /// null and the later property accesses throw.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activation);
            // your location manager initialization
            if (GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this) == ConnectionResult.Success)
            {
                // The activity is passed as context, connection callbacks and failure listener, so
                // OnConnected, OnConnectionSuspended and OnConnectionFailed below are invoked by
                // this client.
                apiClient = new GoogleApiClient.Builder(this, this, this).AddApi(LocationServices.API).Build();

                // Intervals are in milliseconds: updates every 10 s, never faster than every 5 s,
                // at high accuracy.
                locRequest = new LocationRequest().SetInterval(10000)
                    .SetFastestInterval(5000).SetPriority(LocationRequest.PriorityHighAccuracy);

                if (!apiClient.IsConnected)
                {
                    apiClient.Connect();
                }
            }

            // The version code comes from a string resource and is later copied into VerionCode1
            // by CheckVerificationCode.
            APKNumber = Resources.GetString(Resource.String.Activation_VersionCode);
            ActivationEdit = FindViewById<EditText>(Resource.Id.ActivationEdit);
            ActivationBtn = (Android.Widget.Button)FindViewById(Resource.Id.Btn_ActivationCode);
            ActivationBtn.Click += ActivationBtn_Click;
            MAinRelative = FindViewById<RelativeLayout>(Resource.Id.main_Rlayout_activation);

            animation_view_Done = FindViewById<LottieAnimationView>(Resource.Id.animation_view_Done);
            // The result animation stays hidden until CheckVerificationCode shows it in place of
            // the main layout.
            animation_view_Done.Visibility = ViewStates.Gone;
            animationTxtV = FindViewById<TextView>(Resource.Id.animationTxtV);

            animation_view = FindViewById<LottieAnimationView>(Resource.Id.animation_view);
            // The intro animation plays once because looping is turned off before PlayAnimation.
            animation_view.SetAnimation("Logo/phone_anim2.json");
            animation_view.Loop(false);
            animation_view.PlayAnimation();
            animation_view.SoundEffectsEnabled = true;
            animation_view.PlaySoundEffect(SoundEffects.Click);

            Activation_layout = FindViewById<TextInputLayout>(Resource.Id.Activation_layout);
        }

        protected override void OnPause()
        {
            base.OnPause();
        }
        /// <summary>
        /// Runs on every resume, so the permission prompt and the stored-code check both repeat
        /// each time the screen comes back.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            // When ZXing reports that permissions are missing, both ZXing's own request and the
            // explicit storage request (code 1) are issued.
            if (ZXing.Net.Mobile.Android.PermissionsHandler.NeedsPermissionRequest(this))
            {
                ZXing.Net.Mobile.Android.PermissionsHandler.RequestPermissionsAsync(this);
                ActivityCompat.RequestPermissions(this, PermissionsLocation, 1);
            }
            checkCredentials();
        }
        /// <summary>
        /// Reads "Activation_codes" from the default preferences, with "" as the default. Any
        /// non-empty stored code starts LoginMainPage, so a missing key keeps the user on this
        /// screen.
        /// </summary>
        public void checkCredentials()
        {
            prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            if (!(prefs.GetString("Activation_codes", "").Equals("")))
            {
                var mainPageIntent = new Intent(this, typeof(LoginMainPage));
                this.StartActivity(mainPageIntent);
            }
        }
        /// <summary>
        /// Validation runs before the connectivity check, so the error state on the input is
        /// updated even when offline. When offline, only the connection dialog is shown, whatever
        /// the input was.
        /// </summary>
        private async void ActivationBtn_Click(object sender, EventArgs e)
        {
            bool Validating_ActivationEdit = ValidattActivationEdit();
            if ((CrossConnectivity.Current.IsConnected == true))
            {
                if (Validating_ActivationEdit == true)
                {
                    // The await resumes on the UI thread, which is why CheckVerificationCode can
                    // touch views after its network call.
                    await CheckVerificationCode();
                }
                else
                {
                    Activation_layout.Error = "Activation Code is required.";
                }
            }
            else
            {
                CheckInternetCon();
            }
        }
        /// <summary>
        /// Shows a one-button alert whose OK handler only hides it; nothing retries automatically.
        /// </summary>
        protected void CheckInternetCon()
        {
            Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);
            Android.App.AlertDialog aleartdialog = builder.Create();
            aleartdialog.SetTitle("Connection error");
            aleartdialog.SetIcon(Resource.Drawable.icon_x);
            aleartdialog.SetMessage("Please Check your internet connection");
            aleartdialog.SetButton2("OK", (s, ev) =>
            {
                aleartdialog.Hide();
            });
            aleartdialog.Show();
        }
        /// <summary>
        /// Whitespace-only input counts as empty. The error flag on the layout is switched on or
        /// off to match, and the result tells the caller whether to proceed.
        /// </summary>
        private bool ValidattActivationEdit()
        {
            if (string.IsNullOrWhiteSpace(ActivationEdit.Text))
            {
                Activation_layout.ErrorEnabled = (true);
                Activation_layout.Error = "Activation Code is required.";
                return false;
            }
            else
            {
                Activation_layout.ErrorEnabled = (false);
                return true;
            }
        }
        /// <summary>
        /// Decision tree over the response. With Error set, nothing happens. With Existed false, a
        /// toast is shown. With ActivatedBefore true, an "already activated" screen follows and
        /// FirstTimeLogin is stored as false. With ActivatedBefore false, a valid APK and both
        /// success flags, a success screen follows and FirstTimeLogin is stored as true. With an
        /// invalid APK, the update dialog opens. A valid APK where either success flag is false
        /// leaves the screen unchanged.
        /// </summary>
        public async Task CheckVerificationCode()
        {
            prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            editor = prefs.Edit();
            // Only SerialNo1 reaches the request below; the version and MAC values are stored on
            // the properties but not passed to GetResponseString.
            SerialNo1 = ActivationEdit.Text;
            VerionCode1 = APKNumber;
            // getMacAddress also resets and sets the static MacAddress field as a side effect.
            MacAddress1 = getMacAddress();

            // GetResponseString also assigns the mdlActivation field itself; the assignment here
            // stores the same object again.
            mdlActivation = await GetResponseString(SerialNo1);
            if (!mdlActivation.Error)
            {
                if (mdlActivation.Existed)
                {
                    if ((mdlActivation.ActivatedBefore == true))
                    {
                        MAinRelative.Visibility = ViewStates.Gone;
                        animation_view_Done.Visibility = ViewStates.Visible;
                        animation_view_Done.SetAnimation("Logo/smile.json");
                        // Tints the smile animation with a fixed purple through the SrcAtop
                        // filter, so only the animation's drawn pixels are recolored.
                        animation_view_Done.AddColorFilter(new PorterDuffColorFilter(Color.ParseColor("#581A7E"), PorterDuff.Mode.SrcAtop));
                        animation_view_Done.Loop(false);
                        animation_view_Done.PlayAnimation();
                        animation_view_Done.SoundEffectsEnabled = true;
                        animation_view_Done.PlaySoundEffect(SoundEffects.Click);
                        animationTxtV.Visibility = ViewStates.Visible;

                        animationTxtV.Text = "Your account is already activated";
                        // A Handler created on the UI thread posts the action to that thread's
                        // looper. The 700 ms delay leaves the result animation on screen before
                        // the preferences are saved and login starts.
                        Handler mHandler = new Handler();
                        Action myAction = () =>
                        {
                            var MainPage = new Intent(this, typeof(LoginMainPage));
                            // ActivationEdit.Text is read when the delayed action runs, not when
                            // the response arrived.
                            editor.PutString("Activation_codes", ActivationEdit.Text);
                            editor.PutBoolean("Activated", true);
                            // An already activated account is stored with FirstTimeLogin false;
                            // the fresh-activation branch below stores true. This flag is the only
                            // difference between the two saved states.
                            editor.PutBoolean("FirstTimeLogin", false);
                            editor.Commit();
                            this.StartActivity(MainPage);
                        };
                        mHandler.PostDelayed(myAction, 700);
                    }
                    else if ((mdlActivation.ActivatedBefore == false))
                    {
                        if (mdlActivation.ValidApk)
                        {
                            if (mdlActivation.FirstSectionSuccess && mdlActivation.SecondPartSuccess)
                            {
                                if (!(mdlActivation.EmailSendSuccess))
                                {
                                    // A failed email is reported with a toast only; activation
                                    // still proceeds to the success screen.
                                    Toast.MakeText(this, "Error AC001: Email not sent", ToastLength.Short).Show();
                                }
                                MAinRelative.Visibility = ViewStates.Gone;
                                animation_view_Done.Visibility = ViewStates.Visible;
                                animation_view_Done.SetAnimation("Logo/simple_done_purple.json");
                                animation_view_Done.Loop(false);
                                animation_view_Done.PlayAnimation();
                                animation_view_Done.SoundEffectsEnabled = true;
                                animation_view_Done.PlaySoundEffect(SoundEffects.Click);
                                animationTxtV.Visibility = ViewStates.Visible;
                                animationTxtV.Text = "Your account has been successfully activated ";
                                Handler mHandler = new Handler();
                                Action myAction = () =>
                                {
                                    var MainPage = new Intent(this, typeof(LoginMainPage));
                                    // The lambda fetches the preferences and editor again and
                                    // overwrites the shared fields before writing.
                                    prefs = PreferenceManager.GetDefaultSharedPreferences(this);
                                    editor = prefs.Edit();
                                    editor.PutString("Activation_codes", ActivationEdit.Text);
                                    editor.PutBoolean("Activated", true);
                                    editor.PutBoolean("FirstTimeLogin", true);
                                    editor.Commit();
                                    this.StartActivity(MainPage);
                                };
                                mHandler.PostDelayed(myAction, 700);
                            }
                        }
                        else if (!(mdlActivation.ValidApk))
                        {
                            // LastApkUrl from the response is handed straight to the dialog, which
                            // opens it when the user taps the button.
                            UpdateVersionDialog(mdlActivation.LastApkUrl);
                        }
                    }
                }
                else
                {
                    // The status text view is made visible here but its text is not changed; the
                    // message appears only in the toast.
                    animationTxtV.Visibility = ViewStates.Visible;
                    Toast.MakeText(this, "Please check your Activation code and serial number", ToastLength.Short).Show();

                }
            }
        }
        //Post Method
        private string SerialNo1 { get; set; }
        private string VerionCode1 { get; set; }
        private string MacAddress1 { get; set; }
        private string GPS_Lat1 { get; set; }
        private string GPS_Long1 { get; set; }
        /// <summary>
        /// The JSON body carries every argument. In the URL, only SerialNo comes from an argument
        /// and the other query values are literal constants, so the remaining arguments reach the
        /// server only through the body.
        /// </summary>
        public async Task<MdlActivation> PostToUpdateSMS(string SerialNo, string VerionCode, string MacAddress, string GPS_Lat, string GPS_Long)
        {
            var pairs = new VerifyAgent() { SerialNo = SerialNo, VerionCode = VerionCode, MacAddress = MacAddress, GPS_Lat = GPS_Lat, GPS_Long = GPS_Long };
            String URL = "http://activation-service.example/Service_ws/Api/Agent/Activation?"
            + "SerialNo=" + SerialNo
            + "&VerionCode=2" + "&MacAddress=123" + "&GPS_Lat=123" + "&GPS_Long=456";

            string output;
            using (var client = new HttpClient())
            {
                // The URL passes through Api before posting; the response body is deserialized
                // into MdlActivation and returned without a status-code check.
                var response = await client.PostAsync(Api(URL), new StringContent(JsonConvert.SerializeObject(pairs), Encoding.UTF8, "application/json"));
                output = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<MdlActivation>(output);
            }
        }

        /// <summary>
        /// Same endpoint as PostToUpdateSMS, but sent as an explicit POST request message. The body
        /// carries SerialNo and the static MacAddress field, with the other fields empty.
        /// </summary>
        public async Task<MdlActivation> ConnectUser(string SerialNo)
        {

            string myJsonString = JsonConvert.SerializeObject(new VerifyAgent() { SerialNo = SerialNo, VerionCode = "", MacAddress = MacAddress, GPS_Lat = "", GPS_Long = "" });
            using (var client = new HttpClient())
            {
                var httpContent = new StringContent(myJsonString, Encoding.UTF8, "application/json");
                String URL = "http://activation-service.example/Service_ws/Api/Agent/Activation?"
               + "SerialNo=" + SerialNo
               + "&VerionCode=2" + "&MacAddress=123" + "&GPS_Lat=123" + "&GPS_Long=456";
                var request = new HttpRequestMessage()
                {
                    RequestUri = new System.Uri(Api(URL)),
                    Method = HttpMethod.Post,
                    Content = httpContent

                };

                var response = await client.SendAsync(request);
                // Reads the body synchronously with Result after the send has completed, then
                // stores the parsed object in the shared field as well as returning it.
                string responseContent = response.Content.ReadAsStringAsync().Result;
                mdlActivation = JsonConvert.DeserializeObject<MdlActivation>(responseContent);
                return mdlActivation;
            }


        }

        /// <summary>
        /// The request path CheckVerificationCode uses. SerialNo goes both into the query string
        /// and into a form-urlencoded body with the single key "SerialNo".
        /// </summary>
        private async Task<MdlActivation> GetResponseString(string SerialNo)
        {

            var httpClient = new HttpClient();
            String URL = "http://activation-service.example/Service_ws/Api/Agent/Activation?SerialNo=" + SerialNo
            + "&VerionCode=2" + "&MacAddress=123" + "&GPS_Lat=123" + "&GPS_Long=456";
            var requestContent = new Dictionary<string, string>()
            {
               { "SerialNo",SerialNo }
            };
            var response = await httpClient.PostAsync(Api(URL), new FormUrlEncodedContent(requestContent));
            var json = await response.Content.ReadAsStringAsync();
            // Stores the parsed response in the shared mdlActivation field and returns the same
            // reference.
            mdlActivation = JsonConvert.DeserializeObject<MdlActivation>(json);
            return mdlActivation;
        }
        /// <summary>
        /// A non-cancelable alert whose only button repeats the input check and, when the input is
        /// valid, reruns CheckVerificationCode.
        /// </summary>
        protected void RetryDialog()
        {
            Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);
            Android.App.AlertDialog aleartdialog = builder.Create();
            aleartdialog.SetTitle("Error!");
            aleartdialog.SetCancelable(false);
            aleartdialog.SetIcon(Resource.Drawable.ic_bar_);
            aleartdialog.SetMessage("Something went wrong, Please try Again.");
            aleartdialog.SetButton("Try Again", async (aa, exa) =>
            {
                if (string.IsNullOrWhiteSpace(ActivationEdit.Text))
                {
                    Activation_layout.ErrorEnabled = (true);
                    Activation_layout.Error = "Activation Code is required.";
                }
                else
                {
                    Activation_layout.ErrorEnabled = (false);
                    await CheckVerificationCode();
                }
                // The dialog hides only after the awaited verification finishes, or immediately
                // when the input was empty.
                aleartdialog.Hide();
            });
            aleartdialog.Show();

        }

        /// <summary>
        /// Non-cancelable, so tapping Update Now is the only way to close it. It opens the given
        /// URL with ACTION_VIEW, leaving the system to choose the app that handles it.
        /// </summary>
        protected void UpdateVersionDialog(string url)
        {
            Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);
            Android.App.AlertDialog aleartdialog = builder.Create();
            aleartdialog.SetTitle("Error!");
            aleartdialog.SetCancelable(false);
            aleartdialog.SetIcon(Resource.Drawable.ic_bar_);
            aleartdialog.SetMessage("You need to update your app version before start using aldevo");
            aleartdialog.SetButton("Update Now", (aa, exa) =>
            {
                Android.Net.Uri uri = Android.Net.Uri.Parse(url);
                Intent intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
                aleartdialog.Hide();
            });
            aleartdialog.Show();

        }

        /// <summary>
        /// Synchronous GET with a 5000 ms timeout. It returns the raw JSON body on OK, a status
        /// string on other codes, or the exception text, and it shows toasts along the way.
        /// </summary>
        public string ActivationRequest(string AgentCode)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(Api("https://agent-portal.example/agent_ws/Api/ProductSerial/LoadAgentCurrentSerial?AgentCode=" + AgentCode)));
            request.ContentType = "text/html";
            request.Method = "GET";
            request.Timeout = 5000;

            try
            {
                using (HttpWebResponse httpWebResponse = request.GetResponse() as HttpWebResponse)
                {
                    if (httpWebResponse.StatusCode == HttpStatusCode.OK)
                    {
                        string s = new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd();
                        // The body is deserialized before the empty check, so an empty body gives
                        // a null object and returns through the empty-body branch before newJson
                        // is read.
                        var newJson = JsonConvert.DeserializeObject<MdlSerialProductData>(s);
                        if (String.IsNullOrWhiteSpace(s))
                            return httpWebResponse.StatusCode + "Response contained an empty body...";
                        else
                        {
                            if ((newJson.Error == true))
                            {
                                Toast.MakeText(this, "Faild to Download data..", ToastLength.Short).Show();
                            }
                            else
                            {
                                if ((newJson.Existed == true))
                                {

                                    // The "Error B1" toast appears only if reading lst throws; the
                                    // value itself is not used.
                                    try
                                    {
                                        var ff = newJson.lst;
                                    }
                                    catch (Exception ex)
                                    {
                                        Toast.MakeText(this, "Error B1:", ToastLength.Short).Show();
                                    }
                                }
                            }
                            return s;
                        }

                    }
                    else if (httpWebResponse.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: B2", ToastLength.Short).Show();
                        return httpWebResponse.StatusCode.ToString();
                    }
                    else if (httpWebResponse.StatusCode == HttpStatusCode.GatewayTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: B3" + httpWebResponse.StatusCode, ToastLength.Short).Show();
                        return httpWebResponse.StatusCode.ToString();
                    }
                    else
                        return httpWebResponse.StatusCode.ToString();
                }
            }

            catch (WebException e)
            {
                Toast.MakeText(this, "Connection Timeout V4", ToastLength.Short).Show();
                return e.ToString();
            }
        }
        /// <summary>
        /// Formats the hardware address of the first interface whose name contains "wlan0". If no
        /// such interface has an address, it returns the fixed fallback string while the static
        /// field stays empty.
        /// </summary>
        public static string getMacAddress()
        {
            MacAddress = String.Empty;
            foreach (var item in Java.Util.Collections.List(Java.Net.NetworkInterface.NetworkInterfaces))
            {
                if ((item as NetworkInterface).Name.Contains("wlan0"))
                {
                    byte[] macBytes = (item as NetworkInterface).GetHardwareAddress();

                    if (macBytes != null)
                    {

                        StringBuilder res1 = new StringBuilder();

                        foreach (byte b in macBytes)
                        {

                            string multibleStrings = String.Empty;
                            // X2 yields two uppercase hex digits per byte, so byte 0x0A becomes
                            // "0A:".
                            multibleStrings = (b & 0xFF).ToString("X2") + ":";


                            if ((multibleStrings.Length == 1))
                            {
                                multibleStrings.Insert(0, "0");
                            }
                            res1.Append(multibleStrings);
                        }

                        // Drops the trailing colon: six bytes build 18 characters, trimmed to 17,
                        // for example "1A:2B:3C:4D:5E:6F".
                        MacAddress = res1.ToString().Remove(res1.Length - 1);
                        return MacAddress;

                    }
                }
            }

            return "02:00:00:00:00:00";
        }
        /// <summary>
        /// Required by ILocationListener; location updates are ignored.
        /// </summary>
        public void OnLocationChanged(Android.Locations.Location location)
        {
        }

        /// <summary>
        /// Formats provider, latitude and longitude, and the fix time converted from milliseconds
        /// since the Unix epoch; for example, Time 86400000 becomes 1970-01-02 00:00:00.
        /// </summary>
        string DescribeLocation(Android.Locations.Location location)
        {
            return string.Format("{0}: {1}, {2} @ {3}", new object[]
            {
                location.Provider,
                location.Latitude,
                location.Longitude,
                new DateTime(1970, 1, 1, 0, 0, 0, 0).AddMilliseconds (location.Time)
            });
        }
        /// <summary>
        /// Called by apiClient after Connect succeeds. The GetLastLocation result is not kept, and
        /// GPS_Lat1 and GPS_Long1 are set to fixed literal strings.
        /// </summary>
        public void OnConnected(Android.OS.Bundle connectionHint)
        {
            LocationServices.FusedLocationApi.GetLastLocation(apiClient);
            var lat = "123123";
            var log = "123123123";
            GPS_Lat1 = lat;
            GPS_Long1 = log;
        }

        /// <summary>
        /// Required by IConnectionCallbacks; a suspended connection is not handled.
        /// </summary>
        public void OnConnectionSuspended(int cause)
        {

        }

        /// <summary>
        /// Required by IOnConnectionFailedListener; on failure the GPS properties keep whatever
        /// values they had before.
        /// </summary>
        public void OnConnectionFailed(ConnectionResult result)
        {
        }
    }
}
