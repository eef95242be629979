using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;

namespace aldevo.functionsActivities
{
    [Activity(Label = "Update Application",
        Theme = "@style/Theme.AppCompat.transparents")]
    public class AppUpdate_Alert : AppCompatActivity
    {
        LinearLayout DownloadLinear;

        Button BtnUpdate, BtnClose;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.AppUpdateAlert);

            BtnUpdate = FindViewById<Button>(Resource.Id.updateBtn);
            BtnUpdate.Click += BtnUpdate_Click;
            BtnClose = FindViewById<Button>(Resource.Id.closeBtn);
            BtnClose.Click += BtnClose_Click;
        }

        private void BtnUpdate_Click(object sender, EventArgs e)
        {
            Android.Net.Uri uri = Android.Net.Uri.Parse("http://play.google.com/store/apps/details?id=com.example.app");
            Intent intent = new Intent(Intent.ActionView, uri);
            StartActivity(intent);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Finish();
        }
    }

}
