/*
 * Fetches the member's transaction history from a web API and lists it in a RecyclerView. OnCreate
 * reads MemberID from the default shared preferences, sets up the toolbar and hides the fragment
 * container. Only when CrossConnectivity reports a connection does it await GetTransactionHistory.
 * That method puts MemberID in the query string, parses the JSON body into MainTransactionHistory
 * and also stores it in the mdl field. A null result, or an exception while binding the list,
 * shows a toast. With no connection the list stays empty and no message appears.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using Java.Util;
using Newtonsoft.Json;
using RestSharp;
using Plugin.Connectivity;

namespace aldevo.Wallet.Activity
{
    [Activity(Label = "Transaction History")]
    public class TransactionHistory : AppCompatActivity
    {

        string category;
        string subcategory;
        Button maxis, digi;
        Android.Support.V7.Widget.Toolbar toolbar;

        private View rootView;
        private string _AgentCode;
        private string Spinneritem;

        ISharedPreferences prefs;
        ISharedPreferencesEditor editor;
        ImageView SponserIV;

        public global::aldevo.Sqlite.RepositorySqlTBConn repositorySqlTBConn;

        FrameLayout fragment_container;
        LinearLayout TopBKLinear, TopBPLinear;
        ProgressDialog progress;
        BottomNavigationView bottomNavigation;
        ListView listviewDataBundle;

        string prodname, amt, prodsubcode, prodcode, billername, MemberID;
        string Lst;

        Android.Support.V7.Widget.RecyclerView rc;

        static Android.Support.V7.Widget.RecyclerView.LayoutManager mLayoutManager;
        static Android.Support.V7.Widget.RecyclerView.LayoutManager mLayoutManager2;
        global::aldevo.Adapters.TransactionHistoryAdapter adapter;

        MainTransactionHistory mdl;

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            this.SetContentView(Resource.Layout.transaction_history);

            progress = new Android.App.ProgressDialog(this);
            progress.SetCancelable(false);

            prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            editor = prefs.Edit();
            // When no MemberID is stored, the literal "NoAgent" is used. The request is then sent
            // with AgentCode=NoAgent.
            MemberID = prefs.GetString("MemberID", "NoAgent");

            rootView = FindViewById<View>(Android.Resource.Id.Content);
            toolbar = this.FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar1);
            this.SetSupportActionBar(toolbar);
            this.SupportActionBar.Title = "Transaction History";
            this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            this.SupportActionBar.SetDisplayShowHomeEnabled(true);

            fragment_container = FindViewById<FrameLayout>(Resource.Id.fragment_container);
            fragment_container.Visibility = ViewStates.Gone;

            TopBKLinear = this.FindViewById<LinearLayout>(Resource.Id.TopBKLinear);

            prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            bottomNavigation = FindViewById<BottomNavigationView>(Resource.Id.navigation);
            BottomNavigationViewUtils.SetShiftMode(bottomNavigation, false, false);


            // If there is no connection, nothing is fetched, no adapter is attached and no toast
            // is shown.
            if (CrossConnectivity.Current.IsConnected)
            {

                // The request is awaited, so the UI thread stays free until it returns or times
                // out.
                mdl = await GetTransactionHistory();
                // Any exception while finding the RecyclerView or building and attaching the
                // adapter shows the same toast as a null result.
                if(mdl != null)
                {
                    try
                    {
                        rc = this.FindViewById<Android.Support.V7.Widget.RecyclerView>(Resource.Id.recyclerview);
                        // This local hides the static field of the same name. The layout manager
                        // is held only by the RecyclerView.
                        Android.Support.V7.Widget.LinearLayoutManager mLayoutManager = new Android.Support.V7.Widget.LinearLayoutManager(this);
                        rc.SetLayoutManager(mLayoutManager);
                        adapter = new global::aldevo.Adapters.TransactionHistoryAdapter(this, mdl.lst);
                        rc.SetAdapter(adapter);
                    }
                    catch
                    {
                        Toast.MakeText(this, "You have not purchase anything from Onepay", ToastLength.Short).Show();
                    }
                }
                else
                {
                    Toast.MakeText(this, "You have not purchase anything from Onepay", ToastLength.Short).Show();
                }
            }
        }

        /// <summary>
        /// Any menu item, including the up arrow, just finishes this activity and returns to the
        /// screen below it.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Finish();
            return true;
        }
        
        /// <summary>
        /// Returns the parsed history on HTTP 200, returns the field's current value for other
        /// statuses, and returns null when the request fails or the body does not parse.
        /// </summary>
        public async Task<MainTransactionHistory> GetTransactionHistory()
        {
            // The URI is built before the try block. An exception from building it is not caught
            // by this method's catch and reaches the awaiting OnCreate.
            var url = new Uri(MainActivity_MVVM.URLSource.Api("https://wallet-api.example/aldevo_ws/api/OnePayProduct/TransactionHistory?AgentCode=" + MemberID));
            var request = WebRequest.Create(url) as HttpWebRequest;
            request.ContentType = "text/html";
            request.Method = "GET";
            // Timeout is in milliseconds: 5 seconds.
            request.Timeout = 5000;

            try
            {
                // HttpWebRequest raises WebException for most non-success statuses. The catch
                // below turns that into a toast of the exception message and a null result.
                using (HttpWebResponse response = await request.GetResponseAsync() as HttpWebResponse)
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        // The whole body is read into one string before parsing.
                        var responseJson = await new StreamReader(response.GetResponseStream()).ReadToEndAsync();

                        // Assigning the field as well as returning it means the field holds the
                        // last parsed result. A body that is the JSON literal null parses to null,
                        // so OnCreate shows its toast.
                        mdl = JsonConvert.DeserializeObject<MainTransactionHistory>(responseJson);
                        return mdl;
                    }
                    else if (response.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: B2", ToastLength.Short).Show();

                        return mdl;
                    }
                    else if (response.StatusCode == HttpStatusCode.GatewayTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: B3" + response.StatusCode.ToString(), ToastLength.Short).Show();

                        return mdl;
                    }
                    else
                    {
                        return mdl;
                    }
                }
            }
            catch (Exception ex)
            {
                // No await here uses ConfigureAwait(false). A call started on the UI thread, as in
                // OnCreate, resumes there, so the Toast is shown from that thread.
                Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
                return null;
            }
        }

        // For Transaction History API Purpose
        public class MdlTransactionHistory
        {
            /// <summary>
            /// Every property is a string, so values arrive as text and are not parsed into numbers
            /// or dates. Json.NET matches JSON keys to these names case-insensitively and ignores
            /// keys that have no property.
            /// </summary>
            public string AgentCode { get; set; }
            public string Amt { get; set; }
            public string BeneAcctNo { get; set; }
            public string cpBalance { get; set; }
            public string ProdCode { get; set; }
            public string ProdSubCode { get; set; }
            public string PymtType { get; set; }
            public string RefID { get; set; }
            public string Result { get; set; }
            public string TxnDateTime { get; set; }
            public string TxnID { get; set; }
            public string CatType { get; set; }
            public string BillName { get; set; }
        }

        /// <summary>
        /// This is the root object of the response. OnCreate passes only lst to the adapter.
        /// </summary>
        public class MainTransactionHistory
        {
            public bool Error { get; set; }
            public List<MdlTransactionHistory> lst { get; set; }
           
        }

    }
}
