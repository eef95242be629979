/*
 * Shows a two-column grid of products for the category, subcategory and product that the launching
 * intent passes in, with the product name in a text view above the grid. When a connection is
 * reported, OnCreate reads the extras and awaits two requests in order. GetOnePayByProdDesc runs
 * first and its result goes into mdl1. GetAllProducts runs second and its result goes into mdl,
 * which feeds WalletStepTwoAdpByProdDesc. Both fetch methods write mdl1 on a 200 response and
 * return it on other statuses, so the second call's fallback value is whatever the first call left
 * there. Any menu item, the up arrow included, closes the activity.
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
using System.IO;
using System.Net;
using System.Threading.Tasks;
using aldevo.Adapters;
using aldevo.Models;
using aldevo.Sqlite;
using static aldevo.MainActivity_MVVM.URLSource;

namespace aldevo.Wallet.Activity
{
    [Android.App.Activity(Label = "WalletStepTwoPrepaid2")]
    public class WalletStepTwoPrepaid2 : AppCompatActivity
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
        /// <summary>
        /// Shared by both fetch methods. Each stores its parsed 200 response here and returns the
        /// current value on other statuses.
        /// </summary>
        MainMdlWallet mdl1;
        /// <summary>
        /// Result of GetAllProducts, and the only response bound to the grid.
        /// </summary>
        MainMdlWallet mdl;
        string Lst;
        private RecyclerView rc;
        private static RecyclerView.LayoutManager mLayoutManager;
        private static RecyclerView.LayoutManager mLayoutManager2;
        private WalletStepTwoAdpByProdDesc adapter;
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.walletsteptwoTwo);
            progress = new Android.App.ProgressDialog(this);
            progress.SetCancelable(false);
            rootView = FindViewById(Android.Resource.Id.Content);
            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = "";
            // Set the back arrow
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);
            fragment_container = FindViewById<FrameLayout>(Resource.Id.fragment_container);
            fragment_container.Visibility = Android.Views.ViewStates.Gone;
            rc = FindViewById<RecyclerView>(Resource.Id.rc);
            // The list is made visible before any data arrives. Until an adapter is set, it shows
            // nothing.
            rc.Visibility = Android.Views.ViewStates.Visible;
            TopBKLinear = FindViewById<LinearLayout>(Resource.Id.TopBKLinear);
            prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(this);
            bottomNavigation = FindViewById<Android.Support.Design.Widget.BottomNavigationView>(Resource.Id.bottom_navigation);
            BottomNavigationViewUtils.SetShiftMode(bottomNavigation, false, false);
            // The bottom navigation is configured and then hidden on this screen.
            bottomNavigation.Visibility = Android.Views.ViewStates.Gone;
            if (CrossConnectivity.Current.IsConnected)
            {
                // The extras are read only inside the connected branch, so offline these fields
                // stay null and the product label keeps its layout text. When online, the intent
                // must carry an extras bundle.
                category = Intent.Extras.GetString("category", "");
                subcategory = Intent.Extras.GetString("subcategory", "");
                product = Intent.Extras.GetString("product", "");
                FindViewById<TextView>(Resource.Id.productTxt).Text = product;
                // This call must come after the extras are read, because it builds its query from
                // the subcategory and product fields. Its value stays in mdl1 and is not bound to
                // the grid.
                mdl1 = await GetOnePayByProdDesc();
                // On a non-200 status this call returns mdl1, which at this point holds what
                // GetOnePayByProdDesc parsed, or null if that call failed. In that case the grid
                // shows that earlier list.
                mdl = await GetAllProducts(category, subcategory, product);
                // Both checks are needed: a parsed body can lack lst, and the adapter takes the
                // list directly.
                if (mdl != null && mdl.lst != null)
                {
                    try
                    {
                        rc = FindViewById<RecyclerView>(Resource.Id.rc);
                        GridLayoutManager layout = new GridLayoutManager(this, 2);
                        rc.SetLayoutManager(layout);
                        // Tells the RecyclerView that item changes do not alter its own size, so
                        // it can skip re-measuring itself.
                        rc.HasFixedSize = true;
                        // mdl.lst is handed over as is, so this activity and the adapter share the
                        // same list instance.
                        adapter = new WalletStepTwoAdpByProdDesc(this, category, subcategory, product, mdl.lst);
                        rc.SetAdapter(adapter);
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// The parameters shadow the fields of the same names. OnCreate passes those fields in, so
        /// the values match. This method writes mdl1, and the caller stores the returned value in
        /// mdl.
        /// </summary>
        private async Task<MainMdlWallet> GetAllProducts(string category, string subcategory, string product)
        {
            // All three values go into the query. An empty value is sent as an empty parameter.
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new System.Uri(Api("https://wallet-api.example/wallet_ws/api/OnepayProduct/GetOtherthanBillList?category=" + category + "&subcategory=" + subcategory + "&product=" + product)));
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
                        // A body that fails to parse throws into the catch below, which shows a
                        // toast and returns null.
                        mdl1 = JsonConvert.DeserializeObject<MainMdlWallet>(content);
                        return mdl1;
                    }
                    else if (httpResponse.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: B2", ToastLength.Short).Show();
                        return mdl1;
                    }
                    else if (httpResponse.StatusCode == HttpStatusCode.GatewayTimeout)
                    {
                        // The toast reads, for example, "Connection Timeout: B3GatewayTimeout",
                        // because the status name follows the code directly.
                        Toast.MakeText(this, "Connection Timeout: B3" + httpResponse.StatusCode.ToString(), ToastLength.Short).Show();
                        return mdl1;
                    }
                    else { return mdl1; }
                }
            }
            catch (System.Exception we)
            {
                // Any failure in the request, the read or the parse shows the exception message
                // and returns null instead of mdl1's current value.
                Toast.MakeText(this, we.Message, ToastLength.Short).Show();
                return null;
            }
        }
        /// <summary>
        /// Finishes on every menu item, the up arrow included, and reports the selection as
        /// handled.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Finish();
            return true;
        }
        /// <summary>
        /// Follows the same request-and-parse steps as GetAllProducts, but the query's category is
        /// fixed to Prepaid Reload instead of using the category field. The subcategory and product
        /// come from the fields set in OnCreate. Returns the parsed body on 200, the current mdl1
        /// on other statuses, and null after any exception.
        /// </summary>
        public async Task<MainMdlWallet> GetOnePayByProdDesc()
        {
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new System.Uri(Api("https://wallet-api.example/wallet_ws/api/OnePayProduct/GetOnePayByProductDesc?category=Prepaid Reload&subcategory=" + subcategory + "&product=" + product)));
            request.ContentType = "text/html";
            request.Method = "GET";
            request.Timeout = 5000;
            try
            {
                using (HttpWebResponse httpResponse = await request.GetResponseAsync() as HttpWebResponse)
                {
                    if (httpResponse.StatusCode == HttpStatusCode.OK)
                    {
                        StreamReader reader = new StreamReader(httpResponse.GetResponseStream());
                        var content = await reader.ReadToEndAsync();
                        mdl1 = JsonConvert.DeserializeObject<MainMdlWallet>(content);
                        return mdl1;
                    }
                    else if (httpResponse.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: B2", ToastLength.Short).Show();
                        return mdl1;
                    }
                    else if (httpResponse.StatusCode == HttpStatusCode.GatewayTimeout)
                    {
                        // The status name is appended straight after B3, with no separator.
                        Toast.MakeText(this, "Connection Timeout: B3" + httpResponse.StatusCode.ToString(), ToastLength.Short).Show();
                        return mdl1;
                    }
                    else { return mdl1; }
                }
            }
            catch (System.Exception we)
            {
                // Any exception's message is shown as a short toast.
                Toast.MakeText(this, we.Message, ToastLength.Short).Show();
                return null;
            }
        }
    }
}
