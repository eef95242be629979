/*
 * Shows a two-column grid of prepaid reload items for the subcategory and product that the
 * launching intent passes in, with the subcategory as the toolbar title. OnCreate reads the extras
 * first. Then, only when a connection is reported, it awaits GetOnePayPrepaidReloadByProdDesc,
 * which fetches the list and stores it in mdl1. The items are converted from MdlWalletStepTwo to
 * MdlWallet by a JSON round trip and handed to WalletStepTwoAdpByProdDesc along with the category,
 * subcategory and product. Any menu item, the up arrow included, closes the activity.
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

namespace aldevo.Wallet.Activity.aldevo.Wallet.Activity
{
    [Android.App.Activity(Label = "WalletStepPrepaidTwo")]
    public class WalletStepPrepaidTwo : AppCompatActivity
    {
        string category;
        string subcategory;
        string product;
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
        private MainWalletStepTwo mdl;
        /// <summary>
        /// Response shape: an Error flag and the item array under lst, matched to JSON names by
        /// Newtonsoft. Being nested in this activity, it is a distinct type from any same-named
        /// class nested in another activity.
        /// </summary>
        public class MainWalletStepTwo
        {
            public bool Error { get; set; }
            public List<MdlWalletStepTwo> lst { get; set; }
        }
        /// <summary>
        /// One item. Amt and every other field are kept as strings.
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
        /// <summary>
        /// Shared between OnCreate and the fetch method. The method writes it on 200 and returns it
        /// on other statuses, and OnCreate then overwrites it with the method's result.
        /// </summary>
        private MainWalletStepTwo mdl1;

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.walletsteptwoOne);
            // The intent must carry an extras bundle, since Extras is read without a null check.
            // Absent keys become empty strings, which the request then sends as empty values.
            category = Intent.Extras.GetString("category", "");
            subcategory = Intent.Extras.GetString("subcategory", "");
            product = Intent.Extras.GetString("product", "");
            progress = new Android.App.ProgressDialog(this);
            progress.SetCancelable(false);
            rootView = FindViewById(Android.Resource.Id.Content);
            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            // An empty subcategory leaves the toolbar title blank.
            SupportActionBar.Title = subcategory;
            // Set the back arrow
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);
            fragment_container = FindViewById<FrameLayout>(Resource.Id.fragment_container);
            fragment_container.Visibility = Android.Views.ViewStates.Gone;
            TopBKLinear = FindViewById<LinearLayout>(Resource.Id.TopBKLinear);
            prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(this);
            bottomNavigation = FindViewById<Android.Support.Design.Widget.BottomNavigationView>(Resource.Id.bottom_navigation);
            BottomNavigationViewUtils.SetShiftMode(bottomNavigation, false, false);
            // The bottom navigation is configured and then hidden on this screen.
            bottomNavigation.Visibility = Android.Views.ViewStates.Gone;
            if (CrossConnectivity.Current.IsConnected)
            {
                // Awaited, so the UI thread stays free until the request finishes or times out.
                mdl1 = await GetOnePayPrepaidReloadByProdDesc();
                // Null comes from any exception, or from a non-200 status before anything was
                // parsed. The grid then gets no adapter.
                if (mdl1 != null)
                {
                    try
                    {
                        rc = FindViewById<RecyclerView>(Resource.Id.rc);
                        GridLayoutManager layout = new GridLayoutManager(this, 2);
                        rc.SetLayoutManager(layout);
                        // The grid's own size does not depend on its items, so RecyclerView can
                        // skip re-measuring itself on item changes.
                        rc.HasFixedSize = true;
                        // The JSON round trip copies each item into MdlWallet by property name.
                        // Names that exist on only one side are ignored, and a null lst arrives as
                        // a null list.
                        rc.SetAdapter(new WalletStepTwoAdpByProdDesc(this, category, subcategory, product, JsonConvert.DeserializeObject<List<MdlWallet>>(JsonConvert.SerializeObject(mdl1.lst))));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Finishes on every menu item and reports the selection as handled.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Finish();
            return true;
        }
        /// <summary>
        /// Returns the parsed response on 200, the previous mdl1 on other statuses, and null after
        /// a failed request or a body that does not parse, whose message is shown.
        /// </summary>
        public async Task<MainWalletStepTwo> GetOnePayPrepaidReloadByProdDesc()
        {
            // The query's category is fixed to Prepaid Reload, so the category extra reaches only
            // the adapter. The subcategory and product come from fields that OnCreate sets before
            // this call.
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new System.Uri(Api("https://wallet-api.example/wallet_ws/api/OnePayProduct/GetOnePayByProductDesc?category=Prepaid Reload&subcategory=" + subcategory + "&product=" + product)));
            request.ContentType = "text/html";
            request.Method = "GET";
            // Timeout is in milliseconds: 5 seconds.
            request.Timeout = 5000;
            try
            {
                using (HttpWebResponse httpResponse = await request.GetResponseAsync() as HttpWebResponse)
                {
                    if (httpResponse.StatusCode == HttpStatusCode.OK)
                    {
                        StreamReader reader = new StreamReader(httpResponse.GetResponseStream());
                        var content = await reader.ReadToEndAsync();
                        // The Error flag is not checked, so a 200 body with Error set is still
                        // returned as a normal result.
                        mdl1 = JsonConvert.DeserializeObject<MainWalletStepTwo>(content);
                        return mdl1;
                    }
                    else if (httpResponse.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: B2", ToastLength.Short).Show();
                        return mdl1;
                    }
                    else if (httpResponse.StatusCode == HttpStatusCode.GatewayTimeout)
                    {
                        // The toast reads, for example, "Connection Timeout: B3GatewayTimeout".
                        Toast.MakeText(this, "Connection Timeout: B3" + httpResponse.StatusCode.ToString(), ToastLength.Short).Show();
                        return mdl1;
                    }
                    else { return mdl1; }
                }
            }
            catch (Exception we)
            {
                // Failures in the request, the read and the JSON parse all end here.
                Toast.MakeText(this, we.Message, ToastLength.Short).Show();
                return null;
            }
        }
    }
}
