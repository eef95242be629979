/*
 * Reads new-agent sign-up details from the launching intent. When the user presses the redirect
 * button, it posts a registration record as JSON to a web service and closes the screen once a
 * reply arrives. OnCreate copies the intent extras into fields, and Redirect_Click awaits
 * RegisterAgentPost. RegisterAgentPost builds a RegistationAgInfo from the name, phone and email
 * plus fixed defaults, posts it, and deserializes the reply into RegisterAgent.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using aldevo.Models;

namespace aldevo.functionsActivities
{
    [Activity(Label = "RedirectActivity")]
    public class RedirectActivity : Android.Support.V7.App.AppCompatActivity
    {
        private ISharedPreferences prefs;
        private ISharedPreferencesEditor editor;
        private string UserCodetxt;
        private string NewAgentNameEdittxt;
        private string NewAgentPhoneEdittxt;
        private string NewAgentEmailtxt;
        private string NewAgentGenderEdittxt;
        private string passwordETtxt;
        private string NewAgentdobEdittxt;
        private string SponserEditTxttxt;
        private Button redirect;
        /// <summary>
        /// Captured once, when the activity object is constructed, in month/day/year form with a
        /// 24-hour clock, and sent as Modified_Date; a press made much later still sends this
        /// earlier instant.
        /// </summary>
        private readonly string time = System.DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            editor = prefs.Edit();

            SetContentView(Resource.Layout.activity_welcome_load);
            // RegisterAgentPost reads only the name, phone and email fields taken from these
            // extras.
            UserCodetxt = Intent.GetStringExtra("UserCodeMember");
            NewAgentNameEdittxt = Intent.GetStringExtra("NewAgentNameEdit");
            NewAgentPhoneEdittxt = Intent.GetStringExtra("NewAgentPhoneEdit");
            NewAgentEmailtxt = Intent.GetStringExtra("NewAgentEmail");
            NewAgentGenderEdittxt = Intent.GetStringExtra("NewAgentGenderEdit");
            passwordETtxt = Intent.GetStringExtra("passwordET");
            NewAgentdobEdittxt = Intent.GetStringExtra("NewAgentdobEdit");
            redirect = FindViewById<Button>(Resource.Id.button_redirect);
            SponserEditTxttxt = Intent.GetStringExtra("SponserEditTxt");
            // The button is the only trigger for the registration post.
            redirect.Click += Redirect_Click;
        }
        private async void Redirect_Click(object sender, EventArgs e)
        {
            // The result is ignored and the screen finishes once the post is answered; a network
            // failure or a body that is not JSON keeps the screen open with a toast.
            try
            {
                await RegisterAgentPost();
                Finish();
            }
            catch (Exception)
            {
                Toast.MakeText(this, "Sorry something went wrong | Please try again", ToastLength.Short).Show();
            }
        }

        public async Task<RegisterAgent> RegisterAgentPost()
        {
            // Every new agent is created with level "D01", status "SUSPENDED", FirstTimeLogin
            // "NEW", Logout "0" and point balances of "0.00"; all the other fields, DOB included,
            // are empty strings rather than null.
            RegistationAgInfo Membersreg = new RegistationAgInfo
            {
                AgentCode = "",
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
            };

            // URLSource.Api receives the full registration address, and the string it returns is
            // what gets posted to.
            string url = MainActivity_MVVM.URLSource.Api("https://members.example/member_ws/api/Registeration/RegisterAgent");
            HttpClient client = new HttpClient();

            string jsonAgent = JsonConvert.SerializeObject(Membersreg);

            // No status check follows: the body of an error response is still read and handed to
            // the deserializer.
            HttpResponseMessage responseAgent = await client.PostAsync(url,
            new StringContent(jsonAgent, System.Text.Encoding.UTF8, "application/json"));

            var resultAgent = await responseAgent.Content.ReadAsStringAsync();
            // Returns null when the body is empty; a body that is not valid JSON throws, and
            // Redirect_Click catches that and keeps the screen open.
            return JsonConvert.DeserializeObject<RegisterAgent>(resultAgent);
        }

    }

}
