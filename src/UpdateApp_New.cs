using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

namespace aldevo
{
    /// <summary>
    /// Shown by the ForceUpdate push: its button opens the store page of the app.
    /// </summary>
    [Activity(Label = "Update Application", Theme = "@style/AppTheme")]
    public class UpdateApp_New : Android.Support.V7.App.AppCompatActivity
    {
        Button BtnUpdate;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Update_App_ac);
            BtnUpdate = FindViewById<Button>(Resource.Id.BtnUpdate);
            BtnUpdate.Click += BtnUpdate_Click;
        }

        private void BtnUpdate_Click(object sender, EventArgs e)
        {
            Android.Net.Uri uri = Android.Net.Uri.Parse("http://play.google.com/store/apps/details?id=com.example.app");
            StartActivity(new Intent(Intent.ActionView, uri));
        }
    }
}
