/*
 * Lets a logged-in seller choose a buyer member by code, typed or read from a QR code, then looks
 * the code up on the member web service, shows the member's name, code and phone, and saves them
 * to the default shared preferences. Typed codes arrive through CheckAgentBtn_Click, in-app ZXing
 * scans through HandleScanResult, and a pending result in the static
 * LoginMainPage.AgentsSellerBuyer fields is taken up in OnResume. Each of these paths refuses the
 * seller's own code before calling CheckAgentInfo. OnCreateView reads the seller code and scanner
 * choice and wires every view and handler, so all later handlers depend on it. NextBtn_Click moves
 * on to AgentScanItem only when the ID and name labels are non-empty, and it commits the buyer
 * keys first.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using System.Net;
using aldevo.Models;
using Android.Preferences;
using Android.Support.V7.App;
using System.IO;
using ZXing.Mobile;
using ZXing.QrCode;
using ZXing;
using Newtonsoft.Json;
using ZXing.Net.Mobile.Android;
using Android.Views.InputMethods;

namespace aldevo.Pos
{
    /// <summary>
    /// Handlers are attached only in OnCreateView, after the views and the seller code have been
    /// loaded into fields, so no handler runs with those fields unset.
    /// </summary>
    public class AgentFrg : Android.Support.V4.App.Fragment
    {
        MobileBarcodeScanner scanner;
        string AgentCodeSCanResult;
        EditText CheckAgentTxt;
        Button CheckAgentBtn;
        ImageButton scanImgBtn;
        TextView scanErrorTxtV;
        TextView AgentNameTxtV, AgentIDETxt, AgentHPTxtV;
        Button NextBtn;
        /// <summary>
        /// The default shared preferences and an editor on them. CheckAgentInfo replaces both on
        /// each successful lookup, and NextBtn_Click writes through whichever editor was set last.
        /// </summary>
        ISharedPreferences prefs;
        ISharedPreferencesEditor editor;
        RelativeLayout ScanAreaRelative;
        /// <summary>
        /// The seller code saved at login, or "NoAgent" when none is saved. Every lookup path
        /// compares the candidate code with it, so the seller can't be chosen as their own buyer.
        /// </summary>
        string AgentSellerCode_Login, AgentBuyerCode_AgentFrg;
        /// <summary>
        /// Scanner choice from preferences, both false when unset. radio_google is tested first and
        /// opens QRScanActivity, and radio_zxing uses the in-app ZXing scanner. With neither set,
        /// the scan button does nothing.
        /// </summary>
        private bool radio_googlebool = false, radio_zxingbool = false;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = inflater.Inflate(Resource.Layout.ScanQrAgentFrg, container, false);

            // ZXing.Net.Mobile needs Initialize with the Application before a scanner is created
            // and used.
            MobileBarcodeScanner.Initialize(Activity.Application);
            scanner = new ZXing.Mobile.MobileBarcodeScanner();

            prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Activity);
            editor = prefs.Edit();

            // Missing keys fall back to "NoAgent". With no seller code saved, a typed or scanned
            // "NoAgent" is therefore the one code refused as the seller's own.
            AgentSellerCode_Login = prefs.GetString("AgentSellerCode_Login", "NoAgent");
            AgentBuyerCode_AgentFrg = prefs.GetString("AgentBuyerCode_AgentFrg", "NoAgent");
            radio_googlebool = prefs.GetBoolean("radio_google", false);
            radio_zxingbool = prefs.GetBoolean("radio_zxing", false);
            AgentNameTxtV = (TextView)view.FindViewById(Resource.Id.AgentNameTxtV);
            AgentIDETxt = (TextView)view.FindViewById(Resource.Id.AgentIDETxt);
            AgentHPTxtV = (TextView)view.FindViewById(Resource.Id.AgentHPTxtV);

            CheckAgentTxt = (EditText)view.FindViewById(Resource.Id.CheckAgentTxt);

            var inputManager = (Android.Views.InputMethods.InputMethodManager)this.Activity.GetSystemService(Context.InputMethodService);
            inputManager.HideSoftInputFromWindow(CheckAgentTxt.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);

            // The handler reads the CheckAgentBtn field when it fires, not when it is attached, so
            // assigning that field a few lines below is enough. Only the Search IME action is
            // consumed and turned into a button click; any other action is left unhandled so the
            // editor's default behaviour runs.
            CheckAgentTxt.EditorAction += (sender, e) =>
            {
                if (e.ActionId == ImeAction.Search)
                {
                    inputManager.ToggleSoftInput(0, Android.Views.InputMethods.HideSoftInputFlags.None);
                    e.Handled = true;
                    CheckAgentBtn.PerformClick();
                }
                else
                {
                    e.Handled = false;
                }
            };
            CheckAgentBtn = (Button)view.FindViewById(Resource.Id.CheckAgentBtn);
            CheckAgentBtn.RequestFocus();
            CheckAgentBtn.Click += CheckAgentBtn_Click;
            scanImgBtn = (ImageButton)view.FindViewById(Resource.Id.scanImgBtn);
            scanImgBtn.Click += ScanImgBtn_Click;
            scanErrorTxtV = (TextView)view.FindViewById(Resource.Id.scanErrorTxtV);

            NextBtn = (Button)view.FindViewById(Resource.Id.NextBtn);
            NextBtn.Click += NextBtn_Click;
            ScanAreaRelative = (RelativeLayout)view.FindViewById(Resource.Id.ScanAreaRelative);

            return view;
        }

        private void CheckAgentBtn_Click(object sender, EventArgs e)
        {

            // An empty field does nothing and shows no message, and the seller's own code gets a
            // toast but no request. Example: with "S01" saved as the seller code, typing "S01"
            // shows the toast, while typing "B07" sends "B07" to CheckAgentInfo.
            if (CheckAgentTxt.Text != "")
            {
                if (AgentSellerCode_Login != CheckAgentTxt.Text)
                {
                    CheckAgentInfo(CheckAgentTxt.Text);
                }
                else
                {
                    Toast.MakeText(Activity, "Something went wrong, Can't scan for this agent", ToastLength.Short).Show();
                }
            }

        }

        /// <summary>
        /// Looks up one member code with a synchronous GET and a 5000 ms timeout, and does the UI
        /// work itself: toasts, labels and saved keys. It returns the raw JSON body for an HTTP 200
        /// reply with a body, the status name for other statuses, or the exception text after a
        /// WebException or JsonException.
        /// </summary>
        public string CheckAgentInfo(string AgentCode)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(MainActivity_MVVM.URLSource.Api("https://aldevo.example/aldevo_ws/api/Member/CheckExistedMember?Mobile_MemberCode=" + AgentCode));
            request.ContentType = "text/html";
            request.Method = "GET";
            request.Timeout = 5000;
            try
            {
                // A reply slower than the 5000 ms timeout surfaces as a WebException from
                // GetResponse, so it ends in the catch block rather than in the status checks
                // below.
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {

                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        var content = new StreamReader(response.GetResponseStream()).ReadToEnd();

                        var data = JsonConvert.DeserializeObject<MdlMemmberData>(content);
                        if (string.IsNullOrWhiteSpace(content))
                        {
                            return $"{response.StatusCode}Response contained an empty body...";
                        }
                        else
                        {
                            // An Error flag and an Existed of false both end in a toast, with
                            // nothing shown or saved. Both still fall through to return content,
                            // so a 200 reply with a body returns that body whatever it says.
                            if (data.Error == true)
                            {
                                Toast.MakeText(Activity, "Member Not Found", ToastLength.Short).Show();
                            }
                            else
                            {
                                if (data.Existed == true)
                                {

                                    // Fresh preferences and a fresh editor replace the fields, so
                                    // the Commit below and later NextBtn_Click writes go through
                                    // this editor.
                                    prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Activity);
                                    editor = prefs.Edit();



                                    MdlMember member = data.mdl;

                                    // Clearing the shared ScannerClosed flag keeps OnResume from
                                    // repeating this lookup on the next resume. Only a found
                                    // member clears it, so a not-found or failed code stays
                                    // pending.
                                    LoginMainPage.AgentsSellerBuyer.ScannerClosed = false;

                                    // A non-empty field means the code was typed or was already
                                    // there. An empty field means the code came from a scan, so
                                    // the else branch also writes the member code into the field.
                                    // Both branches save the same three keys, with buyer code and
                                    // details code both set to MemberCode.
                                    if (CheckAgentTxt.Text != "")
                                    {
                                        AgentNameTxtV.Text = member.MemberName;
                                        AgentIDETxt.Text = member.MemberCode;
                                        AgentHPTxtV.Text = member.PhoneNo;
                                        // AgentCode is reset to the MemberCode from the response,
                                        // so the saved buyer code is the code the service
                                        // returned, not the text that was sent.
                                        AgentCode = member.MemberCode;
                                        editor.PutString("AgentBuyerCode_AgentFrg", AgentCode);
                                        editor.PutString("AgentBuyerDetailsCode_AgentFrg", member.MemberCode);
                                        editor.PutString("AgentBuyerDetailsName_AgentFrg", member.MemberName);



                                        // Commit writes synchronously, so the keys are stored
                                        // before this method returns.
                                        editor.Commit();
                                    }
                                    else
                                    {
                                        AgentCode = member.MemberCode;
                                        CheckAgentTxt.Text = member.MemberCode;
                                        AgentNameTxtV.Text = member.MemberName;
                                        AgentIDETxt.Text = member.MemberCode;
                                        AgentHPTxtV.Text = member.PhoneNo;


                                        editor.PutString("AgentBuyerCode_AgentFrg", AgentCode);
                                        editor.PutString("AgentBuyerDetailsCode_AgentFrg", member.MemberCode);
                                        editor.PutString("AgentBuyerDetailsName_AgentFrg", member.MemberName);


                                        editor.Commit();
                                    }
                                }
                                else
                                {
                                    Toast.MakeText(Activity, "Member Not Found check again", ToastLength.Short).Show();
                                }
                            }

                            return content;
                        }

                    }
                    else if (response.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        // Non-200 statuses return their name, and only these two timeout statuses
                        // also show a toast.
                        Toast.MakeText(Activity, "Connection Timeout:", ToastLength.Short).Show();
                        return response.StatusCode.ToString();
                    }
                    else if (response.StatusCode == HttpStatusCode.GatewayTimeout)
                    {
                        Toast.MakeText(Activity, "Connection Timeout:" + response.StatusCode, ToastLength.Short).Show();
                        return response.StatusCode.ToString();

                    }
                    else
                    {
                        return response.StatusCode.ToString();
                    }

                }


            }
            catch (Exception ex) when (ex is WebException || ex is JsonException)
            {

                // Network failures, timeouts and unreadable JSON share one toast and return the
                // exception text. Any other exception type passes out of this method.
                Toast.MakeText(Activity, "Connection Timeout C1", ToastLength.Short).Show();
                return ex.ToString();
            }


        }

        /// <summary>
        /// Declared async void because it is a click handler. The QRScanActivity route returns
        /// right after starting the activity and waits for nothing. The ZXing route awaits Scan and
        /// passes whatever it returns to HandleScanResult.
        /// </summary>
        private async void ScanImgBtn_Click(object sender, EventArgs e)
        {
            if (radio_googlebool)
            {
                Intent nextScreen = new Intent(Activity, typeof(QRScanActivity));
                StartActivity(nextScreen);
            }
            else if (radio_zxingbool)
            {

                // The overlay's back button calls Cancel, which ends the pending Scan;
                // HandleScanResult then reports a null or empty result as cancelled.
                scanner.UseCustomOverlay = true;
                View zxingOverlay = LayoutInflater.FromContext(Activity).Inflate(Resource.Layout.zxing_custom_overlay, null);
                var btnBack = (Button)zxingOverlay.FindViewById(Resource.Id.btnScanBackHome);

                btnBack.Click += (s, ev) =>
                {
                    scanner.Cancel();
                };
                scanner.CustomOverlay = zxingOverlay;
                var result = await scanner.Scan(new MobileBarcodeScanningOptions { AutoRotate = true });
                HandleScanResult(result);
                // The overlay text's animation starts only after Scan has returned.
                TextView tv = zxingOverlay.FindViewById<TextView>(Resource.Id.tvQrScanBarcode);
                Animation alphaAnimation = AnimationUtils.LoadAnimation(Activity, Resource.Animation.alpha_animation);
                tv.StartAnimation(alphaAnimation);
            }

        }

        /// <summary>
        /// A null or empty result counts as cancelled. On a hit the text is also stored in the
        /// shared scan result before the lookup runs; the seller's own code is refused, as when typed.
        /// </summary>
        void HandleScanResult(ZXing.Result result)
        {
            string msg = "";
            if (result != null && !string.IsNullOrEmpty(result.Text))
            {
                LoginMainPage.AgentsSellerBuyer.ScanResult = result.Text;
                if (AgentSellerCode_Login != result.Text)
                    CheckAgentInfo(result.Text);
                else
                    msg = "Something went wrong, Can't scan for this agent";
            }
            else
            {
                msg = "Scanning Canceled!";
            }

            Activity.RunOnUiThread(() => Toast.MakeText(this.Activity, msg, ToastLength.Short).Show());
        }

        /// <summary>
        /// Runs on each return to this fragment, including when an activity started from it closes.
        /// It first asks for permissions when PermissionsHandler reports any are needed, without
        /// awaiting that request, and then checks for a pending scan result.
        /// </summary>
        public override void OnResume()
        {


            base.OnResume();
            if (PermissionsHandler.NeedsPermissionRequest(Activity))
            {
                PermissionsHandler.RequestPermissionsAsync(Activity);
            }

            // A set ScannerClosed flag marks a pending result. The seller's own code gets the
            // refusal toast, an empty result is skipped, and any other code is looked up. Example:
            // with seller "S01", a pending "B07" is looked up and a pending "S01" only toasts.
            if (LoginMainPage.AgentsSellerBuyer.ScannerClosed == true)
            {
                if (AgentSellerCode_Login != LoginMainPage.AgentsSellerBuyer.ScanResult)
                {
                    if (LoginMainPage.AgentsSellerBuyer.ScanResult != "")
                    {
                        CheckAgentInfo(LoginMainPage.AgentsSellerBuyer.ScanResult);
                    }
                }
                else
                {
                    Toast.MakeText(Activity, "Something went wrong, Can't scan for this agent", ToastLength.Short).Show();
                }
            }

        }
        /// <summary>
        /// If either the ID label or the name label is empty, the scan area shakes and the error
        /// text appears, and nothing is saved or opened.
        /// </summary>
        private void NextBtn_Click(object sender, EventArgs e)
        {
            if (AgentIDETxt.Text == "" || AgentNameTxtV.Text == "")
            {

                Animation shake = AnimationUtils.LoadAnimation(Activity, Resource.Animation.shake);
                ScanAreaRelative.StartAnimation(shake);
                scanErrorTxtV.Visibility = ViewStates.Visible;


            }
            else
            {

                Intent newIntent = new Intent(Activity, typeof(AgentScanItem));

                // The buyer code is the looked-up member's code shown on screen, the same MemberCode
                // the lookup saved, not the text left in the field by an earlier typed check.
                editor.PutString("AgentBuyerCode_AgentFrg", AgentIDETxt.Text);
                // The ID and code keys get the same label text, and the name key comes from the
                // name label.
                editor.PutString("AgentBuyerID_AgentFrg", AgentIDETxt.Text);
                editor.PutString("AgentBuyerName_AgentFrg", AgentNameTxtV.Text);
                scanErrorTxtV.Visibility = ViewStates.Gone;


                // The keys are committed before StartActivity so they are stored by the time
                // AgentScanItem starts.
                editor.Commit();
                StartActivity(newIntent);
            }
        }
    }
}
