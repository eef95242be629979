using Android.App;
using Android.OS;
using Android.Preferences;
using Android.Views;
using Android.Widget;
using aldevo.Models;
using aldevo.Sqlite;

namespace aldevo
{
    [Activity(Label = "NotificationViewer", Theme = "@style/AppTheme")]
    public class NotificationViewer : Android.Support.V7.App.AppCompatActivity
    {
        Android.Support.V7.Widget.Toolbar toolbar;
        private RepositorySqlTBConn repositorySqlTBConn;
        private NotificationHistory notificationHistorylst;
        private TextView NotTittleTxt, NotSumTxt, NotDetailsTxt;
        private int NSCodeInt;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.notification_viewer);

            toolbar = this.FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            this.SupportActionBar.Title = "";
            this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            NotTittleTxt = FindViewById<TextView>(Resource.Id.NotTittleTxt);
            NotSumTxt = FindViewById<TextView>(Resource.Id.NotSumTxt);
            NotDetailsTxt = FindViewById<TextView>(Resource.Id.NotDetailsTxt);

            var manager = PreferenceManager.GetDefaultSharedPreferences(this);
            var editor = manager.Edit();
            repositorySqlTBConn = new RepositorySqlTBConn();

            NSCodeInt = this.Intent.GetIntExtra("NSCode", 0);
            if (NSCodeInt <= 0)
            {
                NSCodeInt = manager.GetInt("last_msg_NSCode", 0);
                editor.Remove("last_msg_NSCode");
                editor.Commit();
            }

            notificationHistorylst = repositorySqlTBConn.GetNotificationDetailsPage(NSCodeInt);
            if (notificationHistorylst != null)
            {
                this.SupportActionBar.Title = notificationHistorylst.Title;
                NotTittleTxt.Text = notificationHistorylst.SubTitle;
                NotSumTxt.Text = notificationHistorylst.Body;
                NotDetailsTxt.Text = notificationHistorylst.Type;
                repositorySqlTBConn.updateNotification(new NotificationHistory { StatusRead = true, NSCode = NSCodeInt });
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Finish();
            return true;
        }
    }
}
