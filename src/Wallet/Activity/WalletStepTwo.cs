/*
 * Shows an Android screen that lists the products for one payment category and subcategory in a
 * two-column grid. OnCreate reads both values from the launching intent, sets the toolbar title
 * from the category and, when the device reports a connection, awaits GetBillOnly for "Pay Your
 * Bills" or GetOtherthanBill for any other category. It hands the returned list to one of two
 * adapters. Every fetcher sends a GET with category and subcategory in the query string, parses
 * the JSON body into a MainMdlWallet and stores it in the shared mdl or mdl1 field. Each fetcher
 * ends a non-OK status with that field's current value, after a toast for 408 and 504, and ends a
 * web error with a toast and null.
 */
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Plugin.Connectivity;
using aldevo.Adapters;
using aldevo.Models;
using aldevo.Sqlite;
using static aldevo.MainActivity_MVVM.URLSource;

namespace aldevo.Wallet.Activity
{
    /// <summary>
    /// Registers the class as an Android activity; Label becomes the activity's label in the
    /// generated manifest, while the toolbar title set in OnCreate is what this screen shows at the
    /// top.
    /// </summary>
    [Android.App.Activity(Label = "WalletStepTwo")]
    public class WalletStepTwo : AppCompatActivity
    {
        /// <summary>
        /// Set once in OnCreate from the intent extras, defaulting to an empty string when an extra
        /// is absent. The parameterless fetchers read these fields to build their query, while the
        /// fetchers that take parameters shadow them with their own arguments of the same names.
        /// </summary>
        String category, subcategory;

        Button maxis, digi;
        Android.Support.V7.Widget.Toolbar toolbar;

        View rootView;

        String _AgentCode, Spinneritem;

        ISharedPreferences prefs;
        ISharedPreferencesEditor editor;

        ImageView SponserIV;

        public RepositorySqlTBConn repositorySqlTBConn;
        FrameLayout fragment_container;

        LinearLayout TopBKLinear, TopBPLinear;

        ProgressDialog progress;

        BottomNavigationView bottomNavigation;

        ListView listviewDataBundle;

        String prodname, amt, prodsubcode, prodcode, billername, Lst;

        Android.Support.V7.Widget.RecyclerView rc;
        /// <summary>
        /// Static, so one pair of values is shared by every instance of this activity rather than
        /// held per screen.
        /// </summary>
        static Android.Support.V7.Widget.RecyclerView.LayoutManager mLayoutManager, mLayoutManager2;
        /// <summary>
        /// adapter backs the grid for the "Pay Your Bills" category and adapter1 for every other
        /// category; OnCreate sets only one of the two on a given screen.
        /// </summary>
        WalletStepTwoAdapter adapter;
        WalletStepTwoAdapter1 adapter1;

        /// <summary>
        /// Shared result slots. The parameterless fetchers write a parsed response to mdl, while
        /// GetOnePayPrepaidReload, GetOtherthanBill and GetBillOnly write to mdl1. A fetcher that
        /// gets a non-OK status returns whatever its slot already holds: null before any success,
        /// or an earlier result, possibly from a different endpoint. OnCreate also writes the
        /// awaited result into mdl.
        /// </summary>
        MainMdlWallet mdl, mdl1;

        /// <summary>
        /// Stays null when the category matches none of the names checked in OnCreate, and is then
        /// assigned to the toolbar as a null title.
        /// </summary>
        string toolbartitle;


        /// <summary>
        /// Runs in a fixed order: layout, intent extras, progress dialog, toolbar, hidden container
        /// and bottom bar, then the network fetch. The fetch comes last because it needs the
        /// RecyclerView from the layout set first. Because the method is async void, nothing awaits
        /// it.
        /// </summary>
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Must precede every FindViewById below, since those look up views inside this layout.
            SetContentView(Resource.Layout.WalletStepTwo_layout);

            // With the empty-string default, a missing extra leads to no matching title and a
            // query that carries an empty value, as in "?category=&subcategory=".
            category = Intent.Extras.GetString("category", "");
            subcategory = Intent.Extras.GetString("subcategory", "");

            // Non-cancelable, so the back button cannot dismiss the dialog while it is shown.
            progress = new ProgressDialog(this);
            progress.SetCancelable(false);

            //Layout
            //-- Toolbar Setup --//
            rootView = FindViewById<View>(Android.Resource.Id.Content);
            // The toolbar must be installed as the support action bar before SupportActionBar is
            // read below, otherwise that property has no bar to return.
            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);

