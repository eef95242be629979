/*
 * An Android activity that finishes a registration by checking a verification code typed by the
 * user. The registration details arrive as Intent extras in OnCreate, and the button handler posts
 * them with the code to a verify endpoint. When the server reports "Exist-Success", a second
 * request registers the agent, the credentials and login flags are saved to the default shared
 * preferences, and the activity closes. Other outcomes play a looping failure animation and show a
 * toast. A missing connection opens an alert dialog instead of sending anything.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Content;
using Android.Graphics;
using Android.Views;
using System;
using System.Text;
using System.Threading.Tasks;
using System.IO;
using System.Net.Http;
using RestSharp;
using static Android.Support.V7.Widget.RecyclerView;
using Android.Support.Design.Widget;
using ZXing.Mobile;
using ZXing;
using Plugin.Permissions;
using Com.Airbnb.Lottie;
using Java.Lang;
using ZXing.QrCode;
using Android.Preferences;
using Newtonsoft.Json;
using aldevo.Models;
using Plugin.Connectivity;

namespace aldevo
{
    [Activity(Label = "AldeVo", Theme = "@style/Theme.AppCompat.Light.NoActionBar")]
    public class Verification : AppCompatActivity
    {
        /// <summary>
        /// Holds the verification code; it is read both by the empty-field check and as Code in the
        /// verify request.
        /// </summary>
        private EditText verificationed;
        private FloatingActionButton sendverifybt;
        /// <summary>
        /// Static fields are shared by every instance of this activity, and each use re-fetches the
        /// view with FindViewById before animating it.
        /// </summary>
        private static LottieAnimationView animation_view;
        private static LottieAnimationView animation_view_Done;
        /// <summary>
        /// Default shared preferences and one editor created from them; the success path writes the
        /// login state through this editor.
        /// </summary>
        private ISharedPreferences prefs;
        private ISharedPreferencesEditor editor;
        private string MemberID;
        private string AgentCode;

        /// <summary>
        /// Captured once when the activity object is constructed, as month/day/four-digit year with
        /// a 24-hour time, so every agent registration from this instance sends the same
        /// Modified_Date.
        /// </summary>
        private string time = System.DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");
        /// <summary>
        /// Values copied from the Intent in OnCreate. GetStringExtra gives null for any extra that
        /// was not supplied, and such nulls go into the request bodies unchanged.
        /// </summary>
        private string UserCodetxt, NewAgentNameEdittxt, NewAgentPhoneEdittxt, NewAgentEmailtxt, NewAgentGenderEdittxt,
    passwordETtxt, NewAgentdobEdittxt, SponserEditTxttxt,IC,
    CompanyName, BusinessAddress, Postcode, BusinessRegistrationNumber, BankName, AccountHolderName, AccountNo, 
    PhoneModel, ContactPhoneOffice, ContactName, ContactIC, ContactNoMobile, ContactEmail;

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Create your application here
            SetContentView(Resource.Layout.verificationscreen);

            prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            editor = prefs.Edit();

            // Falls back to "NoAgent" when no MemberID has been stored yet; AgentCode simply
            // mirrors this value.
            this.MemberID = prefs.GetString("MemberID", "NoAgent");
            this.AgentCode = MemberID;


            prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            editor = prefs.Edit();

            verificationed = FindViewById<EditText>(Resource.Id.codeET);

            // Each extra key must match what the launching activity put into the Intent, or the
            // field stays null.
            Intent intent = Intent;
            UserCodetxt = intent.GetStringExtra("UserCodeMember");
            NewAgentNameEdittxt = intent.GetStringExtra("NewAgentNameEdit");
            NewAgentPhoneEdittxt = intent.GetStringExtra("NewAgentPhoneEdit");
            NewAgentEmailtxt = intent.GetStringExtra("NewAgentEmail");
            NewAgentGenderEdittxt = intent.GetStringExtra("NewAgentGenderEdit");
            passwordETtxt = intent.GetStringExtra("passwordET");
            NewAgentdobEdittxt = intent.GetStringExtra("NewAgentdobEdit");
            var Malaysia = intent.GetStringExtra("Malaysia");
            SponserEditTxttxt = intent.GetStringExtra("SponserEditTxt");
            IC = intent.GetStringExtra("IC");
            CompanyName = intent.GetStringExtra("CompanyName");
            BusinessAddress = intent.GetStringExtra("BusinessAddress");
            Postcode = intent.GetStringExtra("Postcode");
            BusinessRegistrationNumber = intent.GetStringExtra("BusinessRegistrationNumber");
            BankName = intent.GetStringExtra("BankName");
            AccountHolderName = intent.GetStringExtra("AccountHolderName");
            AccountNo = intent.GetStringExtra("AccountNo");
            PhoneModel = intent.GetStringExtra("PhoneModel");
            ContactPhoneOffice = intent.GetStringExtra("ContactPhoneOffice");
            ContactName = intent.GetStringExtra("ContactName");
            ContactIC = intent.GetStringExtra("ContactIC");
            ContactNoMobile = intent.GetStringExtra("ContactNoMobile");
            ContactEmail = intent.GetStringExtra("ContactEmail");

            sendverifybt = FindViewById<FloatingActionButton>(Resource.Id.sendverifybt);
            // All network work starts from this click handler; OnCreate itself makes no requests.
            sendverifybt.Click += Sendverifybt_Click;
            

        }

        /// <summary>
        /// The code checks run in order: verify the code, then, only on "Exist-Success", register
        /// the agent. Every non-success branch shows the same looping failure animation with its
        /// own toast.
        /// </summary>
        private async void Sendverifybt_Click(object sender, EventArgs e)
        {
            // Validation runs before the connectivity check, so an empty field is flagged with an
            // error even when offline.
            bool validate = Validateverificationed();
            if (CrossConnectivity.Current.IsConnected)
            {
                if (validate)
                {

                    // Awaited on the UI context, so the view updates below run on the main thread
                    // once the response is parsed.
                    var MemberRegister = await RegisterAgentPost();

                    // Error is checked before Status; a response whose Error is true takes the
                    // generic failure branch whatever its Status says.
                    if (MemberRegister.Error == false)
                    {
                        if (MemberRegister.Status == "Exist-Success")
                        {
                            // The second request is sent only after the code has been confirmed,
                            // so an agent record is created only for a verified code.
                            var RegisterAgentPost2Status = await RegisterAgentPost2();

                            // Finish only asks the activity to close and does not leave this
                            // method, so the animation and preference writes below still run
                            // whatever Error the second call returned.
                            if (RegisterAgentPost2Status.Error == false)
                            {
                                Finish();
                            }
                            // Success uses the one-shot animation view (Loop false), unlike the
                            // failure branches, which loop the other view.
                            animation_view = FindViewById<LottieAnimationView>(Resource.Id.animation_view);
                            animation_view.SetAnimation("Logo/success.json");
                            animation_view.Loop(false);
                            animation_view.PlayAnimation();
                            animation_view.Visibility = ViewStates.Visible;
                            animation_view.SoundEffectsEnabled = true;
                            animation_view.PlaySoundEffect(SoundEffects.Click);


                            // Stores the registered user code and password under both key pairs
                            // and sets both flags, so code that reads either pair sees the new
                            // login.
                            editor.PutString("MemberID", UserCodetxt);
                            editor.PutString("MemberPass", passwordETtxt);
                            editor.PutString("UsernameTxt", UserCodetxt);
                            editor.PutString("PasswordTxt", passwordETtxt);
                            editor.PutBoolean("MLoggedIn", true);
                            editor.PutBoolean("Activated_verif", true);
                            // Commit writes synchronously, so the values are saved before Finish
                            // is called on the next line.
                            editor.Commit();

                            Finish();
                        }
                        else if (MemberRegister.Status == "Exist-Expired")
                        {
                            // Expired code: the failure animation loops until the view is hidden
                            // or the activity goes away.
                            animation_view_Done = FindViewById<LottieAnimationView>(Resource.Id.animation_view_Done);
                            animation_view_Done.SetAnimation("Logo/x_pop.json");
                            animation_view_Done.Loop(true);
                            animation_view_Done.PlayAnimation();
                            animation_view_Done.Visibility = ViewStates.Visible;
                            animation_view_Done.SoundEffectsEnabled = true;
                            animation_view_Done.PlaySoundEffect(SoundEffects.Click);

                            Toast.MakeText(this, "Verification Code is Expired.", ToastLength.Short).Show();
                        }
                        else if (MemberRegister.Status == "NotExist")
                        {
                            animation_view_Done = FindViewById<LottieAnimationView>(Resource.Id.animation_view_Done);
                            animation_view_Done.SetAnimation("Logo/x_pop.json");
                            animation_view_Done.Loop(true);
                            animation_view_Done.PlayAnimation();
                            animation_view_Done.Visibility = ViewStates.Visible;
                            animation_view_Done.SoundEffectsEnabled = true;
                            animation_view_Done.PlaySoundEffect(SoundEffects.Click);
                            Toast.MakeText(this, "Verification Code is not Existed.", ToastLength.Short).Show();
                        }
                        else
                        {
                            animation_view_Done = FindViewById<LottieAnimationView>(Resource.Id.animation_view_Done);
                            animation_view_Done.SetAnimation("Logo/x_pop.json");
                            animation_view_Done.Loop(true);
                            animation_view_Done.PlayAnimation();
                            animation_view_Done.Visibility = ViewStates.Visible;
                            animation_view_Done.SoundEffectsEnabled = true;
                            animation_view_Done.PlaySoundEffect(SoundEffects.Click);
                            Toast.MakeText(this, "Verification is not Successful.", ToastLength.Short).Show();
                        }
                    }
                    else
                    {
                        // Reached when the verify response has Error set; the message differs from
                        // the unknown-status case only in capitalisation.
                        animation_view_Done = FindViewById<LottieAnimationView>(Resource.Id.animation_view_Done);
                        animation_view_Done.SetAnimation("Logo/x_pop.json");
                        animation_view_Done.Loop(true);
                        animation_view_Done.PlayAnimation();
                        animation_view_Done.Visibility = ViewStates.Visible;
                        animation_view_Done.SoundEffectsEnabled = true;
                        animation_view_Done.PlaySoundEffect(SoundEffects.Click);
                        Toast.MakeText(this, "Verification is not successful.", ToastLength.Short).Show();
                    }


                }
            }
            else
            {
                // Offline: nothing is sent, and the user only gets the dialog.
                CheckInternetCon();
            }
        }
        /// <summary>
        /// Runs the same success sequence as the main handler (animation, credential storage,
        /// Finish) without any server call or code check.
        /// </summary>
        private void Sendverifybt_Click1(object sender, EventArgs e)
        {
            animation_view = FindViewById<LottieAnimationView>(Resource.Id.animation_view);
            animation_view.SetAnimation("Logo/success.json");
            animation_view.Loop(false);
            animation_view.PlayAnimation();
            animation_view.Visibility = ViewStates.Visible;
            animation_view.SoundEffectsEnabled = true;
            animation_view.PlaySoundEffect(SoundEffects.Click);


            editor.PutString("MemberID", UserCodetxt);
            editor.PutString("MemberPass", passwordETtxt);
            editor.PutString("UsernameTxt", UserCodetxt);
            editor.PutString("PasswordTxt", passwordETtxt);
            editor.PutBoolean("MLoggedIn", true);
            editor.PutBoolean("Activated_verif", true);
            editor.Commit();

            Finish();
        }

        /// <summary>
        /// Whitespace-only input counts as empty. On failure the message is shown on the field
        /// itself and false is returned, which stops the requests.
        /// </summary>
        private bool Validateverificationed()
        {
            if (string.IsNullOrWhiteSpace(verificationed.Text))
            {
                verificationed.Error = "This field should not be empty.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Creates the dialog from the builder and then sets its title, icon, message and button on
        /// the dialog object itself. SetButton2 fills the negative button slot, and its handler
        /// only hides the dialog.
        /// </summary>
        protected void CheckInternetCon()
        {
            Android.App.AlertDialog.Builder dialog = new Android.App.AlertDialog.Builder(this);
            Android.App.AlertDialog alert = dialog.Create();
            alert.SetTitle("Connection error");
            alert.SetIcon(Resource.Drawable.aldevologo);
            alert.SetMessage("Please Check your internet connection");
            // The lambda captures alert, so pressing OK hides this dialog instance.
            alert.SetButton2("OK", (c, ev) =>
            {

                alert.Hide();

            });
            alert.Show();
        }

        /// <summary>
        /// Builds the verify payload from the typed code and the Intent values. Type and Country
        /// are fixed strings, and the result is parsed as VerifyCodeMdl.
        /// </summary>
        public async Task<VerifyCodeMdl> RegisterAgentPost()
        {
            // Newtonsoft serialises this object with its default settings, so null fields become
            // JSON nulls.
            VerificationMemberMdl2 MemberRegister = new VerificationMemberMdl2
            {
                Code = verificationed.Text,
                Type = "Mobile",
                UserCode = UserCodetxt,
                FullName = NewAgentNameEdittxt,
                Mobile = NewAgentPhoneEdittxt,
                Email = NewAgentEmailtxt,
                Gender = NewAgentGenderEdittxt,
                Password = passwordETtxt,
                DOB = NewAgentdobEdittxt,
                Country = "MALAYSIA",
                ReferralCode = SponserEditTxttxt,

            };

            // A new HttpClient is made for each call.
            HttpClient client = new HttpClient();
            // The absolute address is passed through MainActivity_MVVM.URLSource.Api before being
            // parsed into a Uri.
            var uri = new Uri(MainActivity_MVVM.URLSource.Api("https://members.example/aldevo_ws/api/Registeration/VerifyCode"));
            var requestJson = JsonConvert.SerializeObject(MemberRegister);
            // The body is sent as UTF-8 JSON with content type application/json.
            var responsePost = await client.PostAsync(uri, new StringContent(requestJson, System.Text.Encoding.UTF8, "application/json"));
            // The HTTP status code is not checked; whatever body comes back is deserialised, and
            // the caller reads Error and Status from it.
            return JsonConvert.DeserializeObject<VerifyCodeMdl>(await responsePost.Content.ReadAsStringAsync());
        }

        /// <summary>
        /// Registers the verified user as an agent, using only the user code, name, phone and email
        /// from the Intent. The rest are fixed defaults or empty strings.
        /// </summary>
        public async Task<RegisterAgent> RegisterAgentPost2()
        {
            // New agents start with level "D01", status "SUSPENDED", FirstTimeLogin "NEW", Logout
            // "0" and zero point balances written as "0.00". Modified_Date comes from the time
            // field.
            RegistationAgInfo registerAgent = new RegistationAgInfo
            {
                AgentCode = UserCodetxt,
                AgentName = NewAgentNameEdittxt,
                ICno = "",
                DOB = "",
                Add1 = "",
                Add2 = "",
                Add3 = "",
                AgentLevel = "D01",
                PhoneNo = NewAgentPhoneEdittxt,
                AEmail = NewAgentEmailtxt,
                Bankcode = "",
                Bankname = "",
                Bankacc = "",
                Accname = "",
                ProfilePic = "",
                AllBranch = "",
                Modified_Date = time,
                DeleteInd = "",
                referal_id = "",
                SponsorCode = "",
                BreakAwayCode = "",
                Status = "SUSPENDED",
                UplineTree = "",
                RegisterDate = "",
                TagCode = "",
                Logout = "0",
                FirstTimeLogin = "NEW",
                PointBalanceAccumulated = "0.00",
                PointBalanceRealTime = "0.00",
                CurrentAgreementVersion = "",
                attach_receipt = "",
                transaction_no = "",
                MID = "",
                AuthKey = "",
            };

            // Same request pattern as RegisterAgentPost: a new client, UTF-8 JSON body, and no
            // status-code check before deserialising.
            HttpClient client = new HttpClient();
            var uri = new Uri(MainActivity_MVVM.URLSource.Api("https://members.example/aldevo_ws/api/Registeration/RegisterAgent"));
            var requestJson = JsonConvert.SerializeObject(registerAgent);
            var responsePost = await client.PostAsync(uri, new StringContent(requestJson, System.Text.Encoding.UTF8, "application/json"));
            // The parsed RegisterAgent is returned to the click handler, which looks only at its
            // Error flag.
            return JsonConvert.DeserializeObject<RegisterAgent>(await responsePost.Content.ReadAsStringAsync());
        }
    }
}
