/*
 * Shows a notification screen with a toolbar and three text views, and sends the user to
 * MainActivity from the toolbar or the Back key. OnCreate reads three notification strings from
 * the default shared preferences into fields. It then fills the text views with fixed literal
 * text.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using RestSharp;

namespace aldevo.Wallet.Activity
{
    [Activity(Label = "LatestNotification")]
    public class LatestNotification : AppCompatActivity
    {
        Android.Support.V7.Widget.Toolbar toolbar;
        private string APKNumber;

        ISharedPreferences prefs;
        ISharedPreferencesEditor editor;

        global::aldevo.Sqlite.RepositorySqlTBConn repositorySqlTBConn;

        private string message, submessage, datecreated;
        private TextView tv_message, tv_submessage, tv_datecreated;

        protected override void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);
            // The layout must be set before the FindViewById calls below. Otherwise they find no
            // views and return null.
            this.SetContentView(Resource.Layout.latest_notification);
            this.toolbar = this.FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar1);
            // SupportActionBar is only non-null after SetSupportActionBar, so this call must come
            // before the title and home settings.
            this.SetSupportActionBar(this.toolbar);
            this.SupportActionBar.Title = "Messages";
            this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            this.SupportActionBar.SetDisplayShowHomeEnabled(true);

            prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            editor = prefs.Edit();

            tv_message = this.FindViewById<TextView>(Resource.Id.tv_message);
            tv_submessage = this.FindViewById<TextView>(Resource.Id.tv_submessage);
            tv_datecreated = this.FindViewById<TextView>(Resource.Id.tv_datecreated);

            message = prefs.GetString("NotifyMessage", "");
            submessage = prefs.GetString("NotifySubmessage", "");
            datecreated = prefs.GetString("Notifydatecreated", "");

                tv_message.Text = "Horizon Pay";
                tv_submessage.Text = "Welcome to Horizon Pay!";
                tv_datecreated.Text = "01-07-2020";

        }

        /// <summary>
        /// Every menu item, not just the up arrow, starts a new MainActivity. Finish is not called,
        /// so this activity is not closed here.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Intent edit = new Intent(this, typeof(MainActivity));
            StartActivity(edit);
            return true;
        }

        /// <summary>
        /// Only the Back key starts MainActivity, and any exception from that is swallowed. It
        /// returns false for every key and never calls base.OnKeyDown, so no key is reported as
        /// handled here.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                try
                {
                    Intent edit = new Intent(this, typeof(MainActivity));
                    StartActivity(edit);
                }
                catch (Exception)
                {
                }
            }
            return false;
        }
    }
}