            // Maps the incoming category name to the toolbar text. For example, "Prepaid Reload"
            // becomes "Mobile Reload", "Belnoria Packages" becomes "BelnoRia Reload" and "Pay Your
            // Bills" becomes "Pay your bills". The other four matched names pass through
            // unchanged. Comparisons are exact and case-sensitive, so "pay your bills" would match
            // nothing.
            if (category == "Pay Your Bills")
            {
                toolbartitle = "Pay your bills";
            }
            else if (category == "Belnoria Packages")
            {
                toolbartitle = "BelnoRia Reload";
            }
            else if (category == "E-Wallet")
            {
                toolbartitle = "E-Wallet";
            }
            else if (category == "Game Credit")
            {
                toolbartitle = "Game Credit";
            }
            else if (category == "Others")
            {
                toolbartitle = "Others";
            }
            else if (category == "Prepaid Reload")
            {
                toolbartitle = "Mobile Reload";
            }
            else if (category == "Television Service")
            {
                toolbartitle = "Television Service";
            }

            SupportActionBar.Title = toolbartitle;
            // Shows the Up arrow in the toolbar; tapping it reaches OnOptionsItemSelected, which
            // finishes the activity.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);


            fragment_container = FindViewById<FrameLayout>(Resource.Id.fragment_container);
            // The fragment container here and the bottom navigation below are both set to Gone, so
            // neither takes space on this screen.
            fragment_container.Visibility = ViewStates.Gone;
            TopBKLinear = FindViewById<LinearLayout>(Resource.Id.TopBKLinearLayout);

            prefs = PreferenceManager.GetDefaultSharedPreferences(this);

            //Bottom Bar 
            bottomNavigation = FindViewById<BottomNavigationView>(Resource.Id.bottom_navigation);
            BottomNavigationViewUtils.SetShiftMode(bottomNavigation, false, false);
            bottomNavigation.Visibility = ViewStates.Gone;

            // When no connection is reported, no request is made, no message is shown and the
            // RecyclerView is left without an adapter.
            if (CrossConnectivity.Current.IsConnected)
            {
                // The fetch is awaited, so the screen appears at once and the grid fills when the
                // web call returns.
                try
                {

                    rc = FindViewById<Android.Support.V7.Widget.RecyclerView>(Resource.Id.SelectBankRecycler);

                    // Two columns per row; each product from the model's lst occupies one cell, so
                    // a list of five items fills three rows with the last row half empty.
                    var gridlayoutmanager = new GridLayoutManager(this, 2);

                    rc.SetLayoutManager(gridlayoutmanager);
                    // Tells the RecyclerView that adapter changes do not alter its own size, which
                    // lets it skip relayout of itself when items change.
                    rc.HasFixedSize = true;


                    // The category decides both the endpoint and the adapter type: "Pay Your
                    // Bills" goes to GetBillOnly with WalletStepTwoAdapter, and anything else goes
                    // to GetOtherthanBill with WalletStepTwoAdapter1. Both adapters receive this
                    // activity, the category, the subcategory and the model's lst list. The
                    // awaited result is stored in mdl and replaces whatever mdl held before.
                    if (category == "Pay Your Bills")
                    {
                        // When the fetch returns null after a web error, reading mdl.lst throws a
                        // NullReferenceException. The empty catch around this block absorbs it,
                        // which leaves the grid without an adapter.
                        mdl = await GetBillOnly(category, subcategory);
                        adapter = new WalletStepTwoAdapter(this, category, subcategory, mdl.lst);
                        rc.SetAdapter(adapter);
                    }
                    else
                    {
                        mdl = await GetOtherthanBill(category, subcategory);
                        adapter1 = new WalletStepTwoAdapter1(this, category, subcategory, mdl.lst);
                        rc.SetAdapter(adapter1);
                    }

                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Handles every menu item the same way, including the Up arrow, by closing this activity;
        /// returning true marks the selection as consumed.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Finish();
            return true;
        }
        /// <summary>
        /// Synchronous fetch: GetResponse blocks the calling thread until the server answers, the
        /// request fails or Timeout elapses. The query comes from the category and subcategory
        /// fields. A 200 response is parsed into mdl and returned. A 408 or 504 shows a toast and
        /// returns the current mdl, and any other status returns the current mdl silently. A
        /// WebException shows its message and returns null.
        /// </summary>
        public MainMdlWallet GetOnePayProductMobilePrepaid()
        {
            HttpWebRequest RegApi = (HttpWebRequest)WebRequest.Create(Api(@"https://payments.example/ws/api/OnepayProduct/GetOnePayProductMobilePrepaid" + "?category=" + category + "&subcategory=" + subcategory + ""));
            RegApi.ContentType = "text/html";
            RegApi.Method = "GET";
            // HttpWebRequest.Timeout is in milliseconds, so 50000000 allows about 13.9 hours,
            // since 50000000 / 3600000 ≈ 13.9.
            RegApi.Timeout = 50000000;

            try
            {
                // The using block disposes the response, and with it the response stream, on every
                // return path inside it.
                using (var response = RegApi.GetResponse() as HttpWebResponse)
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {

                        // StreamReader defaults to UTF-8 with byte-order-mark detection. Malformed
                        // JSON makes DeserializeObject throw a JsonException, which is not a
                        // WebException, so the catch below does not handle it and it leaves this
                        // method.
                        StreamReader reader = new StreamReader(response.GetResponseStream());
                        var content = reader.ReadToEnd();
                        mdl = JsonConvert.DeserializeObject<MainMdlWallet>(content);
                        return mdl;

                    }
                    else if (response.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: B2", ToastLength.Short).Show();
                        return mdl;
                    }
                    else if (response.StatusCode == HttpStatusCode.GatewayTimeout)
                    {
                        // Concatenation appends the enum name, so the toast reads "Connection
                        // Timeout: B3GatewayTimeout".
                        Toast.MakeText(this, "Connection Timeout: B3" + response.StatusCode.ToString(), ToastLength.Short).Show();
                        return mdl;
                    }
                    else
                    {
                        return mdl;
                    }

                }
            }
            catch (WebException ext)
            {
                // ext.Message is the framework's description of the failure, shown briefly before
                // null is returned. Callers must check for null before reading lst.
                Toast.MakeText(this, ext.Message, ToastLength.Short).Show();
                return null;
            }
        }

