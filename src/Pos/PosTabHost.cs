using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using aldevo.Dialogs;
using aldevo.Sqlite;

namespace aldevo.Pos
{
    /// <summary>
    /// The point-of-sale tabs after a sync: sell to a member, transfer to an agent, sell to a customer. The shown
    /// tab's fragment alone sits in the content frame; the pending line opens that tab's pending-items dialog.
    /// </summary>
    [Activity(Label = "POS", Theme = "@style/Theme.AppCompat.Light.NoActionBar")]
    public class PosTabHost : AppCompatActivity
    {
        TabHost tabHost;
        TextView PendingItemsTxtV;
        RepositorySqlTBConn repositorySqlTBConn;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.pos_tab_host);
            repositorySqlTBConn = new RepositorySqlTBConn();

            tabHost = FindViewById<TabHost>(Resource.Id.tabhost);
            tabHost.Setup();
            foreach (string title in new[] { "Member", "Agent", "Customer" })
            {
                tabHost.AddTab(tabHost.NewTabSpec(title).SetIndicator(title).SetContent(Resource.Id.tab1));
            }
            tabHost.TabChanged += (s, e) => ShowTab();

            PendingItemsTxtV = FindViewById<TextView>(Resource.Id.PendingItemsTxtV);
            PendingItemsTxtV.Click += PendingItemsTxtV_Click;
            ShowTab();
        }

        protected override async void OnResume()
        {
            base.OnResume();
            await CountPending();
        }

        async void ShowTab()
        {
            Android.Support.V4.App.Fragment fragment = tabHost.CurrentTab == 0 ? new AgentFrg() : tabHost.CurrentTab == 1 ? (Android.Support.V4.App.Fragment)new AgentFrg1() : new CustomerFrg();
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.tab1, fragment, null).Commit();
            await CountPending();
        }

        async Task CountPending()
        {
            int count = tabHost.CurrentTab == 0 ? (await repositorySqlTBConn.GetAllAgentTempItems()).Count
                : tabHost.CurrentTab == 1 ? (await repositorySqlTBConn.GetAllAgentTempItems1()).Count
                : (await repositorySqlTBConn.GetAllCustomerTempItems()).Count;
            PendingItemsTxtV.Text = "Pending items: " + count;
        }

        private void PendingItemsTxtV_Click(object sender, System.EventArgs e)
        {
            DialogFragment dialog = tabHost.CurrentTab == 0 ? new PendingItemsDialog() : tabHost.CurrentTab == 1 ? (DialogFragment)new PendingItemsDialog_Stockist() : new PendingItemsDialog_Customer();
            dialog.Show(FragmentManager, "pending");
        }
    }
}
