/*
 * Shows one plan's details and passes them on to the purchase step. OnCreate reads eight string
 * extras from the starting intent into fields and writes each one into a TextView. The purchase
 * button's click handler copies the same eight values, under the same keys, into a new intent for
 * WalletStepThreeBelnoria. Those fields are the only state that the setup code and the click
 * handler share.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using aldevo.functionsActivities;
using aldevo.Models;
using aldevo.Util;

namespace aldevo
{
    [Activity(Label = "BelnoriaDetail")]

    public class BelnoriaDetail : AppCompatActivity
    {

        ISharedPreferences prefs;
        ISharedPreferencesEditor editor;
        TextView producttv, prodcodetv, prodsubcodetv, dataamttv, dataModetv, expireDaystv, descriptiontv, amttv;

        string dataMode, description, expireDays, keyword, planRenewal, planType, price, amount;

        Button purchase;
        ProgressDialog progress;

        FrameLayout fragment_container;

        private BottomNavigationView bottomNavigation;
        private Android.Support.V7.Widget.Toolbar toolbar;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The layout must be set before the FindViewById calls below, because those calls look
            // up views inside it.
            SetContentView(Resource.Layout.layout_detail_view_v2);

            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            // SupportActionBar is available only after the toolbar is registered here, so the
            // title and up-arrow settings must come after this call.
            SetSupportActionBar(toolbar);

            SupportActionBar.Title = "Purchase Services";
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            fragment_container = FindViewById<FrameLayout>(Resource.Id.fragment_container);
            // Gone rather than Invisible, so the container takes up no space in the layout.
            fragment_container.Visibility = Android.Views.ViewStates.Gone;

            prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            editor = prefs.Edit();

            // Requires the starting intent to carry an extras bundle. A key missing from it falls
            // back to an empty string, so every field ends up non-null.
            dataMode = Intent.Extras.GetString("dataMode", "");
            description = Intent.Extras.GetString("description", "");
            expireDays = Intent.Extras.GetString("expireDays", "");
            keyword = Intent.Extras.GetString("keyword", "");
            planRenewal = Intent.Extras.GetString("planRenewal", "");
            planType = Intent.Extras.GetString("planType", "");
            amount = Intent.Extras.GetString("amount", "");
            price = Intent.Extras.GetString("price", "");


            producttv = FindViewById<TextView>(Resource.Id.producttv);
            prodcodetv = FindViewById<TextView>(Resource.Id.prodcodetv);
            prodsubcodetv = FindViewById<TextView>(Resource.Id.prodsubcodetv);
            dataamttv = FindViewById<TextView>(Resource.Id.dataamttv);
            dataModetv = FindViewById<TextView>(Resource.Id.dataModetv);
            expireDaystv = FindViewById<TextView>(Resource.Id.expireDaystv);
            descriptiontv = FindViewById<TextView>(Resource.Id.descriptiontv);
            amttv = FindViewById<TextView>(Resource.Id.amttv);
            purchase = FindViewById<Button>(Resource.Id.purchasebtn);

            // The mapping does not follow matching names: keyword goes to prodcodetv, planRenewal
            // to prodsubcodetv, planType to producttv, amount to dataamttv and price to amttv.
            dataModetv.Text = dataMode;
            descriptiontv.Text = description;
            expireDaystv.Text = expireDays;
            prodcodetv.Text = keyword;
            prodsubcodetv.Text = planRenewal;
            producttv.Text = planType;
            dataamttv.Text = amount;
            amttv.Text = price;


            purchase.Click += (object sender, EventArgs e) =>
            {
                Intent i = new Intent(this, typeof(WalletStepThreeBelnoria));

                // The values go on unchanged under the keys they arrived with, so the next screen
                // reads them exactly as this one received them.
                i.PutExtra("dataMode", dataMode);
                i.PutExtra("amount", amount);
                i.PutExtra("description", description);
                i.PutExtra("expireDays", expireDays);
                i.PutExtra("keyword", keyword);
                i.PutExtra("planRenewal", planRenewal);
                i.PutExtra("planType", planType);
                i.PutExtra("price", price);
                StartActivity(i);
            };
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Every menu item, including the toolbar's up arrow, closes this screen; returning
            // true marks the selection as handled.
            this.Finish();
            return true;
        }

    }
}
