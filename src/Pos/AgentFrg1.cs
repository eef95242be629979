/*
 * Lets the seller pick another member by typing or scanning a code, checks it against an
 * agent-lookup endpoint that also receives the logged-in member's saved ID, and keeps its results
 * under preference keys ending in "1". OnCreateView copies MemberID into AgentCode, and that value
 * is sent with every lookup. Typed codes, ZXing scans and pending results left in
 * LoginMainPage.AgentsSellerBuyer for OnResume all refuse the seller's own code before calling
 * CheckAgentInfo. A found agent's name, code and phone are shown and saved. NextBtn_Click moves on
 * to StockistScanItem only when the code and name labels are non-empty.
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
    /// Follows the same flow as AgentFrg but uses its own layout, endpoint and keys. Handlers are
    /// attached only in OnCreateView, after every view and code field they read is set.
    /// </summary>
    public class AgentFrg1 : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Created anew on each view creation after MobileBarcodeScanner.Initialize. Only the
        /// radio_zxing route uses it.
        /// </summary>
        MobileBarcodeScanner scanner;
        string AgentCodeSCanResult;
        EditText CheckAgentTxt;
        Button CheckAgentBtn;
        ImageButton scanImgBtn;
        TextView scanErrorTxtV;
        TextView AgentNameTxtV, AgentIDETxt, AgentHPTxtV;
        /// <summary>
        /// AgentCode starts as the saved MemberID, or "NoAgent" if that key is missing. It is the
        /// AgentCode value in every lookup query, and nothing in this class changes it afterwards.
        /// </summary>
        string MemberID, AgentCode;
        Button NextBtn;
        /// <summary>
        /// CheckAgentInfo replaces prefs and editor on each found agent, and NextBtn_Click writes
        /// through whichever editor was set last.
        /// </summary>
        ISharedPreferences prefs;
        ISharedPreferencesEditor editor;
        RelativeLayout ScanAreaRelative;
        /// <summary>
        /// The seller code from login, "NoAgent" if unset. Typed, scanned and pending codes equal
        /// to it are refused.
        /// </summary>
        string AgentSellerCode_Login, AgentBuyerCode_AgentFrg;
        /// <summary>
        /// radio_google is tested first and opens QRScanActivity, and radio_zxing uses the in-app
        /// scanner. When both are false, as with unset keys, the scan button does nothing.
        /// </summary>
        private bool radio_googlebool = false, radio_zxingbool = false;


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = inflater.Inflate(Resource.Layout.ScanQrAgentFrg_2, container, false);

            MobileBarcodeScanner.Initialize(Activity.Application);
            scanner = new ZXing.Mobile.MobileBarcodeScanner();

            prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Activity);
            editor = prefs.Edit();

            AgentSellerCode_Login = prefs.GetString("AgentSellerCode_Login", "NoAgent");
            // Reads the "1"-suffixed key, which keeps this screen's saved choice apart from
            // AgentFrg's.
            AgentBuyerCode_AgentFrg = prefs.GetString("AgentBuyerCode_AgentFrg1", "NoAgent");
            MemberID = prefs.GetString("MemberID", "NoAgent");
            AgentCode = MemberID;
            radio_googlebool = prefs.GetBoolean("radio_google", false);
            radio_zxingbool = prefs.GetBoolean("radio_zxing", false);
            AgentNameTxtV = (TextView)view.FindViewById(Resource.Id.AgentNameTxtV);
            AgentIDETxt = (TextView)view.FindViewById(Resource.Id.AgentIDETxt);
            AgentHPTxtV = (TextView)view.FindViewById(Resource.Id.AgentHPTxtV);

            CheckAgentTxt = (EditText)view.FindViewById(Resource.Id.CheckAgentTxt);

            var inputManager = (Android.Views.InputMethods.InputMethodManager)this.Activity.GetSystemService(Context.InputMethodService);
            inputManager.HideSoftInputFromWindow(CheckAgentTxt.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);

            // The handler reads CheckAgentBtn when Search is pressed, by which time the field
            // below has been assigned. Other IME actions stay unhandled so the editor's default
            // behaviour runs.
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

            // An empty field is ignored silently. Example: with seller "S01", typing "S01" toasts
            // the refusal, while "C12" is checked as CheckAgentInfo("C12", AgentCode).
            if (CheckAgentTxt.Text != "")
            {
                if (AgentSellerCode_Login != CheckAgentTxt.Text)
                {
                    CheckAgentInfo(CheckAgentTxt.Text, AgentCode);
                }
                else
                {
                    Toast.MakeText(Activity, "Something went wrong, Can't scan for this agent", ToastLength.Short).Show();
                }
            }

        }

        /// <summary>
        /// Checks one code with a synchronous GET and a 5000 ms timeout, updating toasts, labels
        /// and saved keys itself. It returns the raw body for a 200 reply with content, the status
        /// name for other statuses, or the exception text after a WebException or JsonException.
        /// </summary>
        public string CheckAgentInfo(string TransferTo, string TransferFrom)
        {
            // The query carries TransferTo as Mobile_MemberCode and the AgentCode field, the saved
            // MemberID, as AgentCode.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(MainActivity_MVVM.URLSource.Api("https://aldevo.example/aldevo_ws/api/MemberAgentProfile/CheckExistedAgent2?Mobile_MemberCode=" + TransferTo + "&AgentCode=" + AgentCode));
            request.ContentType = "text/html";
            request.Method = "GET";
            request.Timeout = 5000;
            try
            {
                // Exceeding the timeout raises a WebException from GetResponse, so that case is
                // handled by the catch block.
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
                            // An Error flag toasts "Agent Not Found", and an Existed of false
                            // toasts a different message. Neither shows nor saves anything, and
                            // both still return the body.
                            if (data.Error == true)
                            {
                                Toast.MakeText(Activity, "Agent Not Found", ToastLength.Short).Show();
                            }
                            else
                            {
                                if (data.Existed == true)
                                {

                                    // The preferences and editor fields are refreshed here, so
                                    // later NextBtn_Click writes use this editor.
                                    prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Activity);
                                    editor = prefs.Edit();



                                    MdlMember member = data.mdl;

                                    // Only a found agent clears ScannerClosed, so a failed or
                                    // unknown code remains pending and OnResume retries it on each
                                    // resume.
                                    LoginMainPage.AgentsSellerBuyer.ScannerClosed = false;

                                    // A non-empty field means a typed or already-present code. An
                                    // empty field means a scan, so the else branch also fills the
                                    // field with MemberCode. Both branches save the same three "1"
                                    // keys from the response.
                                    if (CheckAgentTxt.Text != "")
                                    {
                                        AgentNameTxtV.Text = member.MemberName;
                                        AgentIDETxt.Text = member.MemberCode;
                                        AgentHPTxtV.Text = member.PhoneNo;
                                        // TransferTo is overwritten with the returned MemberCode,
                                        // which is the value saved as the buyer code.
                                        TransferTo = member.MemberCode;
                                        editor.PutString("AgentBuyerCode_AgentFrg1", TransferTo);
                                        editor.PutString("AgentBuyerDetailsCode_AgentFrg1", member.MemberCode);
                                        editor.PutString("AgentBuyerDetailsName_AgentFrg1", member.MemberName);



                                        // Commit stores the keys synchronously before the method
                                        // returns.
                                        editor.Commit();
                                    }
                                    else
                                    {
                                        TransferTo = member.MemberCode;
                                        CheckAgentTxt.Text = member.MemberCode;
                                        AgentNameTxtV.Text = member.MemberName;
                                        AgentIDETxt.Text = member.MemberCode;
                                        AgentHPTxtV.Text = member.PhoneNo;


                                        editor.PutString("AgentBuyerCode_AgentFrg1", member.MemberCode);
                                        editor.PutString("AgentBuyerDetailsCode_AgentFrg1", member.MemberCode);
                                        editor.PutString("AgentBuyerDetailsName_AgentFrg1", member.MemberName);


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
                        // Only these two timeout statuses toast. Any other non-200 status just
                        // returns its name.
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

                // The toast shows the exception's own message. Exception types other than
                // WebException and JsonException are not caught here.
                Toast.MakeText(Activity, ex.Message, ToastLength.Short).Show();
                return ex.ToString();
            }
        }

        /// <summary>
        /// Declared async void as a click handler. The QRScanActivity route only starts the
        /// activity, while the ZXing route awaits Scan and hands its result to HandleScanResult.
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
                // The overlay's back button calls Cancel to end the pending Scan; HandleScanResult
                // reports a null or empty result as cancelled.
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
                // The animation on the overlay text starts only after Scan has returned.
                TextView tv = zxingOverlay.FindViewById<TextView>(Resource.Id.tvQrScanBarcode);
                Animation alphaAnimation = AnimationUtils.LoadAnimation(Activity, Resource.Animation.alpha_animation);
                tv.StartAnimation(alphaAnimation);
            }

        }

        /// <summary>
        /// A null or empty result counts as cancelled. Otherwise the text is stored in the shared
        /// scan result and, unless it is the seller's own code, sent for lookup with AgentCode.
        /// </summary>
        void HandleScanResult(ZXing.Result result)
        {
            string msg = "";
            if (result != null && !string.IsNullOrEmpty(result.Text))
            {
                LoginMainPage.AgentsSellerBuyer.ScanResult = result.Text;
                if (AgentSellerCode_Login != result.Text)
                    CheckAgentInfo(result.Text, AgentCode);
                else
                    msg = "Something went wrong, Can't scan for this agent";
            }
            else
            {
                msg = "Scanning Canceled!";
            }

            // The toast is posted through RunOnUiThread with whichever message the branches set.
            Activity.RunOnUiThread(() => Toast.MakeText(this.Activity, msg, ToastLength.Short).Show());
        }

        /// <summary>
        /// Runs whenever the fragment comes back to the front. It requests permissions without
        /// awaiting when PermissionsHandler says they are needed, and then handles any pending scan
        /// result.
        /// </summary>
        public override void OnResume()
        {


            base.OnResume();
            if (PermissionsHandler.NeedsPermissionRequest(Activity))
            {
                PermissionsHandler.RequestPermissionsAsync(Activity);
            }

            // With ScannerClosed set, the seller's own code toasts the refusal, an empty result is
            // skipped, and any other code is checked. Example: with seller "S01", a pending "C12"
            // is looked up and a pending "S01" only toasts.
            if (LoginMainPage.AgentsSellerBuyer.ScannerClosed == true)
            {
                if (AgentSellerCode_Login != LoginMainPage.AgentsSellerBuyer.ScanResult)
                {
                    if (LoginMainPage.AgentsSellerBuyer.ScanResult != "")
                    {
                        // Here AgentSellerCode_Login is passed as the second argument, while the
                        // typed and ZXing paths pass AgentCode.
                        CheckAgentInfo(LoginMainPage.AgentsSellerBuyer.ScanResult, AgentSellerCode_Login);
                    }
                }
                else
                {
                    Toast.MakeText(Activity, "Something went wrong, Can't scan for this agent", ToastLength.Short).Show();
                }
            }


        }
        /// <summary>
        /// If the code label or the name label is empty, the scan area shakes and the error text
        /// shows, and nothing is saved or opened.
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

                Intent newIntent = new Intent(Activity, typeof(StockistScanItem));

                // The saved code is the looked-up agent's code shown on screen, under the "1" keys
                // that StockistScanItem follows on from.
                editor.PutString("AgentBuyerCode_AgentFrg1", AgentIDETxt.Text);
                // The ID and code keys both get the code label's text, and the name key gets the
                // name label's.
                editor.PutString("AgentBuyerID_AgentFrg1", AgentIDETxt.Text);
                editor.PutString("AgentBuyerName_AgentFrg1", AgentNameTxtV.Text);
                scanErrorTxtV.Visibility = ViewStates.Gone;


                // The keys are committed before StartActivity so they are stored when
                // StockistScanItem starts.
                editor.Commit();
                StartActivity(newIntent);
            }
        }
    }
}
