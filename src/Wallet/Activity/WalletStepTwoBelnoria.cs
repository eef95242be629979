/*
 * Shows a two-column grid of products for the category and subcategory that the launching intent
 * passes in. OnCreate sets up the toolbar and hides the fragment container. Then, only when a
 * network connection is reported, it awaits GetOnePayProductMobilePrepaidByProdDesc, which fetches
 * the product list and parses it into the shared mdl field. The parsed MdlWalletStepTwo items are
 * converted to MdlWallet by a JSON round trip and handed to WalletStepTwoAdapter. The up arrow
 * closes the activity, as does any other menu item.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Plugin.Connectivity;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using aldevo.Adapters;
using aldevo.Models;
using aldevo.Sqlite;
using static aldevo.MainActivity_MVVM.URLSource;

namespace aldevo.Wallet.Activity
{
    [Android.App.Activity(Label = "WalletStepTwoBelnoria")]
    public class WalletStepTwoBelnoria : AppCompatActivity
    {
        string category;
        string subcategory;
        Button maxis;
        Button digi;
        Android.Support.V7.Widget.Toolbar toolbar;
        View rootView;
        string _AgentCode;
        string Spinneritem;
        Android.Content.ISharedPreferences prefs;
        Android.Content.ISharedPreferencesEditor editor;
        ImageView SponserIV;
        public RepositorySqlTBConn repositorySqlTBConn;
        FrameLayout fragment_container;
        LinearLayout TopBKLinear;
        LinearLayout TopBPLinear;
        ProgressDialog progress;
        Android.Support.Design.Widget.BottomNavigationView bottomNavigation;
        ListView listviewDataBundle;
        string prodname;
        string amt;
        string prodsubcode;
        string prodcode;
        string billername;
        string Lst;
        private RecyclerView rc;
        private static RecyclerView.LayoutManager mLayoutManager;
        private static RecyclerView.LayoutManager mLayoutManager2;
        private WalletStepTwoAdapter adapter;
        /// <summary>
        /// Holds the last parsed response. The fetch method writes it on a 200 response and returns
        /// it unchanged on other statuses.
        /// </summary>
        private MainWalletStepTwo mdl;
        /// <summary>
        /// Response shape: an Error flag and the product array under lst. Newtonsoft fills the
        /// properties by matching JSON property names.
        /// </summary>
        public class MainWalletStepTwo
        {
            public bool Error { get; set; }
            public List<MdlWalletStepTwo> lst { get; set; }
        }
        /// <summary>
        /// One product entry. Amt is a string like every other field, so any arithmetic on it needs
        /// a parse first.
        /// </summary>
        public class MdlWalletStepTwo
        {
            public string product { get; set; }
            public string prodcode { get; set; }
            public string prodsubcode { get; set; }
            public string proddesc { get; set; }
            public string Amt { get; set; }
            public string image { get; set; }
        }
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.walletsteptwoOne);
            // The launching intent must carry an extras bundle, since Extras is read without a
            // null check. A missing key falls back to an empty string, which the request query
            // then sends as an empty value.
            category = Intent.Extras.GetString("category", "");
            subcategory = Intent.Extras.GetString("subcategory", "");
            progress = new Android.App.ProgressDialog(this);
            progress.SetCancelable(false);
            rootView = FindViewById(Android.Resource.Id.Content);
            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = "Purchase Services";
            // Set the back arrow
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);
            fragment_container = FindViewById<FrameLayout>(Resource.Id.fragment_container);
            fragment_container.Visibility = Android.Views.ViewStates.Gone;
            TopBKLinear = FindViewById<LinearLayout>(Resource.Id.TopBKLinear);
            prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(this);
            bottomNavigation = FindViewById<Android.Support.Design.Widget.BottomNavigationView>(Resource.Id.bottom_navigation);
            BottomNavigationViewUtils.SetShiftMode(bottomNavigation, false, false);

            // The request is awaited, so the UI thread stays free until a response arrives, an
            // exception is thrown or the timeout expires. A failed request leaves the list empty.
            if (CrossConnectivity.Current.IsConnected)
            {
                // The method already stores a 200 result in mdl. This assignment also overwrites
                // mdl with null when the request or the parse fails.
                mdl = await GetOnePayProductMobilePrepaidByProdDesc();
                // Null means the request or the parse failed, or a non-200 status arrived before
                // anything had been parsed. The grid then gets no adapter.
                if (mdl != null)
                {
                    rc = FindViewById<RecyclerView>(Resource.Id.rc);
                    rc.SetLayoutManager(new GridLayoutManager(this, 2));
                    // Serializing mdl.lst and parsing it back as List<MdlWallet> copies each entry
                    // into the adapter's model type by JSON property name. Names that exist on
                    // only one side are ignored, and a null lst arrives as a null list.
                    adapter = new WalletStepTwoAdapter(this, category, subcategory, JsonConvert.DeserializeObject<List<MdlWallet>>(JsonConvert.SerializeObject(mdl.lst)));
                    rc.SetAdapter(adapter);
                }
            }
        }
        /// <summary>
        /// Handles every menu item by finishing, including the up arrow enabled in OnCreate.
        /// Returning true marks the selection as consumed.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Finish();
            return true;
        }
        /// <summary>
        /// Returns the parsed list on 200. On other statuses it returns whatever mdl already holds,
        /// which is null on the first call. When the request fails or the body does not parse, it
        /// shows the message and returns null.
        /// </summary>
        public async Task<MainWalletStepTwo> GetOnePayProductMobilePrepaidByProdDesc()
        {
            // The query is built from the category and subcategory fields, so OnCreate must read
            // the extras before calling this.
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new Uri(Api("https://wallet-api.example/wallet_ws/api/OnepayProduct/GetOnePayProductMobilePrepaid?category=" + category + "&subcategory=" + subcategory)));
            request.ContentType = "text/html";
            request.Method = "GET";
            // HttpWebRequest.Timeout is in milliseconds: 5 seconds.
            request.Timeout = 5000;
            try
            {
                // The using block disposes the response and releases its connection on every
                // return path below.
                using (HttpWebResponse httpResponse = await request.GetResponseAsync() as HttpWebResponse)
                {
                    if (httpResponse.StatusCode == HttpStatusCode.OK)
                    {
                        StreamReader reader = new StreamReader(httpResponse.GetResponseStream());
                        var content = await reader.ReadToEndAsync();
                        // The Error flag in the body is not checked, so a 200 response with Error
                        // set is still returned as a normal result.
                        mdl = JsonConvert.DeserializeObject<MainWalletStepTwo>(content);
                        return mdl;
                    }
                    else if (httpResponse.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: B2", ToastLength.Short).Show();
                        return mdl;
                    }
                    else if (httpResponse.StatusCode == HttpStatusCode.GatewayTimeout)
                    {
                        // The status name follows the code with no separator, so the toast reads,
                        // for example, "Connection Timeout: B3GatewayTimeout".
                        Toast.MakeText(this, "Connection Timeout: B3" + httpResponse.StatusCode.ToString(), ToastLength.Short).Show();
                        return mdl;
                    }
                    else { return mdl; }
                }
            }
            catch (Exception we)
            {
                // Any exception from the request, the read or the JSON parse shows its message as
                // a short toast.
                Toast.MakeText(this, we.Message, ToastLength.Short).Show();
                return null;
            }
        }
    }
}
