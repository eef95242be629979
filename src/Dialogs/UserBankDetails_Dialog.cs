/*
 * Shows the bank name, account holder and account number for the agent in the local login record,
 * fetched from a web API. OnCreateView reads the member code from that record, then starts
 * CheckAgentInfo without waiting for it. The three TextViews are filled only when the server
 * returns a record marked as existing. Failures are reported with toasts through the activity
 * captured when the request starts, and the Done button dismisses the dialog.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Preferences;
using Android.Views;
using Android.Widget;
using Com.Airbnb.Lottie;
using Newtonsoft.Json;
using aldevo.Models;
using aldevo.Sqlite;

namespace aldevo.Dialogs
{
    /// <summary>
    /// Shows the agent's bank account details
    /// </summary>
    [Activity(Label = "UserBankDetails_Dialog")]
    public class UserBankDetails_Dialog : DialogFragment
    {
        private static LottieAnimationView animation_view;

        private TextView bankNameTxtv;
        private TextView holderNameTxtv;
        private TextView AccountNumberTxtv;

        private Button DoneBtn;

        private ISharedPreferences prefs;
        private ISharedPreferencesEditor editor;

        private RepositorySqlTBConn repositorySqlTBConn;

        /// <summary>
        /// Member code from the local login record. It stays null when that record is missing or
        /// reading it throws, and is then sent as an empty AgentCode.
        /// </summary>
        private string memberID;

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

            View view = inflater.Inflate(Resource.Layout.AgentUserBankAccount, container, false);

            repositorySqlTBConn = new RepositorySqlTBConn();

            prefs = PreferenceManager.GetDefaultSharedPreferences(this.Activity);
            editor = prefs.Edit();

            bankNameTxtv = view.FindViewById<TextView>(Resource.Id.bankNameTxtv);
            holderNameTxtv = view.FindViewById<TextView>(Resource.Id.holderNameTxtv);
            AccountNumberTxtv = view.FindViewById<TextView>(Resource.Id.AccountNumberTxtv);

            // Any exception while reading the local data is swallowed with no toast, unlike a null
            // record, which shows one.
            try
            {
                //Get Local DATA
                MdlLogin model = repositorySqlTBConn.GetAllAgentDAta();

                if (model != null)
                {
                    memberID = model.MemberCode;
                    
                }
                else
                {
                    Toast.MakeText(this.Activity, "faild to load data please try again", ToastLength.Short).Show();
                }
                
            }
            catch (Exception e1) { }

            // Started without awaiting, so the view is shown at once and filled in when the
            // answer comes (at most after the 5 second timeout).
            CheckAgentInfo(memberID);

            DoneBtn = view.FindViewById<Button>(Resource.Id.DoneBtn);
            DoneBtn.Click += DoneBtn_Click;

            return view;
        }

        /// <summary>
        /// OnCreateView ignores the returned string, which is the body, a status name or exception
        /// text; the visible effects are the TextViews and the toasts.
        /// </summary>
        public async Task<string> CheckAgentInfo(string memberID)
        {
            // Taken before the request: a dialog closed meanwhile no longer has its activity.
            var activity = this.Activity;
            // The member code is URL-escaped into the query string and the URL passes through
            // URLSource.Api before the GET is built.
            var httpWebRequest = (System.Net.HttpWebRequest)WebRequest.Create(new Uri(MainActivity_MVVM.URLSource.Api("https://api.example/ws/api/Bank/GetAgentBankDetails?AgentCode=" + Uri.EscapeDataString(memberID ?? string.Empty))));
            httpWebRequest.ContentType = "text/html";
            httpWebRequest.Method = "GET";
            httpWebRequest.Timeout = 5000; //Setting the time out period to 5 seconds

            try
            {
                // On a WebException or a body that is not JSON only a toast is shown and the
                // fields stay empty.
                using (var response = await httpWebRequest.GetResponseAsync() as System.Net.HttpWebResponse)
                {

                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        var streamReader = new System.IO.StreamReader(response.GetResponseStream());
                        var responseBody = streamReader.ReadToEnd();

                        // Deserialized before the emptiness test; an empty body gives a null r,
                        // but the method returns before r is read.
                        BankMdl r = JsonConvert.DeserializeObject<BankMdl>(responseBody);

                        if (string.IsNullOrWhiteSpace(responseBody))
                        {
                            // Returns, for example, "OKResponse contained an empty body...", with
                            // no toast, and the fields stay blank.
                            return response.StatusCode + "Response contained an empty body...";
                        }
                        else if (r.Error == true)
                        {

                            // The server set its error flag: only a toast is shown, and the fields
                            // keep their layout text.
                            Toast.MakeText(activity, "There is no bank account details, Call Hq for more information.", ToastLength.Short).Show();

                        }
                        else if (r.Existed == true)
                        {
                            prefs = PreferenceManager.GetDefaultSharedPreferences(activity);
                            editor = prefs.Edit();

                            AgentBankDetails agentBankDetails = r.Mdl;

                            // Finding bank details also clears the shared ScannerClosed flag.
                            LoginMainPage.AgentsSellerBuyer.ScannerClosed = false;

                            // The await resumes on the UI thread's context it started from, so the
                            // TextViews can be set directly here.
                            bankNameTxtv.Text = agentBankDetails.BankName;
                            holderNameTxtv.Text = agentBankDetails.AccountName;
                            AccountNumberTxtv.Text = agentBankDetails.AccountNo;

                        }
                        else
                        {
                            // Neither Error nor Existed is true: a generic error toast is shown
                            // and the body is still returned.
                            Toast.MakeText(activity, "Error...!!!", ToastLength.Short).Show();
                        }

                        return responseBody;
                    }
                    else if (response.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        Toast.MakeText(activity, "Connection Timeout:", ToastLength.Short).Show();
                        return response.StatusCode.ToString();
                    }
                    else if (response.StatusCode == HttpStatusCode.GatewayTimeout)
                    {
                        Toast.MakeText(activity, "Connection Timeout:" + response.StatusCode.ToString(), ToastLength.Short).Show();
                        return response.StatusCode.ToString();
                    }
                    else
                    {
                        // Any other status returns its enum name, for example "NotFound", with no
                        // toast.
                        return response.StatusCode.ToString();
                    }

                }
            }
            catch (WebException e1)
            {
                // HttpWebRequest raises connection failures and error statuses as WebException, so
                // they show this toast and return the exception text.
                Toast.MakeText(activity, "Connection Timeout C1", ToastLength.Short).Show();
                return e1.ToString();
            }
            catch (JsonException e1)
            {
                Toast.MakeText(activity, "Error...!!!", ToastLength.Short).Show();
                return e1.ToString();
            }
        }

        private void DoneBtn_Click(object sender, EventArgs e)
        {
            // Dismissing does not stop a pending CheckAgentInfo; its toasts use the activity it
            // captured at the start.
            Dismiss();
        }
    }
}
