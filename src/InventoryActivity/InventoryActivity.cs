using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Newtonsoft.Json;
using Plugin.Connectivity;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using aldevo.Sqlite;

namespace aldevo.InventoryActivity
{
    [Activity(Label = "Inventory Activity")]
    public class InventoryActivity : AppCompatActivity
    {
        string category = "";
        string subcategory = "";


        Button maxis;
        Button digi;
        Android.Support.V7.Widget.Toolbar toolbar;

        Android.Views.View rootView;

        string _AgentCode;
        string Spinneritem;

        ISharedPreferences prefs;
        ISharedPreferencesEditor editor;

        ImageView SponserIV;

        LinearLayout TopBKLinear, TopBPLinear;

        ProgressDialog progress;

        BottomNavigationView bottomNavigation;

        ListView listviewDataBundle;

        public RepositorySqlTBConn repositorySqlTBConn;

        FrameLayout fragment_container;

        String prodname;
        String amt;
        String prodsubcode;
        String prodcode;
        String billername;
        string MemberID;
        string Lst;
        RecyclerView rc;
        private static RecyclerView.LayoutManager mLayoutManager;   //layout manager
        private static RecyclerView.LayoutManager mLayoutManager2;   //layout manager


        private InventoryAdapter adapter;

        private MainInventory mdl;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.inventory_activity);

            progress = new ProgressDialog(this);
            progress.SetCancelable(false);

            prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            editor = prefs.Edit();

            MemberID = prefs.GetString("MemberID", "NoAgent");

            rootView = FindViewById(Android.Resource.Id.Content);

            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);

            SetSupportActionBar(toolbar);
            SupportActionBar.Title = "Inventory";

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            fragment_container = FindViewById<FrameLayout>(Resource.Id.fragment_container);

            fragment_container.Visibility = ViewStates.Gone;

            TopBKLinear = FindViewById<LinearLayout>(Resource.Id.TopBKLinear);


            prefs = PreferenceManager.GetDefaultSharedPreferences(this);

            bottomNavigation = FindViewById<BottomNavigationView>(Resource.Id.bottom_navigation);
            BottomNavigationViewUtils.SetShiftMode(bottomNavigation, false, false);


            if (CrossConnectivity.Current.IsConnected == true)
            {
                mdl = GetInventory();

                if (mdl != null)
                {
                    try
                    {
                        rc = FindViewById<RecyclerView>(Resource.Id.rc);
                        LinearLayoutManager layoutManager = new LinearLayoutManager(this);
                        rc.SetLayoutManager(layoutManager);

                        if (mdl.lst.Count > 0)
                        {
                            adapter = new InventoryAdapter(this, mdl.lst);
                        }
                        else
                        {
                            Toast.MakeText(this, "No item in your inventory", ToastLength.Short).Show();
                        }


                        rc.SetAdapter(adapter);
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
        }


        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Finish();

            return true;
        }

        public MainInventory GetInventory()
        {
            var request = (HttpWebRequest)WebRequest.Create(MainActivity_MVVM.URLSource.Api("https://portal.example/portal_ws/api/Inventory/Inventory?AgentCode=" + MemberID));

            request.ContentType = "text/html";
            request.Method = "GET";
            request.Timeout = 50000000;
            try
            {
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        StreamReader reader = new StreamReader(response.GetResponseStream());
                        string text = reader.ReadToEnd();
                        mdl = JsonConvert.DeserializeObject<MainInventory>(text);

                        return mdl;
                    }
                    else if (response.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: B2", ToastLength.Short).Show();

                        return mdl;
                    }
                    else if (response.StatusCode == HttpStatusCode.GatewayTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout: B3" + response.StatusCode, ToastLength.Short).Show();

                        return mdl;
                    }

                    return mdl;
                }
            }
            catch (WebException ex)
            {
                Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
                return null;
            }
        }

        public class MainInventory
        {
            public Boolean Error { get; set; }
            public List<MdlInventory> lst { get; set; }

        }

        public class MdlInventory
        {
            public string CurrentAgentCode { get; set; }
            public string serialno { get; set; }
            public string countserialno { get; set; }
            public string created_dt { get; set; }
            public string modified_dt { get; set; }
        }
    }
}
