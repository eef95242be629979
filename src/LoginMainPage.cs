using System;
using System.IO;
using System.Net;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Support.V7.App;
using Android.Widget;
using Newtonsoft.Json;
using aldevo.Models;
using aldevo.Sqlite;
using static aldevo.MainActivity_MVVM.URLSource;

namespace aldevo
{
    [Activity(Label = "Login", Theme = "@style/AppTheme")]
    public class LoginMainPage : AppCompatActivity
    {
        private EditText usernameEdit;
        private EditText passowrdEdit;
        private Button LoginBtn;
        RepositorySqlTBConn repositorySqlTBConn;
        MdlLoginData GetAgentInfoSNData;
        string APKNumber;

        public static class URLSource1
        {
        }

        /// <summary>
        /// State shared by the point-of-sale screens; AgentSeller is the logged-in member's code.
        /// </summary>
        public static class AgentsSellerBuyer
        {
            public static bool ScannerClosed;
            public static string ScanResult = "";
            public static bool UploadStatuesDone;
            public static bool AgentHasItems;
            public static string AgentSeller;
            public static int PendingAgentItems;
            public static int PendingCustomerItems;
            public static int PendingStockistItems;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Login_Page);
            APKNumber = Resources.GetString(Resource.String.MyAPPVersion);
            usernameEdit = FindViewById<EditText>(Resource.Id.usernameEdit);
            passowrdEdit = FindViewById<EditText>(Resource.Id.passowrdEdit);
            LoginBtn = FindViewById<Button>(Resource.Id.LoginBtn);
            LoginBtn.Click += LoginBtn_Click;
        }

        private void LoginBtn_Click(object sender, EventArgs e)
        {
            string MemberID = usernameEdit.Text;
            string Password = passowrdEdit.Text;
            if (LoginRequest(MemberID, Password))
            {
                MdlLogin mdl = GetAgentInfoSNData.mdl;
                ISharedPreferencesEditor editor = PreferenceManager.GetDefaultSharedPreferences(this).Edit();
                editor.PutString("MemberID", MemberID);
                editor.PutString("MemberCode", MemberID);
                editor.PutString("MemberPass", Password);
                editor.PutBoolean("MLoggedIn", true);
                editor.PutString("MemberName", mdl.MemberName);
                editor.PutString("PreferedName", mdl.PreferedName);
                editor.PutString("CompanyName", mdl.CompanyName);
                editor.PutString("Email", mdl.Email);
                editor.PutString("ImageUrl", mdl.ImageUrl);
                editor.PutString("AgentLevel", mdl.AgentLevel);
                editor.PutString("CreatedDate", mdl.CreatedDate);
                editor.PutString("MemberType", mdl.MemberType);
                editor.PutString("AgentSellerCode_Login", MemberID);
                editor.PutString("cpBalance", mdl.cpBalance);
                editor.PutString("AuthKey", mdl.AuthKey);
                editor.PutString("MID", mdl.MID);
                editor.PutString("TID", mdl.TID);
                editor.PutString("Channel", mdl.Channel);
                editor.Commit();
                AgentsSellerBuyer.AgentSeller = MemberID;
                StartActivity(new Intent(this, typeof(MainActivity)));
                Finish();
            }
        }

        public bool LoginRequest(string MemberID, string Password)
        {
            var request = (HttpWebRequest)WebRequest.Create(new System.Uri(Api("https://members.example/agent_ws/api/Login/test?MemberCode=" + System.Uri.EscapeDataString(MemberID ?? "") + "&Password=" + System.Uri.EscapeDataString(Password ?? "") + "&ApkVersion=" + APKNumber)));
            request.ContentType = "text/html";
            request.Method = "GET";
            request.Timeout = 5000;
            try
            {
                using (var response1 = request.GetResponse() as HttpWebResponse)
                {
                    if (response1.StatusCode == HttpStatusCode.OK)
                    {
                        var result = new StreamReader(response1.GetResponseStream()).ReadToEnd();
                        GetAgentInfoSNData = JsonConvert.DeserializeObject<MdlLoginData>(result);
                        if (string.IsNullOrWhiteSpace(result))
                        {
                            Toast.MakeText(this, "Error L401 Login failed , Please try again", ToastLength.Short).Show();
                            return false;
                        }
                        if (GetAgentInfoSNData.Error)
                        {
                            Toast.MakeText(this, "Error L402 Login failed , Please try again", ToastLength.Short).Show();
                            return false;
                        }
                        if (!GetAgentInfoSNData.ValidApk)
                        {
                            Toast.MakeText(this, "Login failed, Please update your app", ToastLength.Short).Show();
                            return false;
                        }
                        if (!GetAgentInfoSNData.Existed)
                        {
                            Toast.MakeText(this, "Login failed, Please Check your Id and Password", ToastLength.Short).Show();
                            return false;
                        }
                        if (!GetAgentInfoSNData.AgentActive)
                        {
                            Toast.MakeText(this, "Login failed, Please activate your account", ToastLength.Short).Show();
                            return false;
                        }
                        repositorySqlTBConn = new RepositorySqlTBConn();
                        repositorySqlTBConn.DeleteAllDataTB();
                        if (!repositorySqlTBConn.InsertAgentProfileItem(GetAgentInfoSNData.mdl))
                        {
                            Toast.MakeText(this, "Error LS402 failed to download data, Please try again", ToastLength.Short).Show();
                            return false;
                        }
                        if (GetAgentInfoSNData.SerialData.Error || !GetAgentInfoSNData.SerialData.Existed)
                        {
                            Toast.MakeText(this, "Check out Meldetia Catalog to purchase some items", ToastLength.Short).Show();
                            return true;
                        }
                        if (!repositorySqlTBConn.InsertAllSerailNumbers(GetAgentInfoSNData.SerialData.lst))
                        {
                            Toast.MakeText(this, "Error LS401 failed to download data, Please try again", ToastLength.Short).Show();
                            return false;
                        }
                        return true;
                    }
                    else if (response1.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: LG01", ToastLength.Short).Show();
                        return false;
                    }
                    else
                    {
                        Toast.MakeText(this, "Connection Timeout: LG02" + response1.StatusCode, ToastLength.Short).Show();
                        return false;
                    }
                }
            }
            catch (WebException ex)
            {
                Toast.MakeText(this, "Connection Timeout LG03", ToastLength.Short).Show();
                return false;
            }
        }
    }
}
