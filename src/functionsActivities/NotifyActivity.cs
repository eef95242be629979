using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using aldevo.Adapters;
using aldevo.Models;
using aldevo.Sqlite;

namespace aldevo.functionsActivities
{
    /// <summary>
    /// The bell's list: the welcome row above the stored notifications, read again each time the
    /// screen comes back so a row opened in its viewer shows as read.
    /// </summary>
    [Activity(Label = "Notifications", Theme = "@style/AppTheme")]
    public class NotifyActivity : Android.Support.V7.App.AppCompatActivity
    {
        Android.Support.V7.Widget.Toolbar toolbar;
        private RecyclerView LatestRecycler, NotificationRecycler;
        private LinearLayout NoNotificationFound;
        private RepositorySqlTBConn repositorySqlTBConn;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_notify);

            toolbar = this.FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            this.SupportActionBar.Title = "Notifications";
            this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            LatestRecycler = FindViewById<RecyclerView>(Resource.Id.LatestRecyclerID);
            LatestRecycler.SetLayoutManager(new LinearLayoutManager(this));
            LatestRecycler.SetAdapter(new LatestNotificationAdapter(this, new GetLatestNews()));

            NotificationRecycler = FindViewById<RecyclerView>(Resource.Id.RecyclerID);
            NotificationRecycler.SetLayoutManager(new LinearLayoutManager(this));
            NoNotificationFound = FindViewById<LinearLayout>(Resource.Id.NoNotificationFound);
            repositorySqlTBConn = new RepositorySqlTBConn();
        }

        protected override async void OnResume()
        {
            base.OnResume();
            var notifications = await repositorySqlTBConn.GetNotification();
            NotificationRecycler.SetAdapter(new NotificationAdapter(this, notifications));
            NoNotificationFound.Visibility = notifications.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Finish();
            return true;
        }
    }
}