        /// <summary>
        /// Follows the same request setup, status branches and mdl write as
        /// GetOnePayProductMobilePrepaid, with its own endpoint path.
        /// </summary>
        public MainMdlWallet GetOnePayProductInternetPrepaid()
        {
            HttpWebRequest RegApi = (HttpWebRequest)WebRequest.Create(Api(@"https://payments.example/ws/api/OnepayProduct/GetOnePayProductInternetPrepaid" + "?category=" + category + "&subcategory=" + subcategory + ""));
            RegApi.ContentType = "text/html";
            RegApi.Method = "GET";
            RegApi.Timeout = 50000000;

            try
            {
                // Blocks the calling thread until a response or failure; the returned model is the
                // freshly parsed one only on a 200.
                using (var response = RegApi.GetResponse() as HttpWebResponse)
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {

                        StreamReader reader = new StreamReader(response.GetResponseStream());
                        var content = reader.ReadToEnd();
                        mdl = JsonConvert.DeserializeObject<MainMdlWallet>(content);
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
            catch (WebException ext)
            {
                Toast.MakeText(this, ext.Message, ToastLength.Short).Show();
                return null;
            }
        }

        /// <summary>
        /// Same synchronous pattern as GetOnePayProductMobilePrepaid against its own endpoint: it
        /// writes mdl on 200, returns the current mdl on other statuses and returns null on a
        /// WebException.
        /// </summary>
        public MainMdlWallet GetOnePayProductIDDSTD()
        {
            HttpWebRequest RegApi = (HttpWebRequest)WebRequest.Create(Api(@"https://payments.example/ws/api/OnepayProduct/GetOnePayProductIDDSTD" + "?category=" + category + "&subcategory=" + subcategory + ""));
            RegApi.ContentType = "text/html";
            RegApi.Method = "GET";
            RegApi.Timeout = 50000000;

            try
            {
                using (var response = RegApi.GetResponse() as HttpWebResponse)
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {

                        StreamReader reader = new StreamReader(response.GetResponseStream());
                        var content = reader.ReadToEnd();
                        mdl = JsonConvert.DeserializeObject<MainMdlWallet>(content);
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
            catch (WebException ext)
            {
                Toast.MakeText(this, ext.Message, ToastLength.Short).Show();
                return null;
            }
        }

        /// <summary>
        /// Same steps as the other parameterless fetchers; the query again uses the category and
        /// subcategory fields set by OnCreate, so calling it before OnCreate sends null values
        /// concatenated as empty text.
        /// </summary>
        public MainMdlWallet GetOnePayProductPrepaidTV()
        {
            HttpWebRequest RegApi = (HttpWebRequest)WebRequest.Create(Api(@"https://payments.example/ws/api/OnepayProduct/GetOnePayProductPrepaidTV" + "?category=" + category + "&subcategory=" + subcategory + ""));
            RegApi.ContentType = "text/html";
            RegApi.Method = "GET";
            RegApi.Timeout = 50000000;

            try
            {
                using (var response = RegApi.GetResponse() as HttpWebResponse)
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {

                        StreamReader reader = new StreamReader(response.GetResponseStream());
                        var content = reader.ReadToEnd();
                        mdl = JsonConvert.DeserializeObject<MainMdlWallet>(content);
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
            catch (WebException ext)
            {
                Toast.MakeText(this, ext.Message, ToastLength.Short).Show();
                return null;
            }
        }

        /// <summary>
        /// Same synchronous flow; because it writes the shared mdl, a success here replaces any
        /// model another parameterless fetcher or OnCreate stored there.
        /// </summary>
        public MainMdlWallet GetOnePayProductEntertainment()
        {
            HttpWebRequest RegApi = (HttpWebRequest)WebRequest.Create(Api(@"https://payments.example/ws/api/OnepayProduct/GetOnePayProductEntertainment" + "?category=" + category + "&subcategory=" + subcategory + ""));
            RegApi.ContentType = "text/html";
            RegApi.Method = "GET";
            RegApi.Timeout = 50000000;

            try
            {
                using (var response = RegApi.GetResponse() as HttpWebResponse)
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {

                        StreamReader reader = new StreamReader(response.GetResponseStream());
                        var content = reader.ReadToEnd();
                        mdl = JsonConvert.DeserializeObject<MainMdlWallet>(content);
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
            catch (WebException ext)
            {
                Toast.MakeText(this, ext.Message, ToastLength.Short).Show();
                return null;
            }
        }

        /// <summary>
        /// Same synchronous pattern against its own endpoint; results land in mdl like the other
        /// parameterless fetchers.
        /// </summary>
        public MainMdlWallet GetOnePayProductEwallet()
        {
            HttpWebRequest RegApi = (HttpWebRequest)WebRequest.Create(Api(@"https://payments.example/ws/api/OnepayProduct/GetOnePayProductEwallet" + "?category=" + category + "&subcategory=" + subcategory + ""));
            RegApi.ContentType = "text/html";
            RegApi.Method = "GET";
            RegApi.Timeout = 50000000;

            try
            {
                using (var response = RegApi.GetResponse() as HttpWebResponse)
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {

                        StreamReader reader = new StreamReader(response.GetResponseStream());
                        var content = reader.ReadToEnd();
                        mdl = JsonConvert.DeserializeObject<MainMdlWallet>(content);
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
            catch (WebException ext)
            {
                Toast.MakeText(this, ext.Message, ToastLength.Short).Show();
                return null;
            }
        }

        /// <summary>
        /// Matches the other parameterless fetchers except for its 504 branch.
        /// </summary>
        public MainMdlWallet GetOnePayProductOthers()
        {
            HttpWebRequest RegApi = (HttpWebRequest)WebRequest.Create(Api(@"https://payments.example/ws/api/OnepayProduct/GetOnePayProductOthers" + "?category=" + category + "&subcategory=" + subcategory + ""));
            RegApi.ContentType = "text/html";
            RegApi.Method = "GET";
            RegApi.Timeout = 50000000;

            try
            {
                using (var response = RegApi.GetResponse() as HttpWebResponse)
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {

                        StreamReader reader = new StreamReader(response.GetResponseStream());
                        var content = reader.ReadToEnd();
                        mdl = JsonConvert.DeserializeObject<MainMdlWallet>(content);
                        return mdl;

                    }
                    else if (response.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: B2", ToastLength.Short).Show();
                        return mdl;
                    }
                    else if (response.StatusCode == HttpStatusCode.GatewayTimeout)
                    {
                        // Here a 504 shows the B2 text and returns null instead of the stored mdl,
                        // so the caller gets null even when mdl still holds an earlier response;
                        // the mdl field itself is left unchanged.
                        Toast.MakeText(this, "Connection Timeout: B2", ToastLength.Short).Show();
                        return null;
                    }
                    else
                    {
                        return mdl;
                    }

                }
            }
            catch (WebException ext)
            {
                Toast.MakeText(this, ext.Message, ToastLength.Short).Show();
                return null;
            }
        }

        /// <summary>
        /// Same request setup and status handling as GetOnePayProductMobilePrepaid, writing the
        /// parsed model to mdl on a 200.
        /// </summary>
        public MainMdlWallet GetOnePayProductElectricity()
        {
            HttpWebRequest RegApi = (HttpWebRequest)WebRequest.Create(Api(@"https://payments.example/ws/api/OnepayProduct/GetOnePayProductElectricity" + "?category=" + category + "&subcategory=" + subcategory + ""));
            RegApi.ContentType = "text/html";
            RegApi.Method = "GET";
            RegApi.Timeout = 50000000;

            try
            {
                using (var response = RegApi.GetResponse() as HttpWebResponse)
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {

                        StreamReader reader = new StreamReader(response.GetResponseStream());
                        var content = reader.ReadToEnd();
                        mdl = JsonConvert.DeserializeObject<MainMdlWallet>(content);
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
            catch (WebException ext)
            {
                Toast.MakeText(this, ext.Message, ToastLength.Short).Show();
                return null;
            }
        }

        /// <summary>
        /// Same synchronous pattern as the other parameterless fetchers, with its own endpoint
        /// path.
        /// </summary>
        public MainMdlWallet GetOnePayProductWater()
        {
            HttpWebRequest RegApi = (HttpWebRequest)WebRequest.Create(Api(@"https://payments.example/ws/api/OnepayProduct/GetOnePayProductwater" + "?category=" + category + "&subcategory=" + subcategory + ""));
            RegApi.ContentType = "text/html";
            RegApi.Method = "GET";
            RegApi.Timeout = 50000000;

            try
            {
                using (var response = RegApi.GetResponse() as HttpWebResponse)
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {

                        StreamReader reader = new StreamReader(response.GetResponseStream());
                        var content = reader.ReadToEnd();
                        mdl = JsonConvert.DeserializeObject<MainMdlWallet>(content);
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
            catch (WebException ext)
            {
                Toast.MakeText(this, ext.Message, ToastLength.Short).Show();
                return null;
            }
        }

        /// <summary>
        /// Same synchronous pattern; a 408 or 504 returns the current mdl after a toast, which can
        /// be a model from an unrelated earlier call.
        /// </summary>
        public MainMdlWallet GetOnePayProductBPEntertainment()
        {
            HttpWebRequest RegApi = (HttpWebRequest)WebRequest.Create(Api(@"https://payments.example/ws/api/OnepayProduct/GetOnePayProductBPEntertainment" + "?category=" + category + "&subcategory=" + subcategory + ""));
            RegApi.ContentType = "text/html";
            RegApi.Method = "GET";
            RegApi.Timeout = 50000000;

            try
            {
                using (var response = RegApi.GetResponse() as HttpWebResponse)
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {

                        StreamReader reader = new StreamReader(response.GetResponseStream());
                        var content = reader.ReadToEnd();
                        mdl = JsonConvert.DeserializeObject<MainMdlWallet>(content);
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
            catch (WebException ext)
            {
                Toast.MakeText(this, ext.Message, ToastLength.Short).Show();
                return null;
            }
        }

        /// <summary>
        /// Its category and subcategory parameters shadow the fields of the same names, so the
        /// query uses the arguments rather than the values from the intent. It writes mdl1 instead
        /// of mdl and otherwise keeps the same blocking call and status handling.
        /// </summary>
        public MainMdlWallet GetOnePayPrepaidReload(string category, string subcategory)
        {
            HttpWebRequest RegApi = (HttpWebRequest)WebRequest.Create(Api(@"https://payments.example/ws/api/OnePayProduct/GetOnePayByProduct" + "?category=" + category + "&subcategory=" + subcategory + ""));
            RegApi.ContentType = "text/html";
            RegApi.Method = "GET";
            RegApi.Timeout = 50000000;

            try
            {
                using (var response = RegApi.GetResponse() as HttpWebResponse)
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {

                        StreamReader reader = new StreamReader(response.GetResponseStream());
                        var content = reader.ReadToEnd();
                        mdl1 = JsonConvert.DeserializeObject<MainMdlWallet>(content);
                        return mdl1;

                    }
                    else if (response.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: B2", ToastLength.Short).Show();
                        return mdl1;
                    }
                    else if (response.StatusCode == HttpStatusCode.GatewayTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: B3" + response.StatusCode.ToString(), ToastLength.Short).Show();
                        return mdl1;
                    }
                    else
                    {
                        return mdl1;
                    }

                }
            }
            catch (WebException ext)
            {
                Toast.MakeText(this, ext.Message, ToastLength.Short).Show();
                return null;
            }
        }

        //Utilities Service (Net TV, Water.....)
        public async Task<MainMdlWallet> GetOtherthanBill(string category, string subcategory)
        {
            // Asynchronous fetch used by OnCreate for every category except "Pay Your Bills".
            // GetResponseAsync and ReadToEndAsync release the UI thread while waiting. Both awaits
            // resume on the captured context, so when called from OnCreate the toasts below run on
            // the UI thread. A 200 result goes to mdl1, and OnCreate also stores it in mdl.
            HttpWebRequest RegApi = (HttpWebRequest)WebRequest.Create(Api(@"https://payments.example/ws/api/OnepayProduct/GetOtherthanBill" + "?category=" + category + "&subcategory=" + subcategory + ""));
            RegApi.ContentType = "text/html";
            RegApi.Method = "GET";
            RegApi.Timeout = 5000;

            try
            {
                // The await lets the response arrive without blocking; the using block disposes
                // the response once any branch below returns.
                using (var response = await RegApi.GetResponseAsync() as HttpWebResponse)
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {

                        StreamReader reader = new StreamReader(response.GetResponseStream());
                        // The whole body is read into one string before Json.NET parses it into
                        // MainMdlWallet, and that parsing runs synchronously on the resumed
                        // context.
                        var content = await reader.ReadToEndAsync();
                        mdl1 = JsonConvert.DeserializeObject<MainMdlWallet>(content);
                        return mdl1;

                    }
                    else if (response.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: B2", ToastLength.Short).Show();
                        // Returns the mdl1 left by any earlier GetBillOnly, GetOtherthanBill or
                        // GetOnePayPrepaidReload call, or null if none has succeeded yet.
                        return mdl1;
                    }
                    else if (response.StatusCode == HttpStatusCode.GatewayTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: B3" + response.StatusCode.ToString(), ToastLength.Short).Show();
                        return mdl1;
                    }
                    else
                    {
                        return mdl1;
                    }

                }
            }
            catch (WebException ext)
            {
                Toast.MakeText(this, ext.Message, ToastLength.Short).Show();
                // OnCreate passes this null straight to mdl.lst, so a web error here ends with the
                // toast and an empty grid.
                return null;
            }
        }

        //Bill payment API
        public async Task<MainMdlWallet> GetBillOnly(string category, string subcategory)
        {
            // Mirrors GetOtherthanBill against the bill endpoint. OnCreate calls it only when the
            // category is exactly "Pay Your Bills", and its list feeds WalletStepTwoAdapter.
            HttpWebRequest RegApi = (HttpWebRequest)WebRequest.Create(Api(@"https://payments.example/ws/api/OnepayProduct/GetBillOnly" + "?category=" + category + "&subcategory=" + subcategory + ""));
            RegApi.ContentType = "text/html";
            RegApi.Method = "GET";
            RegApi.Timeout = 5000;

            try
            {
                // Awaited like GetOtherthanBill; the response is disposed on every return path
                // from this block.
                using (var response = await RegApi.GetResponseAsync() as HttpWebResponse)
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {

                        StreamReader reader = new StreamReader(response.GetResponseStream());
                        var content = await reader.ReadToEndAsync();
                        // Shares mdl1 with GetOtherthanBill and GetOnePayPrepaidReload, so a
                        // success here replaces whatever those calls last stored.
                        mdl1 = JsonConvert.DeserializeObject<MainMdlWallet>(content);
                        return mdl1;

                    }
                    else if (response.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: B2", ToastLength.Short).Show();
                        return mdl1;
                    }
                    else if (response.StatusCode == HttpStatusCode.GatewayTimeout)
                    {
                        // As in the other fetchers, the enum name is appended, giving "Connection
                        // Timeout: B3GatewayTimeout".
                        Toast.MakeText(this, "Connection Timeout: B3" + response.StatusCode.ToString(), ToastLength.Short).Show();
                        return mdl1;
                    }
                    else
                    {
                        return mdl1;
                    }

                }
            }
            catch (WebException ext)
            {
                // The toast shows the framework's message, and null goes back to OnCreate, where
                // reading lst then fails inside its empty catch.
                Toast.MakeText(this, ext.Message, ToastLength.Short).Show();
                return null;
            }
        }
    }
}
