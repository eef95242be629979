/*
 * Shows the service screen for one wallet category chosen earlier, reading category and
 * subcategory from the intent extras and the member ID and balance from default shared
 * preferences. OnCreate picks a path by the lower-cased category: bill products from
 * GetOnepayProduct, BelnoRia plans driven by two radio buttons through InitBelnoriaRecycler, or
 * other products from GetOtherThanBill, each filling a grid through an adapter. Each fetch sends a
 * GET with a 5-second timeout and deserializes JSON into a nested model class, keeping the result
 * in a shared field (mdl, mdl1 or mdl2). Static fields let adapters call setTopupDeno, which fills
 * the airtime amount that buttonTopup_Click passes to WalletStepThreeBelnoria.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Text;
using Android.Views;
using Android.Widget;

using aldevo.Adapters;
using aldevo.functionsActivities;
using aldevo.Models;
using aldevo.Sqlite;
using aldevo.Wallet.Activity.belnoria.Wallet.Activity.aldevo.Adapters;
using aldevo.Wallet.Adapter;
using aldevo.Wallet.Model;

using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Load.Engine;
using Com.Bumptech.Glide.Request;

using ZXing.Net.Mobile.Android;

using Newtonsoft.Json;


using Android.Support.V7.Widget;

using Android.Util;

using Plugin.Connectivity;
using static aldevo.MainActivity_MVVM.URLSource;


namespace aldevo.Wallet.Activity
{
    /// <summary>
    /// OnCreate reads category and subcategory from Intent.Extras, so the intent that starts this
    /// activity carries them; a missing key reads as an empty string.
    /// </summary>
    [Android.App.Activity(Label = "WalletStepSelectedServices")]
    public class WalletStepSelectedServices : Android.Support.V7.App.AppCompatActivity
    {
        private EditText BeneAcctNo, BeneAcctNo2;
        private Button Submit, Submit2;
        private Button topup, billpayment, TestGetAllProduct,CashpoolBtn,maxis,digi;
        Android.Support.V7.Widget.Toolbar toolbar;

        FrameLayout fragment_container;
        /// <summary>
        /// Static so the static setBalance can reach it. It holds the text view of the most
        /// recently created instance and is assigned near the end of OnCreate.
        /// </summary>
        public static TextView cpBalanceTxt;

        string AgentCode;
        string AuthKey;
        string cpBalanceString;
        /// <summary>
        /// The name and denomination of the chosen airtime top-up. setTopupDeno fills them, and
        /// buttonTopup_Click forwards them to WalletStepThreeBelnoria.
        /// </summary>
        public static string tname;
        public static string tdeno;

        Wallet.Adapter.BillPaymentAdapter bpadapter;
        PrepaidReloadAdapter pradapter;

        OtherAdapter oadapter;
        OtherCollection oCollection;

        WalletAirtimeAdapter ocadapter2;
        BelnoriaPackagesAdapter ocadapter;

        string _MID;
        string JsoninString;

        /// <summary>
        /// Static context field; no code here assigns it.
        /// </summary>
        static Context c;
        View rootView;
        string _AgentCode;
        string Spinneritem;
        RadioButton rb_call, rb_data;

        /// <summary>
        /// Default shared preferences. OnCreate reads MemberID and cpBalance from them, and
        /// GetDonorMID writes DonorMID through the editor.
        /// </summary>
        ISharedPreferences prefs;
        ISharedPreferencesEditor editor;

        ImageView SponserIV;

        public RepositorySqlTBConn repositorySqlTBConn;

        public Android.Widget.Spinner sp_ProdSubCode, sp_ProdCode,
                                        sp_Amt, sp_ActType, sp_PymtType;
        public Android.Widget.Spinner sp_ProdSubCode2, sp_ProdCode2,
                                        sp_Amt2, sp_ActType2, sp_PymtType2;

        private LinearLayout billPaymentLayout, topupLayout, walletLayout;
        public static LinearLayout l1;
        public static LinearLayout l2;
        public static LinearLayout l3;
        public static LinearLayout l4;

        /// <summary>
        /// MemberID falls back to "NoAgent" when no member is saved. OnCreate replaces the stored
        /// cpBalance string with its value divided by 100.
        /// </summary>
        string MemberID, cpBalance;

        TextView result, balance_title;

        View ewAgentNameView, ICNumberView, NewAgentPhoneView, NewAgentEmailView, passwordEtView, ReEnterPasswordView;
        LinearLayout TopBKLinear, TopBPLinear;
        TextView MemberIdTxtV, NoteTxtV;
        string ReferalFromLink;
        ProgressDialog progress;
        private BottomNavigationView bottomNavigation;

        ListView listviewDataBundle;

        string prodname, amt, prodsubcode, prodcode;
        string billername;
        double cpBalanceDouble;
        string serviceRec;

        public static RecyclerView bpRecycler;
        public static RecyclerView prRecycler;
        public static RecyclerView ocRecycler;
        public static RecyclerView cpbalance;
        public static RecyclerView ocRecyclerID;
        public static RecyclerView mRecycler;
        public static RecyclerView oRecyclerID;

        private static RecyclerView.LayoutManager mLayoutManager;
        private static RecyclerView.LayoutManager mLayoutManager2;
        private static RecyclerView.LayoutManager mLayoutManager3;
        private BillPaymentCollection mBillPayment;
        private ServicesCollection mServices;
        private PrepaidReloadCollection mPrepaidReload;
        private BelnoriaCollection mBelnoria;
        private OtherAdapter oAdapter;
        string category, subcategory;

        RelativeLayout AirtimeLayout, DataBundleLayout;

        GetBalanceAdapter cpAdapter;
        private ImageView header;

        private WalletStepTwoAdpByPlanType ocadapter1;
        private WalletStepTwoAdapter bpAdapter;
        private WalletStepTwoAdapter1 obpAdapter;
        private Button belnoriatoken;

        /// <summary>
        /// Holds the latest data-bundle response from GetBelnoriaByPlan. The radio handlers reset
        /// it to null before each reload.
        /// </summary>
        MainBelnoria mdl1;
        /// <summary>
        /// Holds the latest airtime response from GetBelnoriaAirtime, which is read back to fill
        /// the airtime grid and the first amount.
        /// </summary>
        MainBelnoriaAirTime mdl2;
        /// <summary>
        /// Shared by GetOnepayProduct and GetOtherThanBill. Whichever call finishes last leaves its
        /// response here.
        /// </summary>
        MainMdlWallet mdl;

        RadioGroup RadioGroup;

        private TextView Airtimeheader, Airtimesubheader;
        /// <summary>
        /// Static, like buttontopup, so the static setTopupDeno can write the amount without an
        /// instance. Both are assigned in OnCreate, so setTopupDeno depends on OnCreate having run.
        /// </summary>
        private static EditText topupdeno;
        private RecyclerView airtimeRecyclerID;
        private static Button buttontopup;
        DonorMIDModel GetDonorMIDData;

        /// <summary>
        /// The method is async void. Layout setup before the first await runs at once, and the code
        /// after each await continues on the UI thread. The balance text at the end is set only
        /// after the chosen fetch completes.
        /// </summary>
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.WalletStepSelectedServices);

            progress = new ProgressDialog(this);
            progress.SetCancelable(false);

            rootView = FindViewById<View>(Android.Resource.Id.Content);

            prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            editor = prefs.Edit();

            MemberID = prefs.GetString("MemberID", "NoAgent");
            // The category drives both the title and the choice of loading path below. Every
            // comparison is lower-cased except the later exact-spelling checks.
            category = Intent.Extras.GetString("category", "");
            subcategory = Intent.Extras.GetString("subcategory", "");
            cpBalance = prefs.GetString("cpBalance", "");
            AgentCode = MemberID;

            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);

            //Belnoria radio button 
            RadioGroup = FindViewById<RadioGroup>(Resource.Id.rb_type);
            rb_call = FindViewById<RadioButton>(Resource.Id.rb_call);
            rb_data = FindViewById<RadioButton>(Resource.Id.rb_data);
            // The starting colours mark Data as the selected plan type. This matches
            // GetBelnoriaByPlan, which treats an empty plan type as Data.
            rb_call.SetBackgroundColor(Color.LightGray);
            rb_call.SetTextColor(Color.Black);
            rb_data.SetBackgroundColor(Color.Red);
            rb_data.SetTextColor(Color.White);

            AirtimeLayout = FindViewById<RelativeLayout>(Resource.Id.AirtimeLayout);
            DataBundleLayout = FindViewById<RelativeLayout>(Resource.Id.DataBundleLayout);

            // Both content layouts start hidden. Each branch then shows the one it fills.
            DataBundleLayout.Visibility = ViewStates.Gone;
            AirtimeLayout.Visibility = ViewStates.Gone;

            SupportActionBar.Title = "";

            TextView title = FindViewById<TextView>(Resource.Id.title);

            // The incoming "belnoria packages" is renamed to "BELNORIA RELOAD". Below, its
            // lower-case form "belnoria reload" is what selects the BelnoRia branch. The title
            // therefore reads "BELNORIA RELOAD", not the original name.
            if (category.ToLower() == "belnoria packages")
            {
                category = "BelnoRia Reload";
                category = category.ToUpper();
            }

            title.Text = category.ToUpper();

            Typeface MyFont = Typeface.CreateFromAsset(Assets, "fonts/arlrdbd.ttf");
            title.Typeface = MyFont;
            title.SetTextColor(Color.White);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            fragment_container = FindViewById<FrameLayout>(Resource.Id.fragment_container);
            fragment_container.Visibility = ViewStates.Gone;

            Airtimeheader = FindViewById<TextView>(Resource.Id.Airtimeheader);
            Airtimesubheader = FindViewById<TextView>(Resource.Id.Airtimesubheader);
            topupdeno = FindViewById<EditText>(Resource.Id.topupdeno);
            // Disabled so the user cannot type an amount. Only setTopupDeno fills it, and
            // initButton reads it.
            topupdeno.Enabled = false;

            Airtimeheader.Typeface = MyFont;
            Airtimesubheader.Typeface = MyFont;
            topupdeno.Typeface = MyFont;

            airtimeRecyclerID = FindViewById<Android.Support.V7.Widget.RecyclerView>(Resource.Id.airtimeRecyclerID);
            buttontopup = FindViewById<Button>(Resource.Id.buttontopup);
            buttontopup.Typeface = MyFont;

            TopBKLinear = FindViewById<LinearLayout>(Resource.Id.TopBKLinear);
            prefs = PreferenceManager.GetDefaultSharedPreferences(this);


            bottomNavigation = FindViewById<Android.Support.Design.Widget.BottomNavigationView>(
            Resource.Id.bottomNavigation);
            BottomNavigationViewUtils.SetShiftMode(bottomNavigation, false, false);
            bottomNavigation.Visibility = ViewStates.Gone;

            header = FindViewById<ImageView>(Resource.Id.header);

            // Must run before the branches below, because every branch uses ocRecyclerID.
            initRecycler();

            // With no connection, no branch runs and the grid stays empty. The balance is still
            // shown below.
            if (CrossConnectivity.Current.IsConnected)
            {
                // Lower-casing lets any capitalisation of "Pay Your Bills" take this branch.
                if (category.ToLower() == "pay your bills")
                {
                   mdl = await GetOnepayProduct(category, subcategory);
                    try
                    {
                        DataBundleLayout.Visibility = ViewStates.Visible;
                        AirtimeLayout.Visibility = ViewStates.Gone;

                        ocRecyclerID.Visibility = ViewStates.Visible;
                        // Bill products are laid out two per row.
                        var mLayoutManager = new GridLayoutManager(this, 2);
                        ocRecyclerID.SetLayoutManager(mLayoutManager);
                        ocRecyclerID.HasFixedSize = true;

                        // If the fetch returned null, reading mdl.lst throws here. The catch then
                        // shows the toast instead of a grid.
                        var Count = mdl.lst.Count;
                        Log.Debug("", Count.ToString());

                        // The bill adapter is attached when there is at least one product. With
                        // none the grid stays empty.
                        if (mdl.lst.Count > 0)
                        {
                            bpAdapter = new WalletStepTwoAdapter(this, category, subcategory, mdl.lst);
                            ocRecyclerID.SetAdapter(bpAdapter);
                        }
                    }
                    catch
                    {
                        Toast.MakeText(this, "Catch statement", ToastLength.Long).Show();
                    }
                }
                else if (category.ToLower() == "belnoria reload")
                {
                    rb_call.Typeface = MyFont;
                    rb_data.Typeface = MyFont;

                    // From here on, category holds "Belnoria Packages". That is the exact spelling
                    // selectRecycler expects.
                    category = "Belnoria Packages";

                    mdl1 = null;
                    // The plan-type radio group is shown and the shared grid is hidden until
                    // InitBelnoriaRecycler picks which list to show.
                    RadioGroup.Visibility = ViewStates.Visible;
                    ocRecyclerID.Visibility = ViewStates.Gone;
                    // Each radio click stores its plan type, swaps the red/grey colours, clears
                    // mdl1 and reloads the matching list.
                    rb_call.Click += (object sender, EventArgs e) =>
                      {
                          planType = "Call";
                          rb_data.SetBackgroundColor(Color.LightGray);
                          rb_data.SetTextColor(Color.Black);
                          rb_call.SetBackgroundColor(Color.Red);
                          rb_call.SetTextColor(Color.White);
                          mdl1 = null;
                          InitBelnoriaRecycler(planType);
                      };

                    rb_data.Click += (object sender, EventArgs e) =>
                    {
                        planType = "Data";
                        mdl1 = null;
                        rb_call.SetBackgroundColor(Color.LightGray);
                        rb_call.SetTextColor(Color.Black);
                        rb_data.SetBackgroundColor(Color.Red);
                        rb_data.SetTextColor(Color.White);
                        InitBelnoriaRecycler(planType);
                    };

                    // The first load passes the field's initial empty value. InitBelnoriaRecycler
                    // and GetBelnoriaByPlan both treat that as Data.
                    InitBelnoriaRecycler(planType);
                }
                else if (category != "Belnoria Packages" || category != "Pay Your Bills")
                {
                    DataBundleLayout.Visibility = ViewStates.Visible;
                    AirtimeLayout.Visibility = ViewStates.Gone;
                    // The product list for this category replaces mdl and fills the same
                    // two-column grid used for bills.
                    mdl = await GetOtherThanBill(category, subcategory);
                    var mLayoutManager = new GridLayoutManager(this, 2);
                    ocRecyclerID.SetLayoutManager(mLayoutManager);
                    ocRecyclerID.HasFixedSize = true;
                    // A failed request gives no list, and the grid then stays empty.
                    if (mdl != null && mdl.lst != null)
                    {
                        bpAdapter = new WalletStepTwoAdapter(this, category, subcategory, mdl.lst);
                        ocRecyclerID.SetAdapter(bpAdapter);
                    }
                }
            }

            cpBalanceTxt = FindViewById<TextView>(Resource.Id.cpBalanceTxt);

            // An empty or "0" stored balance is shown as "RM 0.00".
            if (string.IsNullOrEmpty(cpBalance) || cpBalance == "0" || cpBalance == "")
            {
                cpBalanceTxt.Text = "RM 0.00";
            }
            else
            {
                double balance;

                // The stored value must be numeric text and is divided by 100 for display. For
                // example "1250" becomes 12.5 and is shown as "RM 12.5", with no padding to two
                // decimals.
                balance = Convert.ToDouble(cpBalance) / 100;
                cpBalance = balance.ToString();

                cpBalanceTxt.Text = "RM " + cpBalance;
            }
        }

        /// <summary>
        /// Returns true only when the amount field has text, which happens after setTopupDeno has
        /// run at least once.
        /// </summary>
        bool initButton()
        {
            if (string.IsNullOrEmpty(topupdeno.Text))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        internal static void setTopupDeno(string name,string deno)
        {
            // Rounded only for display. For example "10.456" becomes 10.46 and shows as "RM
            // 10.46", while "10.5" shows as "RM 10.5".
            double rounded = System.Math.Round(Convert.ToDouble(deno), 2);

            tname = name;
            // tdeno keeps the unrounded string as received, and that is the value forwarded to the
            // next activity.
            tdeno = deno;

            topupdeno.Text = "RM " + rounded.ToString();
        }

        /// <summary>
        /// Current BelnoRia plan type: "" at start, then "Call" or "Data" from the radio handlers
        /// or the Data default.
        /// </summary>
        string planType = "";

        /// <summary>
        /// Fetches data-bundle plans. On OK it deserializes into mdl1 and returns it. Other handled
        /// statuses return mdl1 as it stands, and a WebException shows its message and returns
        /// null.
        /// </summary>
        public async Task<MainBelnoria> GetBelnoriaByPlan(string plantype)
        {
            // An empty plan type selects the Data radio button, recolours it and sets the field to
            // "Data" before the request is built.
            if (string.IsNullOrEmpty(plantype))
            {
                rb_data.Checked = true;
                rb_call.SetBackgroundColor(Color.LightGray);
                rb_call.SetTextColor(Color.Black);
                rb_data.SetBackgroundColor(Color.Red);
                rb_data.SetTextColor(Color.White);
                planType = "Data";

            }

            // The query uses the planType field, not the parameter. The parameter only decides
            // whether the Data default is applied.
            string url = "https://aldevo.com.my/aldevo_ws/api/Belnoria/BelnoriaPackages?planType=" + planType;
            // The URL goes through Api before the request is created; every fetch in this class
            // does the same.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(Api(url)));

            request.ContentType = "text/html";
            request.Method = "GET";
            // The timeout is in milliseconds, so a request waits at most 5 seconds for a response.
            request.Timeout = 5000;
            try
            {
                using (HttpWebResponse httpWebResponse = await request.GetResponseAsync() as HttpWebResponse)
                {
                    if (httpWebResponse.StatusCode == HttpStatusCode.OK)
                    {
                        var s = httpWebResponse.GetResponseStream();
                        StreamReader sr = new StreamReader(s);
                        string JsonResult = await sr.ReadToEndAsync();
                        mdl1 = JsonConvert.DeserializeObject<MainBelnoria>(JsonResult);

                        return mdl1;
                    }
                    else if (httpWebResponse.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: B2", ToastLength.Short).Show();
                        // Returns the previous mdl1, which is null after a radio click has just
                        // cleared it.
                        return mdl1;
                    }
                    else if (httpWebResponse.StatusCode == HttpStatusCode.GatewayTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: B3" + httpWebResponse.StatusCode.ToString(), ToastLength.Short).Show();
                        return mdl1;
                    }

                    return mdl1;
                }
            }
            catch (WebException webException)
            {
                Toast.MakeText(this, webException.Message.ToString(), ToastLength.Short).Show();
            }
            return null;

        }

        /// <summary>
        /// Marks the Call button checked and red before fetching the airtime list. The Data
        /// button's grey colouring comes from the click handler that leads here.
        /// </summary>
        public async Task<MainBelnoriaAirTime> GetBelnoriaAirtime()
        {
            rb_call.Checked = true;
            rb_call.SetBackgroundColor(Color.Red);
            rb_call.SetTextColor(Color.White);

            string url = "https://aldevo.com.my/aldevo_ws/api/Belnoria/BelnoriaAirTimePackages";
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(Api(url)));

            request.ContentType = "text/html";
            request.Method = "GET";
            request.Timeout = 5000;
            try
            {
                using (HttpWebResponse httpWebResponse = await request.GetResponseAsync() as HttpWebResponse)
                {
                    if (httpWebResponse.StatusCode == HttpStatusCode.OK)
                    {
                        var s = httpWebResponse.GetResponseStream();
                        StreamReader sr = new StreamReader(s);
                        string JsonResult = await sr.ReadToEndAsync();
                        // The airtime list is stored in mdl2 and read again by
                        // InitBelnoriaRecycler.
                        mdl2 = JsonConvert.DeserializeObject<MainBelnoriaAirTime>(JsonResult);

                        return mdl2;
                    }
                    else if (httpWebResponse.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: B2", ToastLength.Short).Show();
                        return mdl2;
                    }
                    else if (httpWebResponse.StatusCode == HttpStatusCode.GatewayTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: B3" + httpWebResponse.StatusCode.ToString(), ToastLength.Short).Show();
                        return mdl2;
                    }

                    return mdl2;
                }
            }
            catch (WebException webException)
            {
                Toast.MakeText(this, webException.Message.ToString(), ToastLength.Short).Show();
            }
            return null;
        }

        /// <summary>
        /// Fetches bill products for the category and subcategory. It stores the JSON result in the
        /// shared mdl field and returns it, or null after any exception.
        /// </summary>
        public async Task<MainMdlWallet> GetOnepayProduct(string category, string subcategory)
        {
            // Both values are appended to the query as given.
            string url = "https://aldevo.com.my/aldevo_ws/api/OnepayProduct/GetBillOnly?category=" + category + "&subcategory=" + subcategory;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(Api(url)));

            request.ContentType = "text/html";
            request.Method = "GET";
            request.Timeout = 5000;
            try
            {
                using (HttpWebResponse httpWebResponse = await request.GetResponseAsync() as HttpWebResponse)
                {
                    if (httpWebResponse.StatusCode == HttpStatusCode.OK)
                    {
                        var s = httpWebResponse.GetResponseStream();
                        StreamReader sr = new StreamReader(s);
                        string JsonResult = await sr.ReadToEndAsync();
                        mdl = JsonConvert.DeserializeObject<MainMdlWallet>(JsonResult);

                        return mdl;
                    }
                    else if (httpWebResponse.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: B2", ToastLength.Short).Show();
                        return mdl;
                    }
                    else if (httpWebResponse.StatusCode == HttpStatusCode.GatewayTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: B3" + httpWebResponse.StatusCode.ToString(), ToastLength.Short).Show();
                        return mdl;
                    }

                    return mdl;
                }
            }
            catch (Exception exception)
            {
                Toast.MakeText(this, exception.Message.ToString(), ToastLength.Short).Show();
            }
            return null;
        }

        /// <summary>
        /// Shows one of two lists. "Data" or an empty plan type shows the one-column data-bundle
        /// grid; any other value shows the five-column airtime grid. A null response throws inside
        /// the try, and the catch shows the toast.
        /// </summary>
        private async void InitBelnoriaRecycler(String planType)
        {
            if (planType == "Data" || String.IsNullOrEmpty(planType))
            {
                try
                {
                    // Shows the data-bundle grid and layout and hides the airtime layout before
                    // the fetch, so the screen switches at once.
                    ocRecyclerID.Visibility = ViewStates.Visible;
                    DataBundleLayout.Visibility = ViewStates.Visible;
                    AirtimeLayout.Visibility = ViewStates.Gone;
                    mdl1 = await GetBelnoriaByPlan(planType);

                    // One plan per row in the data-bundle grid.
                    var mLayoutManager = new GridLayoutManager(this, 1);
                    ocRecyclerID.SetLayoutManager(mLayoutManager);
                    ocRecyclerID.HasFixedSize = true;

                    var Count = mdl1.lst.Count;
                    Log.Debug("", Count.ToString());

                    // The adapter is replaced only when at least one plan came back. An empty list
                    // leaves the previous adapter in place.
                    if (mdl1.lst.Count >= 1)
                    {
                        ocadapter1 = new WalletStepTwoAdpByPlanType(this, mdl1.lst);
                        ocRecyclerID.SetAdapter(ocadapter1);

                    }
                }
                catch
                {
                    Toast.MakeText(this, "Catch statement", ToastLength.Long).Show();
                }
            }
            else
            {
                try
                {
                    // Swaps which grid is visible: the shared grid is hidden and the airtime grid
                    // and layout are shown.
                    ocRecyclerID.Visibility = ViewStates.Gone;
                    airtimeRecyclerID.Visibility = ViewStates.Visible;
                    DataBundleLayout.Visibility = ViewStates.Gone;
                    AirtimeLayout.Visibility = ViewStates.Visible;
                    mdl2 = await GetBelnoriaAirtime();

                    // Airtime amounts are laid out five per row.
                    var mLayoutManager2 = new GridLayoutManager(this, 5);
                    airtimeRecyclerID.SetLayoutManager(mLayoutManager2);

                    airtimeRecyclerID.HasFixedSize = true;

                    var Count = mdl2.lst.Count;
                    Log.Debug("", Count.ToString());

                    if (mdl2.lst.Count >= 1)
                    {
                        ocadapter2 = new WalletAirtimeAdapter(this, mdl2.lst);
                        airtimeRecyclerID.SetAdapter(ocadapter2);
                        // The first amount, which the list shows selected, is shown and chosen
                        // until another item is picked through setTopupDeno.
                        setTopupDeno(mdl2.lst[0].topupname, mdl2.lst[0].topupdeno);
                    }
                    ocadapter2.NotifyDataSetChanged();
                    // Removing before adding keeps exactly one handler attached. Each radio click
                    // reruns this method, and without the removal one tap would start the next
                    // activity several times.
                    buttontopup.Click -= buttonTopup_Click;
                    buttontopup.Click += buttonTopup_Click;
                }
                catch
                {
                    Toast.MakeText(this, "Catch statement", ToastLength.Long).Show();
                }
            }
        }

        /// <summary>
        /// Forwards the selected airtime amount to WalletStepThreeBelnoria.
        /// </summary>
        private void buttonTopup_Click(object sender, EventArgs e)
        {
            // Nothing is forwarded while no amount is shown.
            if (!initButton())
            {
                return;
            }

            // The next step receives the static top-up name and denomination of the amount shown.
            Intent activity = new Intent(this, typeof(WalletStepThreeBelnoria));
            activity.PutExtra("TOPUPNAME", tname);
            activity.PutExtra("TOPUPDENO", tdeno);
            StartActivity(activity);

        }


        /// <summary>
        /// JSON shape for a balance entry; Newtonsoft fills these properties by name.
        /// </summary>
        public class MdlWalletStepOne
        {
            public string cpBalance { get; set; }
        }
        /// <summary>
        /// Response wrapper with an error flag and a list of balance entries.
        /// </summary>
        public class MainWalletStepOne
        {
            public bool Error { get; set; }
            public List<MdlWalletStepOne> lst { get; set; }
        }

        /// <summary>
        /// One data-bundle plan as returned by the packages call. Apart from id, every value
        /// arrives as a string.
        /// </summary>
        public class MdlBelnoria
        {
            public int id { get; set; }
            public string keyword { get; set; }
            public string planRenewal { get; set; }
            public string planType { get; set; }
            public string amount { get; set; }
            public string price { get; set; }
            public string dataMode { get; set; }
            public string expireDays { get; set; }
            public string description { get; set; }
            public string image { get; set; }

        }

        /// <summary>
        /// Response wrapper for data-bundle plans. Only lst is read in this class.
        /// </summary>
        public class MainBelnoria
        {
            public bool Error { get; set; }
            public List<MdlBelnoria> lst { get; set; }
            public string ErrorDescription { get; set; }
            public string AccessToken { get; set; }
        }

        /// <summary>
        /// One airtime amount. topupdeno is numeric text that setTopupDeno parses and rounds.
        /// </summary>
        public class MdlBelnoriaAirtime
        {
            public string topupdeno { get; set; }
            public string topupname { get; set; }

        }

        /// <summary>
        /// Airtime response wrapper. InitBelnoriaRecycler shows and preselects items from lst.
        /// </summary>
        public class MainBelnoriaAirTime
        {
            public List<MdlBelnoriaAirtime> lst { get; set; }
        }

        /// <summary>
        /// Same request pattern as GetOnepayProduct against the non-bill product call. It also
        /// writes the shared mdl field and returns null after any exception.
        /// </summary>
        public async Task<MainMdlWallet> GetOtherThanBill(string category, string subcategory)
        {
            string url = "https://aldevo.com.my/aldevo_ws/api/OnepayProduct/GetOtherthanBill?category=" + category + "&subcategory=" + subcategory;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(Api(url)));

            request.ContentType = "text/html";
            request.Method = "GET";
            request.Timeout = 5000;
            try
            {
                using (HttpWebResponse httpWebResponse = await request.GetResponseAsync() as HttpWebResponse)
                {
                    if (httpWebResponse.StatusCode == HttpStatusCode.OK)
                    {
                        var s = httpWebResponse.GetResponseStream();
                        StreamReader sr = new StreamReader(s);
                        string JsonResult = await sr.ReadToEndAsync();
                        mdl = JsonConvert.DeserializeObject<MainMdlWallet>(JsonResult);

                        return mdl;
                    }
                    else if (httpWebResponse.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: B2", ToastLength.Short).Show();
                        return mdl;
                    }
                    else if (httpWebResponse.StatusCode == HttpStatusCode.GatewayTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: B3" + httpWebResponse.StatusCode.ToString(), ToastLength.Short).Show();
                        return mdl;
                    }

                    return mdl;
                }
            }
            catch (Exception exception)
            {
                Toast.MakeText(this, exception.Message.ToString(), ToastLength.Short).Show();
            }

            return null;
        }

        /// <summary>
        /// Picks a header image by exact, case-sensitive category name and loads it into the header
        /// view with Glide. Prepaid Reload and Pay Your Bills share one image, and any other
        /// category gets a third.
        /// </summary>
        void selectRecycler(string category)
        {
            if (category == "Belnoria Packages")
            {
                var requestOptions = new RequestOptions()
                    .Apply(RequestOptions.SkipMemoryCacheOf(true))
                    .Apply(RequestOptions.DiskCacheStrategyOf(DiskCacheStrategy.None))
                    .Apply(RequestOptions.SignatureOf(new Com.Bumptech.Glide.Signature.ObjectKey(DateTime.Now.Millisecond)));

                Glide.With(this)
                    .Load("http://cdn.example/images/belnoria/belnoriareloadheader.png")
                    .Into(header)
                    ;
            }
            else if (category == "Prepaid Reload")
            {
                var requestOptions = new RequestOptions()
                    .Apply(RequestOptions.SkipMemoryCacheOf(true))
                    .Apply(RequestOptions.DiskCacheStrategyOf(DiskCacheStrategy.None))
                    .Apply(RequestOptions.SignatureOf(new Com.Bumptech.Glide.Signature.ObjectKey(DateTime.Now.Millisecond)));
                Glide.With(this)
                    .Load("http://cdn.example/images/belnoria/mobilereloadheader.png")
                    .Into(header)
                    ;
            }
            else if (category == "Pay Your Bills")
            {
                var requestOptions = new RequestOptions()
                    .Apply(RequestOptions.SkipMemoryCacheOf(true))
                    .Apply(RequestOptions.DiskCacheStrategyOf(DiskCacheStrategy.None))
                    .Apply(RequestOptions.SignatureOf(new Com.Bumptech.Glide.Signature.ObjectKey(DateTime.Now.Millisecond)));
                Glide.With(this)
                    .Load("http://cdn.example/images/belnoria/mobilereloadheader.png")
                    .Into(header)
                    ;
            }
            else
            {
                var requestOptions = new RequestOptions()
                     .Apply(RequestOptions.SkipMemoryCacheOf(true))
                     .Apply(RequestOptions.DiskCacheStrategyOf(DiskCacheStrategy.None))
                     .Apply(RequestOptions.SignatureOf(new Com.Bumptech.Glide.Signature.ObjectKey(DateTime.Now.Millisecond)));
                Glide.With(this)
                    .Load("http://cdn.example/images/belnoria/paybillsheader.png")
                    .Into(header)
                    ;
            }
        }

        /// <summary>
        /// Looks up the shared product grid and makes it visible. The branches in OnCreate may hide
        /// it again.
        /// </summary>
        private void initRecycler()
        {
            ocRecyclerID = FindViewById<RecyclerView>(Resource.Id.ocRecyclerID);
            ocRecyclerID.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// On success, the donor MID is saved to shared preferences under "DonorMID". This call
        /// uses a 5-second timeout, like the product calls.
        /// </summary>
        public bool GetDonorMID()
        {
            // Uses the blocking GetResponse, so the calling thread waits up to the 5-second
            // timeout.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(Api("https://aldevo.com.my/aldevo_ws/api/Spinpool/GetDonorMID")));

            request.ContentType = "text/html";
            request.Method = "GET";
            request.Timeout = 5000;
            try
            {
                using (HttpWebResponse httpWebResponse = request.GetResponse() as HttpWebResponse)
                {
                    if (httpWebResponse.StatusCode == HttpStatusCode.OK)
                    {
                        var s = httpWebResponse.GetResponseStream();
                        StreamReader sr = new StreamReader(s);
                        String JsonResult = sr.ReadToEnd();
                        GetDonorMIDData = JsonConvert.DeserializeObject<DonorMIDModel>(JsonResult);
                        // Commit writes the preference synchronously before the method reports
                        // success.
                        editor.PutString("DonorMID", GetDonorMIDData.DonorMID);
                        editor.Commit();
                        return true;
                    }
                    else if (httpWebResponse.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: LG01", ToastLength.Short).Show();
                        return false;
                    }
                    else
                    {
                        // Any status other than OK or RequestTimeout shows this message with the
                        // status appended and returns false.
                        Toast.MakeText(this, "Connection Timeout: LG02" + httpWebResponse.StatusCode.ToString(), ToastLength.Short).Show();
                        return false;
                    }
                }
            }
            catch (WebException webException)
            {
                // A WebException gives a generic message and false. Other exception types, such as
                // a JSON failure, are not caught here.
                Toast.MakeText(this, "Something went wrong please try later.", ToastLength.Short).Show();
                webException.ToString();
                return false;
            }
        }

        /// <summary>
        /// Writes the plain number without the "RM " prefix that OnCreate uses, so 12.5 shows as
        /// "12.5".
        /// </summary>
        internal static void setBalance(double v)
        {
            cpBalanceTxt.Text = v.ToString();
        }

        void MAdapter_ItemClick(object sender, int e)
        {

        }

        protected override void OnResume()
        {
            base.OnResume();
            // A new repository object is created on every resume.
            repositorySqlTBConn = new RepositorySqlTBConn();
            // AdjustNothing keeps the layout from resizing or panning when the soft keyboard
            // opens.
            this.Window.SetSoftInputMode(SoftInput.AdjustNothing);

            // The permission request is started without waiting for its result.
            if (PermissionsHandler.NeedsPermissionRequest(this))
            {
                PermissionsHandler.RequestPermissionsAsync(this);
            }
        }

        /// <summary>
        /// Back does not call the base method. It resets WalletStepOne's balance to 0 and restarts
        /// WalletStepOne with ClearTask and NewTask, which clears the task, so this screen is not
        /// returned to.
        /// </summary>
        public override void OnBackPressed()
        {
            Intent intent = new Intent(this, typeof(WalletStepOne));
            WalletStepOne.setBalance(0);
            intent.AddFlags(ActivityFlags.ClearTop);
            intent.AddFlags(ActivityFlags.NewTask);
            intent.AddFlags(ActivityFlags.ClearTask);
            StartActivity(intent);
        }

        /// <summary>
        /// Every menu item, including the Up arrow, just finishes this activity. That returns to
        /// whatever lies below it in the stack, unlike the back button.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Finish();

            return true;
        }
    }
}
