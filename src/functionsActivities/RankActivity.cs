/*
 * Shows a fixed list of rank labels in a RecyclerView, a spinner filled from a string-array
 * resource, and a text field that opens a date picker and displays the chosen date. OnCreate
 * builds all three. GetRanks supplies the list to MyAdapter3, and OnDateSetFrom writes the picked
 * date back into the field.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using aldevo.Adapters;
using static Android.App.DatePickerDialog;

namespace aldevo.functionsActivities
{
    [Activity(Label = "AldeVo", MainLauncher = false, Theme = "@style/Theme.AppCompat.Light.NoActionBar")]
    public class RankActivity : Android.Support.V7.App.AppCompatActivity
    {
        Android.Support.V7.Widget.RecyclerView rv;
        MyAdapter3 adapter;
        Android.Support.V7.Widget.Toolbar toolbar;
        private TextView SearchViewFromTV;
        private ImageView NotIconImg;
        private View rootView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_rank);

            rootView = FindViewById<View>(Android.Resource.Id.Content);

            toolbar = this.FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            this.SupportActionBar.Title = "Rank";
            this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            this.SupportActionBar.SetDisplayShowHomeEnabled(true);

            Spinner spinner = FindViewById<Spinner>(Resource.Id.spinner1);
            // The handler only casts its sender, so choosing an item changes nothing on screen.
            spinner.ItemSelected += spinner_ItemSelected;
            ArrayAdapter spinnerAdapter = ArrayAdapter.CreateFromResource(this, Resource.Array.planets_array, Android.Resource.Layout.SimpleSpinnerItem);
            spinnerAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spinner.Adapter = spinnerAdapter;

            rv = FindViewById<Android.Support.V7.Widget.RecyclerView>(Resource.Id.recyclerview);
            rv.SetLayoutManager(new Android.Support.V7.Widget.LinearLayoutManager(this));
            rv.SetItemAnimator(new Android.Support.V7.Widget.DefaultItemAnimator());
            // The adapter gets its rows once, at creation; nothing here refreshes them later.
            adapter = new MyAdapter3(GetRanks());
            rv.SetAdapter(adapter);

            SearchViewFromTV = FindViewById<TextView>(Resource.Id.SearchViewFromTV);
            SearchViewFromTV.Click += delegate
            {
                DateTime today = DateTime.Today;
                // DatePickerDialog months are zero-based, hence Month - 1; for example, month 3
                // day 15 opens the dialog with month index 2.
                DatePickerDialog dialog = new DatePickerDialog(this, OnDateSetFrom, today.Year, (today.Month) - 1, today.Day);
                // MinDate takes epoch milliseconds: today's, so no earlier date can be picked.
                dialog.DatePicker.MinDate = new DateTimeOffset(today).ToUnixTimeMilliseconds();

                dialog.Show();
            };

        }
        void OnDateSetFrom(object sender, DateSetEventArgs e)
        {
            // Written in the current culture's long date pattern, which includes the weekday and
            // the month name.
            SearchViewFromTV.Text = e.Date.ToLongDateString();
        }
        private void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
        }

        /// <summary>
        /// Returns a new JavaList on each call, holding the twelve labels "4th" through "15th" in
        /// order; JavaList is the Java-backed list type that MyAdapter3 receives.
        /// </summary>
        public static Android.Runtime.JavaList<string> GetRanks()
        {
            Android.Runtime.JavaList<string> list = new Android.Runtime.JavaList<string>();
            list.Add("4th");
            list.Add("5th");
            list.Add("6th");
            list.Add("7th");
            list.Add("8th");
            list.Add("9th");
            list.Add("10th");
            list.Add("11th");
            list.Add("12th");
            list.Add("13th");
            list.Add("14th");
            list.Add("15th");
            return list;
        }
    }
}
